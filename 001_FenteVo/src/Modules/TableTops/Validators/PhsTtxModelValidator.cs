/*
 * Validates a PHS tabletop model through six checks in order, stopping at the first failure; a
 * model of another type passes. The data-stream check compares the exercise's linked event
 * detection systems with those configured for its utility and with the exercise's stored PHS
 * counts.
 */
using System;
using System.Linq;
using FenteVo.Modules.Shared.Configurations;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Interfaces;
using FenteVo.Source.Models;
using FenteVo.Source.Constants.Validations;
using FluentValidation.Results;
using Xceed.Wpf.Toolkit.Primitives;

namespace FenteVo.Modules.TableTops.Validators
{
    public class PhsTtxModelValidator :
        TtxModelValidator<PhsTtxModel>
    {
        #region Methods: Public
        public override ValidationResult Validate(TtxModel instance)
        {
            var phsTtxModel = instance as PhsTtxModel;
            if (phsTtxModel != null)
            {
                ValidationResult result = IdentifyParticipants(phsTtxModel);
                if (!result.IsValid) return result;
                result = IdentifyEventAndObjectives(phsTtxModel);
                if (!result.IsValid) return result;
                result = ValidateExecutionSettingsDataStreams(phsTtxModel);
                if (!result.IsValid) return result;
                result = IdentifyExecutionSettingsAlertNotSame(phsTtxModel);
                if (!result.IsValid) return result;
                result = ValidateExecutionSettingsAlerts(phsTtxModel);
                if (!result.IsValid) return result;
                result = ValidateAlerts(phsTtxModel);
                if (!result.IsValid) return result;
            }

            return new ValidationResult();
        }

        private ValidationResult ValidateExecutionSettingsDataStreams(PhsTtxModel phsTtxModel)
        {
            var result = new ValidationResult();
            // utility is used without a null check, so the exercise's UtilityId must match a
            // stored utility.
            var utility = Find<PritavikUtility>(x => x.Id == phsTtxModel.Ttx.UtilityId);
            int count = utility.PritavikPhsEventDetectionSystems.Count;
            int[] detectionSystem =
                utility.PritavikPhsEventDetectionSystems.Select(u => u.EventDetectionSystemId).ToArray();
            int[] source = phsTtxModel.TtxPhsEventDetectionSystems.Select(u => u.PhsTtxEventDetectionSystemId).ToArray();
            // Link ids are taken from PhsTtxEventDetectionSystemId and compared with the utility's
            // EventDetectionSystemId values. Example: utility systems {1, 2} and links {2, 3} fail
            // on 3; no links pass.
            bool found = (!source.Where(t => !detectionSystem.Contains(t)).Any());
            if (!found)
                return result.AddValidationError(this.Key(x => x.PhsEventDetectionSystems),
                                                 LookUpConstants.ErrMessageInvalidEventDetectionSystem);

            CountTtxPhsData[] ttxPhs = Find<CountTtxPhsData>(a => a.TtxId == phsTtxModel.Ttx.Id);

            // Each CountTtxPhsData row of this exercise must name a detection id present among the
            // links; with no rows, All is true.
            found = ttxPhs.All(t => source.Contains(t.PhsEventDetectionId));

            if (!found)
                return result.AddValidationError(this.Key(x => x.PhsEventDetectionSystems),
                                                 LookUpConstants.ErrMessageInvalidEventDetectionSystem);
            
            return new ValidationResult();
        }
        #endregion
    }
}

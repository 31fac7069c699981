/*
 * Validates a CMP tabletop model in stages: exercise info, then participants, then events and
 * objectives. It returns the first failing result, or an empty valid result when all pass. A model
 * that is not a CmpTtxModel passes.
 */
using System.Collections.Generic;
using System.Linq;
using FenteVo.Modules.Shared.Configurations;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Messages;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Constants.Validations;
using FluentValidation.Results;

namespace FenteVo.Modules.TableTops.Validators
{
    public class CmpTtxModelValidator :
        TtxModelValidator<CmpTtxModel>
    {
        #region Methods: Public

        public override ValidationResult Validate(TtxModel instance)
        {
            var cmpTtxModel = instance as CmpTtxModel;
            if (cmpTtxModel != null)
            {
                ValidationResult result = ValidateCmpExerciseInfo(cmpTtxModel);

                if (!result.IsValid) return result;

                result = IdentifyParticipants(cmpTtxModel);

                if (!result.IsValid) return result;

                result = IdentifyEventAndObjectives(cmpTtxModel);

                if (!result.IsValid) return result;
            }

            return new ValidationResult();
        }

        public ValidationResult ValidateCmpExerciseInfo(CmpTtxModel cmpTtxModel)
        {
            var result = new ValidationResult();

            int listCount = cmpTtxModel.CmpUtilities.Count;
            var allItems = new List<ComponentAlertInfo>(cmpTtxModel.CmpComponents);

            // Check existence of Other alert when list count is 1
            int type = CmpHelper.GetComponentAlertId(ConfigHelper.LookUp, LookUpConstants.DefaultOtherValue);
            int item = allItems.Where(x => x.AlertTypeId == type).Count();

            // Example: with one utility and exactly one Other-type component, but no stored Other
            // alert text on the first CMP entry, other is null and the single-Other error is
            // returned.
            if (item == 1 && listCount == 1)
            {
                var other = cmpTtxModel.Ttx.PritavikTtxCms[0].PritavikTtxCmComponentAlerts.Where(x => x.ComponentAlertId == type).Select(x => x.ComponentAlertOther).FirstOrDefault();
                if (other == null)
                    return
                        result.AddValidationError(this.Key(x => x.CmpComponents),
                                                  ApplicationMessages.ErrMessageSingleOtherComponent);
            }

            // When utilities and components have the same count, each component's AlertTypeId must
            // appear on some utility with a non-null AlertTypeId. Example: utilities typed 3 and 5
            // against components 3 and 4 fail on 4.
            if (listCount == allItems.Count)
            {
                var result1 = allItems.All(
                    c =>
                    cmpTtxModel.CmpUtilities.Exists(
                        u =>
                        u.AlertTypeId != null &&
                        u.AlertTypeId == c.AlertTypeId));

                if (!result1)
                    return
                        result.AddValidationError(this.Key(x => x.CmpComponents),
                                                  ApplicationMessages.ErrMessageIdenticalComponents);
            }

            // Each check returns its error as soon as it is found, so reaching this line means
            // both passed.
            return new ValidationResult();
        }
        #endregion
    }
}

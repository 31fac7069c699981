/*
 * Validates a functional full-scale exercise wizard model one step at a time, using
 * FluentValidation. CreateValidationRulesForStep picks the checks for a single wizard step and
 * registers each through RuleFor or Custom, so only that step's data is judged. Most check methods
 * gather every problem they find as lines in a StringBuilder and return one ValidationFailure,
 * with property name "*", that holds all the lines. They return null when nothing is wrong or a
 * section is marked not applicable. Some return a single failure straight away when a required
 * list is empty. List items go to per-item validators, whose messages are prefixed with the item's
 * position or alert number. Participant view models are first copied into PritavikParticipant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.Shared.Validators;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Validators;
using FluentValidation;
using FluentValidation.Results;
using FfsModel = FenteVo.Modules.FunctionalFullScale.Models.FfsModel;

namespace FenteVo.Modules.FunctionalFullScale.Validators
{
    public class FfsModelValidator : ExerciseModelValidator<FfsModel>
    {
        /// <summary>
        /// Adds the rules of the wizard step whose ExerciseStep.Id is given (boxed int), as
        /// FfsHelper numbers them: objectives (10), response procedures (20), component alerts
        /// (31), alert times (33), the WQM, CCS, PHS, ESM and Other alert details (34 to 37, 39),
        /// site characterization (40), laboratory samples (41) and participants (50).
        /// </summary>
        public override void CreateValidationRulesForStep(object step)
        {
            // The step must be a boxed int, because unboxing any other type throws. A step id not
            // listed here adds no rules, so that step always passes. Each call adds its rules to
            // those already registered on this validator instance.
            switch ((int)step)
            {
                case 10:
                    // Must fails the Objectives property when CheckObjectives returns false, and
                    // the fixed message is attached to that failure.
                    RuleFor(m => m.Objectives).Must(CheckObjectives).WithMessage("Please select at least one objective.");
                    break;
                case 20:
                    // Custom runs the method against the whole model and reports a failure only
                    // when the method returns a non-null ValidationFailure.
                    Custom(CheckResponsePlans);
                    break;
                case 31:
                    Custom(CheckComponent);
                    break;
                case 33:
                    Custom(CheckAlertTimes);
                    break;
                case 34:
                    // These two checks are registered separately, so missing WQM details and
                    // missing water quality parameters can each show up as a separate failure.
                    Custom(CheckWqmDetails);
                    Custom(CheckWaterQualityParameters);
                    break;
                case 35:
                    Custom(CheckCcsDetails);
                    break;
                case 36:
                    Custom(CheckPhsDetails);
                    // CheckPhsDetails handles an empty PhsDetails list, and
                    // CheckPhsDetailComplains only checks the case counts and entries of the
                    // alerts that exist.
                    Custom(CheckPhsDetailComplains);
                    break;
                case 37:
                    Custom(CheckEsmDetails);
                    break;
                case 39:
                    Custom(CheckOtherDetails);
                    break;
                case 40:
                    Custom(CheckCmSiteChartacterization);
                    break;
                case 41:
                    Custom(CheckConsequenceManagement);
                    break;
                case 50:
                    // Each of these five checks returns its own failure, so this step can report
                    // up to five separate failures, one for each participant group.
                    Custom(CheckTeamParticipants);
                    Custom(CheckObservers);
                    Custom(CheckUcsPersonnel);
                    Custom(CheckUicsPersonnel);
                    Custom(CheckReponsePartnerAgencies);
                    break;
            }
        }

        #region CheckComponentAlert
        private ValidationFailure CheckComponent(FfsModel model)
        {
            var sb = new StringBuilder();

            // The checks run in order and the first two return at once. With no selection at all,
            // only that one message is shown. When the selection is exactly one alert with id 50,
            // only the message asking for an extra component is shown.
            if (model.PritavikFfsComponentAlerts.Count == 0)
            {
                return new ValidationFailure("*", "Please select a component alert.");
            }

            if (model.PritavikFfsComponentAlerts.Count == 1 && model.PritavikFfsComponentAlerts[0].ComponentAlertId == 50)
            {
                return new ValidationFailure("*", "Please select an additional component with Site Characterization Evidence alert.");
            }

            // Only entries whose id equals FfsComponentAlert.Other carry a free-text name, so the
            // name checks are limited to them.
            var others = model.PritavikFfsComponentAlerts.Where(o => o.ComponentAlertId == (int)FfsComponentAlert.Other).ToList();
            foreach (var other in others)
            {
                // The empty check runs before the duplicate check for each entry. Both checks
                // break out of the loop, so at most one name message is added, whichever problem
                // is met first.
                if (other.ComponentAlertOther == string.Empty)
                {
                    sb.AppendLine("Selected Other Component Alert should not be empty");
                    break;
                }

                // Each Other entry is counted against the whole Other list, itself included. For
                // example, two entries both named "Pump" give a count of 2 and trigger the
                // message.
                if (others.Where(o => o.ComponentAlertOther == other.ComponentAlertOther).Count() > 1)
                {
                    sb.AppendLine("Other Component Alert Name should not be same");
                    break;
                }
            }

            return sb.Length > 0 ? new ValidationFailure("*", sb.ToString()) : null;
        }

        /// <summary>
        /// Every component in PritavikFfsComponentAlertsSelect needs at least one entry in
        /// ComponentAlertTimes with a matching AlertTypeId. Missing times are reported for every
        /// such component, not just the first.
        /// </summary>
        private ValidationFailure CheckAlertTimes(FfsModel model)
        {
            // When no alert times exist at all, only this message is returned, and the Other-name
            // checks below are skipped.
            if (model.ComponentAlertTimes.Count == 0)
            {
                return new ValidationFailure("*", "Please enter alert times for the selected component alerts.");
            }

            StringBuilder sb = new StringBuilder();

            // The components to cover come from PritavikFfsComponentAlertsSelect. A component with
            // id 7 passes as soon as any time has AlertTypeId 7.
            foreach (var component in model.PritavikFfsComponentAlertsSelect)
            {
                var alert = model.ComponentAlertTimes.FirstOrDefault(o => o.AlertTypeId == component.ComponentAlertId);
                if (alert == null)
                {
                    // The component is named in the message through its ComponentAlertOther text.
                    sb.AppendLine("No alert time has been entered for " + component.ComponentAlertOther +
                        " component alert. At least one alert time is required.");
                }
            }

            // These name checks read PritavikFfsComponentAlerts, not the Select list used above.
            // They repeat the empty-then-duplicate order of CheckComponent, breaking on the first
            // problem.
            var others = model.PritavikFfsComponentAlerts.Where(o => o.ComponentAlertId == (int)FfsComponentAlert.Other).ToList();
            foreach (var other in others)
            {
                if (other.ComponentAlertOther == string.Empty)
                {
                    sb.AppendLine("Selected Other Component Alert should not be empty");
                    break;
                }

                if (others.Where(o => o.ComponentAlertOther == other.ComponentAlertOther).Count() > 1)
                {
                    sb.AppendLine("Other Component Alert should not be same");
                    break;
                }
            }

            return sb.Length > 0 ? new ValidationFailure("*", sb.ToString()) : null;
        }
        #endregion

        #region CheckCmAndSiteCharacterization
        private ValidationFailure CheckCmSiteChartacterization(FfsModel model)
        {
            var sb = new StringBuilder();
            var alertId = 0;
            // FfsSc and its FfsComponentAlert must both be set before the alert-specific fields
            // can be checked. If either is null, only the "select an alert" message is added here.
            if (model.FfsSc != null && model.FfsSc.FfsComponentAlert != null)
            {
                alertId = model.FfsSc.FfsComponentAlert.ComponentAlertId;
                // Each alert type requires its own fields. WQM needs Station and Location, CCS and
                // PHS need SamplingPointId and Location, ESM needs FacilityType and Location, and
                // Other needs SiteCharacterizationOther. An id outside these five adds no message.
                switch (alertId)
                {
                    case (int)FfsComponentAlert.Wqm:
                        if (string.IsNullOrEmpty(model.FfsSc.Station))
                            sb.AppendLine("WQM Station cannot be empty.");
                        if (string.IsNullOrEmpty(model.FfsSc.Location))
                            sb.AppendLine("WQM Location cannot be empty.");
                        break;
                    case (int)FfsComponentAlert.Ccs:
                        if (model.FfsSc.SamplingPointId == null)
                            sb.AppendLine("Please select a CCS sampling point.");
                        if (string.IsNullOrEmpty(model.FfsSc.Location))
                            sb.AppendLine("CCS Location cannot be empty.");
                        break;
                    case (int)FfsComponentAlert.Phs:
                        if (model.FfsSc.SamplingPointId == null)
                            sb.AppendLine("Please select a PHS sampling point.");
                        if (string.IsNullOrEmpty(model.FfsSc.Location))
                            sb.AppendLine("PHS Location cannot be empty.");
                        break;
                    case (int)FfsComponentAlert.Esm:
                        if (string.IsNullOrEmpty(model.FfsSc.FacilityType))
                            sb.AppendLine("ESM Facility Type cannot be empty.");
                        if (string.IsNullOrEmpty(model.FfsSc.Location))
                            sb.AppendLine("ESM Location cannot be empty.");
                        break;
                    case (int)FfsComponentAlert.Other:
                        if (string.IsNullOrEmpty(model.FfsSc.SiteCharacterizationOther))
                            sb.AppendLine("Other Location cannot be empty.");
                        break;
                }
            }
            else
            {
                sb.AppendLine("Please select an alert for the site characterization.");
            }

            // The response partner checks run whatever the site-characterization branch found, so
            // messages from both parts are joined into the one failure.
            if (model.SelectedResponsePartners.Count == 0)
            {
                sb.AppendLine("Please select one or more response partners.");
            }

            // If any selected partner has the ResponsePartner.Other id, the free-text
            // OtherResponsePartner must also be filled in.
            if (model.SelectedResponsePartners.FirstOrDefault(m => m.Id == (int)ResponsePartner.Other) != null)
            {
                if (String.IsNullOrEmpty(model.OtherResponsePartner))
                {
                    sb.AppendLine("Other Response Partner cannot be empty.");
                }
            }

            return sb.Length > 0 ? new ValidationFailure("*", sb.ToString()) : null;
        }
        #endregion

        #region CheckConsequenceMnagement
        private ValidationFailure CheckConsequenceManagement(FfsModel model)
        {
            var sb = new StringBuilder();

            // An empty laboratory list adds a message but does not return. The contaminant check
            // further down still runs, so both messages can appear together.
            if (model.SelectedLaboratories.Count == 0)
            {
                sb.AppendLine("Please add one or more laboratories.");
            }

            // The counter starts at 1 and goes up for every laboratory, valid or not, so the
            // number in a message matches the lab's position in the list. For example, an invalid
            // third lab gives "Laboratory 3: ...".
            var labCount = 1;
            var labValidator = new FfsLaboratoryValidator();
            foreach (var item in model.SelectedLaboratories)
            {
                // A laboratory can fail several rules, and each error becomes its own line under
                // the same lab number.
                var result = labValidator.Validate(item);
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        sb.AppendLine("Laboratory " + labCount + ": " + error.ErrorMessage);
                    }
                }
                labCount++;
            }

            if (model.SelectedContaminants.Count == 0)
            {
                sb.AppendLine("Please select one or more contaminants.");
            }

            return sb.Length > 0 ? new ValidationFailure("*", sb.ToString()) : null;
        }

        private ValidationFailure CheckWaterQualityParameters(FfsModel model)
        {
            // An empty list returns this single failure without running the per-item validator.
            if (model.SelectedWaterQualityParameters.Count == 0)
            {
                return new ValidationFailure("*", "Please add water quality parameters before continuing.");
            }

            var sb = new StringBuilder();
            // Parameters are numbered by their 1-based position, and every one is counted whether
            // it passes or fails.
            var count = 1;
            var validator = new FfsWaterQualityParameterValidator();
            foreach (var item in model.SelectedWaterQualityParameters)
            {
                var result = validator.Validate(item);
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        sb.AppendLine("Water quality parameter " + count + ": " + error.ErrorMessage);
                    }
                }
                count++;
            }

            return sb.Length > 0 ? new ValidationFailure("*", sb.ToString()) : null;
        }
        #endregion

        #region CheckDetails
        private ValidationFailure CheckWqmDetails(FfsModel model)
        {
            // With no WQM details the step fails with this one message, and the per-alert checks
            // are skipped.
            if (model.WqmDetails.Count == 0)
            {
                return new ValidationFailure("*", "Please add alert details before continuing.");
            }

            var sb = new StringBuilder();
            var count = 1;
            var validator = new FfsWqmDetailValidator();
            foreach (var item in model.WqmDetails)
            {
                var result = validator.Validate(item);
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        // Messages use the item's own AlertNumber rather than its position in the
                        // list, so they match the alert number shown for that row.
                        sb.AppendLine("Alert # " + item.AlertNumber + ": " + error.ErrorMessage);
                    }
                }
                // This extra rule is applied on top of FfsWqmDetailValidator. A Parameters value
                // equal to the empty string adds a separate message for that alert.
                if (item.Parameters == string.Empty)
                {
                    sb.AppendLine("Alert # " + item.AlertNumber +
                                   ": Water quality parameter must be selected");
                }
                count++;
            }

            return sb.Length > 0 ? new ValidationFailure("*", sb.ToString()) : null;
        }

        private ValidationFailure CheckEsmDetails(FfsModel model)
        {
            // With no ESM details only this message is returned. Otherwise every detail is
            // validated and its errors are tagged with its AlertNumber.
            if (model.EsmDetails.Count == 0)
            {
                return new ValidationFailure("*", "Please add alert details before continuing.");
            }

            var sb = new StringBuilder();
            var count = 1;
            var validator = new FfsEsmDetailValidator();
            foreach (var item in model.EsmDetails)
            {
                var result = validator.Validate(item);
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        sb.AppendLine("Alert # " + item.AlertNumber + ": " + error.ErrorMessage);
                    }
                }
                count++;
            }

            return sb.Length > 0 ? new ValidationFailure("*", sb.ToString()) : null;
        }

        private ValidationFailure CheckCcsDetails(FfsModel model)
        {
            // With no CCS details only this message is returned, so the complaint checks below
            // only run for alerts that exist.
            if (model.CcsDetails.Count == 0)
            {
                return new ValidationFailure("*", "Please add alert details before continuing.");
            }

            var sb = new StringBuilder();
            var count = 1;
            var validator = new FfsCcsDetailValidator();
            foreach (var item in model.CcsDetails)
            {
                var result = validator.Validate(item);
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        sb.AppendLine("Alert # " + item.AlertNumber + ": " + error.ErrorMessage);
                    }
                }
                var complainCount = 1;
                // A null NumberOfComplaints counts as 0.
                var complaints = (item.NumberOfComplaints == null) ? 0 : item.NumberOfComplaints.Value;
                // The complaint entries must match the declared count before they are validated
                // one by one. For example, NumberOfComplaints 3 with two entries adds only "Please
                // enter complaint details" for that alert and validates neither entry. With a
                // count of 0 or null, any entries present are still validated.
                if (complaints > 0 && complaints != item.PritavikFfsCcsDetailComplains.Count())
                {
                    sb.AppendLine("Alert # " + item.AlertNumber + ":  Please enter complaint details. ");
                }
                else
                {
                    foreach (var complaint in item.PritavikFfsCcsDetailComplains)
                    {
                        // Complaints are numbered from 1 within each alert, because complainCount
                        // is reset for every alert.
                        var complainValidator = new FfsCcsDetailComplainValidator();
                        var complainResult = complainValidator.Validate(complaint);
                        if (!complainResult.IsValid)
                        {
                            foreach (var error in complainResult.Errors)
                            {
                                sb.AppendLine("Alert # " + item.AlertNumber + ":  Complaint " +
                                    complainCount + ": " + error.ErrorMessage);
                            }
                        }
                        complainCount++;
                    }
                }
                count++;
            }

            return sb.Length > 0 ? new ValidationFailure("*", sb.ToString()) : null;
        }

        private bool CheckEventDetectionSystems(IEnumerable<PritavikPhsEventDetectionSystem> systems)
        {
            // Returns true when at least one system is checked, and false for an empty sequence or
            // when none is checked.
            return systems.Any(system => system.IsChecked);
        }

        private ValidationFailure CheckPhsDetails(FfsModel model)
        {
            // With no PHS details only this message is returned, and the per-alert validator is
            // not run.
            if (model.PhsDetails.Count == 0)
            {
                return new ValidationFailure("*", "Please add alerts before continuing.");
            }

            var sb = new StringBuilder();
            var count = 1;
            var validator = new FfsPhsDetailValidator();
            foreach (var item in model.PhsDetails)
            {
                var result = validator.Validate(item);
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        sb.AppendLine("Alert # " + item.AlertNumber + ": " + error.ErrorMessage);
                    }
                }
                count++;
            }

            return sb.Length > 0 ? new ValidationFailure("*", sb.ToString()) : null;
        }

        private ValidationFailure CheckPhsDetailComplains(FfsModel model)
        {
            var sb = new StringBuilder();
            var count = 1;
            // No empty-list check is made here, so with no PHS details this method returns null.
            // The empty case is reported by CheckPhsDetails, which runs for the same step.
            foreach (var item in model.PhsDetails)
            {
                var caseCount = 1;
                // A null NumberOfCases counts as 0.
                var cases = (item.NumberOfCases == null) ? 0 : item.NumberOfCases.Value;
                // Cases follow the same rule as CCS complaints. A positive NumberOfCases that
                // differs from the number of case entries gives one "Please enter case details"
                // message and skips validating the entries. Otherwise each entry is validated,
                // numbered from 1 within its alert.
                if (cases > 0 && cases != item.PritavikFfsPhsDetailComplains.Count())
                {
                    sb.AppendLine("Alert # " + item.AlertNumber + ":  Please enter case details. ");
                }
                else
                {
                    foreach (var complaint in item.PritavikFfsPhsDetailComplains)
                    {
                        var complainValidator = new FfsPhsDetailComplainValidator();
                        var complainResult = complainValidator.Validate(complaint);
                        if (!complainResult.IsValid)
                        {
                            foreach (var error in complainResult.Errors)
                            {
                                sb.AppendLine("Alert # " + item.AlertNumber + ":  Case " +
                                    caseCount + ": " + error.ErrorMessage);
                            }
                        }
                        caseCount++;
                    }
                }
                count++;
            }

            return sb.Length > 0 ? new ValidationFailure("*", sb.ToString()) : null;
        }

        private ValidationFailure CheckOtherDetails(FfsModel model)
        {
            // With no Other details only this message is returned. Otherwise each detail's errors
            // are tagged with its AlertNumber.
            if (model.OtherDetails.Count == 0)
            {
                return new ValidationFailure("*", "Please add alerts before continuing.");
            }

            var sb = new StringBuilder();
            var count = 1;
            var validator = new FfsOtherDetailValidator();
            foreach (var item in model.OtherDetails)
            {
                var result = validator.Validate(item);
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        sb.AppendLine("Alert # " + item.AlertNumber + ": " + error.ErrorMessage);
                    }
                }
                count++;
            }

            return sb.Length > 0 ? new ValidationFailure("*", sb.ToString()) : null;
        }
        #endregion

        #region CheckExerciseTeam

        /// <summary>
        /// A null list and an empty list are both rejected. Each entry is copied into a
        /// PritavikParticipant because ParticipantValidator validates that type, not the view model.
        /// </summary>
        protected ValidationFailure CheckTeamParticipants(FfsModel model)
        {
            if (model.TeamParticipants == null || model.TeamParticipants.Count == 0)
            {
                return new ValidationFailure("*", "Please add a team participant before continuing.");
            }

            var sb = new StringBuilder();
            var count = 1;
            var validator = new ParticipantValidator();
            foreach (ParticipantRoleViewModel participantRoleViewModel in model.TeamParticipants)
            {
                // A fresh PritavikParticipant is built for each entry, and the errors are numbered
                // by the entry's 1-based position among the team participants.
                var result = validator.Validate(CopyViewModel(participantRoleViewModel));
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        sb.AppendLine("Team participant " + count + ": " + error.ErrorMessage);
                    }
                }
                count++;
            }

            return sb.Length > 0 ? new ValidationFailure("*", sb.ToString()) : null;
        }

        private PritavikParticipant CopyViewModel(ParticipantRoleViewModel viewModel)
        {
            // Only the fields set here reach ParticipantValidator. ParticipantId becomes Id, and
            // any other data on the view model is not seen by the validator.
            var participant = new PritavikParticipant
            {
                Id = viewModel.ParticipantId,
                FirstName = viewModel.FirstName,
                LastName = viewModel.LastName,
                Title = viewModel.Title,
                AgencyName = viewModel.AgencyName,
                Address1 = viewModel.Address1,
                Address2 = viewModel.Address2,
                City = viewModel.City,
                State = viewModel.State,
                Zip = viewModel.Zip,
                UtilityDivision = viewModel.UtilityDivision,
                OfficePhone = viewModel.OfficePhone,
                CellPhone = viewModel.CellPhone,
                Email = viewModel.Email,
                Fax = viewModel.Fax,
                IsAlternate = viewModel.IsAlternate
            };

            return participant;
        }

        protected ValidationFailure CheckObservers(FfsModel model)
        {
            // When observers are marked not applicable, the list is not looked at at all, so
            // invalid entries in it do not fail the step.
            if (model.AreObserversNotApplicable)
            {
                return null;
            }

            // A null list and an empty list are both rejected with the same message.
            if (model.Observers == null || model.Observers.Count == 0)
            {
                return new ValidationFailure("*", "Please add an observer before continuing.");
            }

            var sb = new StringBuilder();
            var count = 1;
            var validator = new ParticipantValidator();
            foreach (ParticipantRoleViewModel participantRoleViewModel in model.Observers)
            {
                var result = validator.Validate(CopyViewModel(participantRoleViewModel));
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        sb.AppendLine("Observer " + count + ": " + error.ErrorMessage);
                    }
                }
                count++;
            }

            return sb.Length > 0 ? new ValidationFailure("*", sb.ToString()) : null;
        }

        protected ValidationFailure CheckUcsPersonnel(FfsModel model)
        {
            // AreComponetNotApplicable turns off this check entirely. Otherwise the list must be
            // non-null and non-empty, and each entry is validated as a copied participant.
            if (model.AreComponetNotApplicable)
            {
                return null;
            }

            if (model.UtilityCompSpecPersonnels == null || model.UtilityCompSpecPersonnels.Count == 0)
            {
                return new ValidationFailure("*", "Please add a utility component specific personnel before continuing.");
            }

            var sb = new StringBuilder();
            var count = 1;
            var validator = new ParticipantValidator();
            foreach (ParticipantRoleViewModel participantRoleViewModel in model.UtilityCompSpecPersonnels)
            {
                var result = validator.Validate(CopyViewModel(participantRoleViewModel));
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        sb.AppendLine("Utility component specific personnel " + count + ": " + error.ErrorMessage);
                    }
                }
                count++;
            }

            return sb.Length > 0 ? new ValidationFailure("*", sb.ToString()) : null;
        }

        protected ValidationFailure CheckUicsPersonnel(FfsModel model)
        {
            // AreUtilityNotApplicable turns off this check entirely. Otherwise a null or empty
            // list fails, and each entry's errors are numbered by its 1-based position.
            if (model.AreUtilityNotApplicable)
            {
                return null;
            }

            if (model.UtilityIncCmdSysPersonnels == null || model.UtilityIncCmdSysPersonnels.Count == 0)
            {
                return new ValidationFailure("*", "Please add a utility incident command system personnel before continuing.");
            }

            var sb = new StringBuilder();
            var count = 1;
            var validator = new ParticipantValidator();
            foreach (ParticipantRoleViewModel participantRoleViewModel in model.UtilityIncCmdSysPersonnels)
            {
                var result = validator.Validate(CopyViewModel(participantRoleViewModel));
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        sb.AppendLine("Utility incident command system personnel " + count + ": " + error.ErrorMessage);
                    }
                }
                count++;
            }

            return sb.Length > 0 ? new ValidationFailure("*", sb.ToString()) : null;
        }

        protected ValidationFailure CheckReponsePartnerAgencies(FfsModel model)
        {
            // AreResponseAgencyNotApplicable turns off this check entirely. Otherwise a null or
            // empty list fails at once with this single message.
            if (model.AreResponseAgencyNotApplicable)
            {
                return null;
            }

            if (model.ResponsePartnerAgencies == null || model.ResponsePartnerAgencies.Count == 0)
            {
                return new ValidationFailure("*", "Please add a reponse partner before continuing.");
            }

            var sb = new StringBuilder();
            var count = 1;
            var validator = new ParticipantValidator();
            foreach (ParticipantRoleViewModel participantRoleViewModel in model.ResponsePartnerAgencies)
            {
                // Each response partner is copied and validated like the other participant groups,
                // and the errors are prefixed with its 1-based position.
                var result = validator.Validate(CopyViewModel(participantRoleViewModel));
                if (!result.IsValid)
                {
                    foreach (var error in result.Errors)
                    {
                        sb.AppendLine("Response partner " + count + ": " + error.ErrorMessage);
                    }
                }
                count++;
            }

            return sb.Length > 0 ? new ValidationFailure("*", sb.ToString()) : null;
        }
        #endregion
    }
}

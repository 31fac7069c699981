/*
 * Adds step-specific checks for ScTtxModel after the base TtxModelValidator rules. Step 31 checks
 * the location fields required by the chosen alarm type and the free-text other parameter, and
 * step 35 registers CheckConsequenceManagement. Each check collects messages in a StringBuilder
 * and returns one ValidationFailure, or null when ScTtx is null or nothing was added.
 * CheckParameters and CheckActivities report whether any item in their list is checked.
 */
using FluentValidation;
using FluentValidation.Results;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Validators;
using System.Linq;

namespace FenteVo.Modules.TableTops.Validators
{
    public class ScTtxModelValidator : TtxModelValidator<ScTtxModel>
    {
        public override void CreateValidationRulesForStep(object step)
        {
            base.CreateValidationRulesForStep(step);
            switch ((int)step)
            {
                case 31:
                    Custom(CheckScLocation);
                    Custom(CheckOtherParameter);
                    break;
                case 35:
                    Custom(CheckConsequenceManagement);
                    break;
            }
        }

        private bool CheckParameters(System.Collections.Generic.IEnumerable<FenteVo.Source.Models.PritavikAlarmType> subAlarmTypes)
        {
            foreach (var item in subAlarmTypes)
            {
                if (item.IsChecked)
                {
                    return true;
                }
            }
            return false;
        }

        private ValidationFailure CheckScLocation(ScTtxModel model)
        {
            var sb = new System.Text.StringBuilder();
            var alarmTypeId = 0;
            if (model.ScTtx == null)
            {
                return null;
            }

            // Location checks run only when an alarm type is set and IsScOrRpScopeEnabled is true.
            // Otherwise the builder stays empty and the rule passes.
            if (model.ScTtx.AlarmTypeId.HasValue && model.IsScOrRpScopeEnabled)
            {
                alarmTypeId = model.ScTtx.AlarmTypeId.Value;
                // Alarm types 159 to 162 each demand their own fields, and all four also need
                // Location. Any other id adds no messages.
                if (alarmTypeId == 159)
                {
                    if (string.IsNullOrEmpty(model.ScTtx.WqmStation))
                    {
                        sb.AppendLine("WQM Station cannot be empty.");
                    }
                    if (string.IsNullOrEmpty(model.ScTtx.Location))
                    {
                        sb.AppendLine("WQM Location cannot be empty.");
                    }
                }
                else if (alarmTypeId == 160)
                {
                    if (!model.ScTtx.SamplingPointId.HasValue)
                    {
                        sb.AppendLine("Please select a CCS sampling point.");
                    }
                    if (string.IsNullOrEmpty(model.ScTtx.Location))
                    {
                        sb.AppendLine("CCS Location cannot be empty.");
                    }
                }
                else if (alarmTypeId == 161)
                {
                    if (!model.ScTtx.SamplingPointId.HasValue)
                    {
                        sb.AppendLine("Please select a PHS sampling point.");
                    }
                    if (string.IsNullOrEmpty(model.ScTtx.Location))
                    {
                        sb.AppendLine("PHS Location cannot be empty.");
                    }
                }
                else if (alarmTypeId == 162)
                {
                    // For type 162, the missing FacilityTypeId test and the Other-text rule for
                    // facility type 7 exclude each other, but Location is tested in either case.
                    if (!model.ScTtx.FacilityTypeId.HasValue)
                    {
                        sb.AppendLine("ESM Facility Type cannot be empty.");
                    }
                    else if (model.ScTtx.FacilityTypeId.Value == 7 && string.IsNullOrEmpty(model.ScTtx.FacilityTypeOther))
                    {
                        sb.AppendLine("ESM Facility Type Other cannot be empty.");
                    }
                    if (string.IsNullOrEmpty(model.ScTtx.Location))
                    {
                        sb.AppendLine("ESM Location cannot be empty.");
                    }
                }
            }

            if (sb.Length <= 0)
            {
                return null;
            }

            return new ValidationFailure("*", sb.ToString()); ;
        }

        private ValidationFailure CheckOtherParameter(ScTtxModel model)
        {
            var sb = new System.Text.StringBuilder();
            
            if (model.ScTtx == null)
            {
                return null;
            }

            // Unlike CheckScLocation, this check ignores IsScOrRpScopeEnabled and only needs an
            // alarm type to be set.
            if (!model.ScTtx.AlarmTypeId.HasValue)
            {
                return null;
            }

            // ScParameter is dereferenced without a null test, so it must be set whenever ScTtx
            // has an alarm type.
            if (model.ScParameter.SubAlarmTypeId.HasValue)
            {
                // This uses IsNullOrWhiteSpace, so text of only spaces counts as empty, whereas
                // the location checks above use IsNullOrEmpty.
                if (model.ScParameter.SubAlarmTypeId.Value == 179 && string.IsNullOrWhiteSpace(model.OtherAlarmParameter))
                {
                    sb.AppendLine("Other parameter cannot be empty.");
                }
            }

            if (CheckParameters(model.SubAlarmTypes))
            {
                // First throws InvalidOperationException when no item has Id 174 or 170, and when
                // both exist only the earlier one's IsChecked is read. Both checks can add the
                // same line, so the message can appear twice.
                if (model.SubAlarmTypes.First(x => x.Id == 174 || x.Id == 170).IsChecked && string.IsNullOrWhiteSpace(model.OtherAlarmParameter))
                {
                    sb.AppendLine("Other parameter cannot be empty.");
                }
            }

            if (sb.Length <= 0)
            {
                return null;
            }

            return new ValidationFailure("*", sb.ToString()); ;
        }

        private bool CheckActivities(System.Collections.Generic.IEnumerable<FenteVo.Source.Models.PritavikTtxActivity> activities)
        {
            foreach (var item in activities)
            {
                if (item.IsChecked)
                {
                    return true;
                }
            }
            return false;
        }
    }
}

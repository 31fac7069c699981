/*
 * Saves SC tabletop data held in the model. Each method returns early when its model field is
 * null, copies the id of any attached lookup object onto the foreign key, and writes the record.
 * The three add methods also stamp the exercise id, save through InsertUpdate under the exercise
 * profile, and append the record to the matching model list.
 */
using FenteVo.Modules.Report.Services;
using FenteVo.Modules.Shared.Training;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Models;

namespace FenteVo.Modules.TableTops.Services
{
    public class ScTtxService : TtxService, IScTtxService
    {
        #region Methods: Public

        /// <summary>
        /// This is the only method here that calls Update; it sets no exercise id and adds to no
        /// list.
        /// </summary>
        public void UpdateScenarioScope(ScTtxModel model)
        {
            if (model.ScTtx == null) return;

            if (model.ScTtx.HazardCondition != null)
            {
                model.ScTtx.HazardConditionId = model.ScTtx.HazardCondition.Id;
            }

            if (model.ScTtx.TtxScope != null)
            {
                model.ScTtx.TtxScopeId = model.ScTtx.TtxScope.Id;
            }

            Update(model.ScTtx);
        }

        public void AddSCParameters(ScTtxModel model)
        {
            if (model.ScTtxParameter == null) return;

            // A null AlarmType keeps whatever AlarmTypeId was already set.
            if (model.ScTtxParameter.AlarmType != null)
            {
                model.ScTtxParameter.AlarmTypeId = model.ScTtxParameter.AlarmType.Id;
            }

            model.ScTtxParameter.TtxId = model.Ttx.Id;

            InsertUpdate(model.Ttx.Id, model.ScTtxParameter,Context.ExerciseProfile);
            // The same instance is appended, so the model field and the list entry refer to one
            // object until the field is replaced.
            model.TtxParameters.Add(model.ScTtxParameter);
        }

        public void AddScActivities(ScTtxModel model)
        {
            if (model.ScTtxActivity == null) return;

            if (model.ScTtxActivity.TtxActivity != null)
            {
                model.ScTtxActivity.TtxActivityId = model.ScTtxActivity.TtxActivity.Id;
            }

            model.ScTtxActivity.TtxId = model.Ttx.Id;
            InsertUpdate(model.Ttx.Id, model.ScTtxActivity,Context.ExerciseProfile);
            model.TtxActivities.Add(model.ScTtxActivity);
        }

        public void AddScLabActivities(ScTtxModel model)
        {
            if (model.ScTtxLabActivity == null) return;

            if (model.ScTtxLabActivity.TtxActivity != null)
            {
                model.ScTtxLabActivity.TtxActivityId = model.ScTtxLabActivity.TtxActivity.Id;
            }
            model.ScTtxLabActivity.TtxId = model.Ttx.Id;
            InsertUpdate(model.Ttx.Id, model.ScTtxLabActivity,Context.ExerciseProfile);
            model.TtxLabActivities.Add(model.ScTtxLabActivity);
        }

        #endregion
    }
}

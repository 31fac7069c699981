using System;
using System.Linq;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Shared.Helpers
{
    public class AddCustomObjectiveHelper : BaseViewHelper<IAddCustomObjective, Models.AddCustomObjectiveModel>
    {
        #region Methods

        /// <summary>
        /// Adds the custom objective.
        /// </summary>
        /// <param name="m">The m.</param>
        /// <param name="item">The item.</param>
        public PritavikFfsObjective AddCustomObjective(Models.AddCustomObjectiveModel m, 
            Models.AddCustomObjectiveModel item)
        {
            // The chosen parent objective may be missing from the context, e.g. when not yet saved.
            var parentObj = Context.PritavikObjectives.FirstOrDefault(l => l.Id == m.SelectedParentObjective.Id);

            // Returns the exercise's link to the parent objective, or null when there is none.
            PritavikFfsObjective obj = parentObj == null ? null : Context.PritavikFfsObjectives.Find(x => x.ObjectiveId == parentObj.Id && x.FfsId == _exerciseId).FirstOrDefault();
          // The new objective is added both to the context and to the model's list, as two
          // separate objects.
          Context.PritavikObjectives.Add(
                new PritavikObjective
                    {
                        Description = m.ObjectiveText,
                        ParentId = m.SelectedParentObjective.Id,
                        RelatedFormId = m.SelectedParentObjective.RelatedFormId
                    });
            m.Toplevelobjs.Add(new PritavikObjective
            {
                Description = m.ObjectiveText,
                ParentId = m.SelectedParentObjective.Id,
                RelatedFormId = m.SelectedParentObjective.RelatedFormId


            });

            return obj;         
        }

        /// <summary>
        /// Gets the count of associated objectives.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        public int GetCountOfAssociatedObjectives(PritavikObjective item)
        {
            // Counts direct children only, not deeper levels.
            return Context.PritavikObjectives.Count(m => m.ParentId == item.Id);
        }
        #endregion
    }
}

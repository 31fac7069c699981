/*
 * Fills the ESM Exercise Plan from the constructor's model: title, drill fields, objective status,
 * then ESM scenario fields.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Esm
{
    /// <summary>
    /// ESM Drill Exercise Plan, written from the drill model.
    /// </summary>
    public class EsmExercisePlan : DrillDocumentHelper<EsmDrillModel>
    {
        public EsmExercisePlan(EsmDrillModel model) : base(model)
        {
        }

        protected override void PopulateFields()
        {
            DocumentTitle = "ESM Drill Exercise Plan";
            UpdateDrillFields();
            UpdateObjectiveStatusFields();
            // Passes the base's Model, the one given to the constructor, to the scenario update.
            UpdateEsmScenarioFields(Model);
        }
    }
}

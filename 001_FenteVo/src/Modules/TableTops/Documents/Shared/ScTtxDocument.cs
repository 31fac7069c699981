using System.Linq;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// SC TTX documents: the scope, the alarm and its parameters, the location, the hazard
    /// condition, the contaminants and the scenario activities chosen in the SC steps.
    /// </summary>
    public abstract class ScTtxDocument : TtxDocument
    {
        private readonly ScTtxModel model;

        protected ScTtxDocument(ScTtxModel model, TtxDocumentKind kind)
            : base(model, kind, "SC")
        {
            this.model = model;
        }

        protected override void PopulateScenarioFields()
        {
            UpdateScope();
            UpdateField(TtxDocumentFields.AlarmType, GetScAlarmType());
            UpdateField(TtxDocumentFields.AlarmParameters, GetScParameters(model.SubAlarmTypes, model.ScParameter));
            UpdateField(TtxDocumentFields.Location, GetScLocationStationSampPoint(model.ScTtx));
            UpdateField(TtxDocumentFields.HazardCondition, GetScHazardCondition(model.ScTtx));
            UpdateField(TtxDocumentFields.Contaminants, GetSelectedContaminants());
            UpdateField(TtxDocumentFields.Activities, model.ScActivities.Where(a => a.IsChecked).Select(a => new[] { a.Title }).ToList());
        }

        /// <summary>
        /// The scope chosen in step 1a; before that the field keeps its template text.
        /// </summary>
        protected void UpdateScope()
        {
            UpdateField(TtxDocumentFields.Scope, model.TtxScope == null ? null : GetScScope());
        }
    }
}

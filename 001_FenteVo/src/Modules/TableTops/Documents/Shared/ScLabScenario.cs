using System.Linq;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The lab scenario of an SC TTX: the scope, the laboratories and the lab activities.
    /// </summary>
    public class ScLabScenario : ScTtxDocument
    {
        private readonly ScTtxModel model;

        public ScLabScenario(ScTtxModel model)
            : base(model, TtxDocumentKind.Scenario)
        {
            this.model = model;
            DocumentTitle = "SC Tabletop Exercise Lab Scenario";
        }

        protected override void PopulateScenarioFields()
        {
            UpdateScope();
            UpdateField(TtxDocumentFields.Laboratories, GetSelectedLaborartories());
            UpdateField(TtxDocumentFields.LabActivities, model.LabActivities.Where(a => a.IsChecked).Select(a => new[] { a.Title }).ToList());
        }
    }
}

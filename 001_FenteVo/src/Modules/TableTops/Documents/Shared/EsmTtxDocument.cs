/*
 * Writes the scenarios table for the ESM tabletop documents, with one row per EsmTtxs entry, under
 * the "ESM" name passed to TtxDocument. The subclasses only pick the TtxDocumentKind.
 */
using System.Linq;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// ESM TTX documents: one row per scenario of the Identify Scenario step.
    /// </summary>
    public abstract class EsmTtxDocument : TtxDocument
    {
        /// <summary>
        /// A typed copy of the model, so the override can read EsmTtxs.
        /// </summary>
        private readonly EsmTtxModel model;

        protected EsmTtxDocument(EsmTtxModel model, TtxDocumentKind kind)
            : base(model, kind, "ESM")
        {
            this.model = model;
        }

        protected override void PopulateScenarioFields()
        {
            // The five cells match the five headers in order. Alarm and facility types come from
            // the Get... lookups, and AlertTime goes through TimeText.
            UpdateField(TtxDocumentFields.Scenarios, Table(
                new[] { "Scenario", "Alarm Type", "Facility Type", "Alert Location", "Alert Time" },
                model.EsmTtxs.Select(e => new[]
                {
                    e.ScenarioNumber.ToString(), GetEsmAlertType(e), GetEsmFacilityType(e), e.AlertLocation, TimeText(e.AlertTime)
                })));
        }
    }
}

/*
 * Fills the WQM part of a TTX document from a WqmTtxModel as two tables, scenarios and alerts,
 * each led by a header row. TtxDocument.PopulateFields calls PopulateScenarioFields after the date
 * and time fields and before the objectives. Both tables are built from the model's WqmTtxs, which
 * WqmTtxModel starts as an empty collection.
 */
using System.Linq;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// WQM TTX documents: the scenarios of the Identify Scenario step and the alerts of the WQM
    /// Alert Information step.
    /// </summary>
    public abstract class WqmTtxDocument : TtxDocument
    {
        private readonly WqmTtxModel model;

        protected WqmTtxDocument(WqmTtxModel model, TtxDocumentKind kind)
            : base(model, kind, "WQM")
        {
            this.model = model;
        }

        protected override void PopulateScenarioFields()
        {
            // One row per scenario in model order; the flags become "Real"/"Simulated" and
            // "Valid"/"Invalid". With no scenarios, Table gets no rows and returns an empty list,
            // so the field keeps its template text.
            UpdateField(TtxDocumentFields.Scenarios, Table(
                new[] { "Scenario", "Contaminant", "Concentration", "Alert Cause", "Real/Simulated", "Valid/Invalid" },
                model.WqmTtxs.Select(w => new[]
                {
                    w.ScenarioNumber.ToString(), w.Contaminant, w.Concentration, GetWqmAlertCause(w),
                    w.IsReal ? "Real" : "Simulated", w.IsValid ? "Valid" : "Invalid"
                })));
            // SelectMany flattens the alerts of all scenarios and repeats the scenario number on
            // each one. For example, scenarios with 2 and 1 alerts give 3 rows plus the header; a
            // missing AlertTime gives an empty cell.
            UpdateField(TtxDocumentFields.Alerts, Table(
                new[] { "Scenario", "Alert", "Station", "Location", "Alert Time", "Parameters" },
                model.WqmTtxs.SelectMany(w => w.PritavikTtxWqmDetails.Select(d => new[]
                {
                    w.ScenarioNumber.ToString(), d.AlertNumber.ToString(), d.WqmStation, d.Location, TimeText(d.AlertTime), d.Parameters
                }))));
        }
    }
}

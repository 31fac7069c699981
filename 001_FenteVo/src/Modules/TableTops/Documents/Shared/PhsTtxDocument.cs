/*
 * Fills the PHS tabletop documents with two tables under the "PHS" name given to TtxDocument. The
 * first has one row per PhsTtxs scenario. The second has every alert detail of every scenario,
 * flattened into one list. The subclasses only choose the TtxDocumentKind.
 */
using System.Linq;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// PHS TTX documents: the scenarios of the Identify Scenario step and the alerts of the PHS
    /// Alert Information step, each with its event detection system.
    /// </summary>
    public abstract class PhsTtxDocument : TtxDocument
    {
        /// <summary>
        /// A typed copy of the model, giving access to PhsTtxs and AlertCauses.
        /// </summary>
        private readonly PhsTtxModel model;

        protected PhsTtxDocument(PhsTtxModel model, TtxDocumentKind kind)
            : base(model, kind, "PHS")
        {
            this.model = model;
        }

        protected override void PopulateScenarioFields()
        {
            // The alert cause is the first AlertCauses name with a matching id; with no match that
            // name is null, so the cell holds only any suffix. Ids 25 and 31 also append " - " and
            // AlertCauseOther. Only a value of true gives "Real" or "Valid"; anything else gives
            // "Simulated" or "Invalid".
            UpdateField(TtxDocumentFields.Scenarios, Table(
                new[] { "Contaminant", "Concentration", "Alert Cause", "Real/Simulated", "Valid/Invalid" },
                model.PhsTtxs.Select(p => new[]
                {
                    p.Contaminant, p.Concentration, model.AlertCauses.Where(a => a.Id == p.AlertCauseId).Select(a => a.Name).FirstOrDefault()
                        + (p.AlertCauseId == 25 || p.AlertCauseId == 31 ? " - " + p.AlertCauseOther : ""),
                    p.IsReal == true ? "Real" : "Simulated", p.IsValid == true ? "Valid" : "Invalid"
                })));
            // SelectMany keeps scenario order and then detail order; for example, two scenarios
            // with 2 and 1 details give 3 rows, numbered by their own AlertNumber.
            UpdateField(TtxDocumentFields.Alerts, Table(
                new[] { "Alert", "Event Detection System", "Alert Location", "Alert Time", "Cases" },
                model.PhsTtxs.SelectMany(p => p.PritavikTtxPhsDetails).Select(d => new[]
                {
                    d.AlertNumber.ToString(), GetPhsEds(d), d.AlertLocation, TimeText(d.AlertTime), d.NumberOfCases.ToString()
                })));
        }
    }
}

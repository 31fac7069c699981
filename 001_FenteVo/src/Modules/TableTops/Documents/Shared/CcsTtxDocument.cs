/*
 * Writes the scenarios table for the CCS tabletop documents, with one row per CcsTtxs entry, under
 * the "CCS" name passed to TtxDocument. The subclasses differ only in the TtxDocumentKind they
 * pass.
 */
using System.Linq;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// CCS TTX documents: one row per scenario of the Identify Scenario step.
    /// </summary>
    public abstract class CcsTtxDocument : TtxDocument
    {
        /// <summary>
        /// A typed copy of the constructor's model, read by PopulateScenarioFields.
        /// </summary>
        private readonly CcsTtxModel model;

        protected CcsTtxDocument(CcsTtxModel model, TtxDocumentKind kind)
            : base(model, kind, "CCS")
        {
            this.model = model;
        }

        protected override void PopulateScenarioFields()
        {
            // The eight cells line up with the eight headers. The two booleans become words (false
            // gives "Simulated" and "Invalid"), and AlertTime goes through TimeText.
            UpdateField(TtxDocumentFields.Scenarios, Table(
                new[] { "Scenario", "Data Stream", "Alert Cause", "Real/Simulated", "Valid/Invalid", "Alert Location", "Alert Time", "Complaints" },
                model.CcsTtxs.Select(c => new[]
                {
                    c.ScenarioNumber.ToString(), GetCcsDataStream(c), GetCcsAlertCause(c), c.IsReal ? "Real" : "Simulated",
                    c.IsValid ? "Valid" : "Invalid", c.AlertLocation, TimeText(c.AlertTime), c.NumberOfComplaints.ToString()
                })));
        }
    }
}

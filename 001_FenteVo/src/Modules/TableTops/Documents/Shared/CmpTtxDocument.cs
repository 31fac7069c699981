/*
 * Fills the CMP tabletop documents from a CmpTtxModel. Each table is a header array plus one
 * string array per item, passed through Table into a TtxDocumentFields key. There is one table for
 * the chosen component alerts and one each for WqmDetails, CcsDetails, PhsDetails, EsmDetails and
 * OtherDetails. A site characterization text and a contaminant table follow. CmpTtxDocumentHelper,
 * built from the same model in the constructor, supplies the selected contaminants and
 * laboratories. The subclasses only choose the TtxDocumentKind.
 */
using System.Linq;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// CMP TTX documents: the component alerts chosen in the Component Alert Selection step, the
    /// alerts entered for each, the site characterization, the contaminants and the laboratories.
    /// </summary>
    public abstract class CmpTtxDocument : TtxDocument
    {
        /// <summary>
        /// A typed copy of the model; PopulateScenarioFields and GetComponentAlertName read its
        /// CMP-only collections.
        /// </summary>
        private readonly CmpTtxModel model;
        /// <summary>
        /// Created once per document; read only for the two fields at the end of
        /// PopulateScenarioFields.
        /// </summary>
        private readonly CmpTtxDocumentHelper cmpHelper;

        protected CmpTtxDocument(CmpTtxModel model, TtxDocumentKind kind)
            : base(model, kind, "CMP")
        {
            this.model = model;
            // Needs the model, so it is built in the constructor rather than at the field, where
            // the argument is not in scope.
            cmpHelper = new CmpTtxDocumentHelper(model);
        }

        protected override void PopulateScenarioFields()
        {
            // A single column, with each row's text coming from GetComponentAlertName below.
            UpdateField(TtxDocumentFields.ComponentAlerts, Table(
                new[] { "Component Alert" },
                model.PritavikTtxCmComponentAlerts.Select(a => new[] { GetComponentAlertName(a) })));
            // Each alert table puts AlertNumber first and formats AlertTime through TimeText; the
            // Get... calls fill the type columns.
            UpdateField(TtxDocumentFields.WqmAlerts, Table(
                new[] { "Alert", "Parameters", "Station", "Location", "Alert Time" },
                model.WqmDetails.Select(d => new[] { d.AlertNumber.ToString(), GetCmWqmParameters(d), d.AlertStation, d.AlertLocation, TimeText(d.AlertTime) })));
            UpdateField(TtxDocumentFields.CcsAlerts, Table(
                new[] { "Alert", "Alarm Type", "Location", "Alert Time", "Complaints" },
                model.CcsDetails.Select(d => new[] { d.AlertNumber.ToString(), GetCmCcsAlertType(d), d.AlertLocation, TimeText(d.AlertTime), d.NumberOfComplaints.ToString() })));
            UpdateField(TtxDocumentFields.PhsAlerts, Table(
                new[] { "Alert", "Data Stream", "Location", "Alert Time", "Cases" },
                model.PhsDetails.Select(d => new[] { d.AlertNumber.ToString(), GetCmPhsDataStreamType(d), d.AlertLocation, TimeText(d.AlertTime), d.NumberOfCases.ToString() })));
            // The ESM table takes its location from FacilityLocation, not AlertLocation, and adds
            // a facility type column.
            UpdateField(TtxDocumentFields.EsmAlerts, Table(
                new[] { "Alert", "Alarm Type", "Facility Type", "Location", "Alert Time" },
                model.EsmDetails.Select(d => new[] { d.AlertNumber.ToString(), GetCmEsmAlertType(d), GetCmEsmFacilityType(d), d.FacilityLocation, TimeText(d.AlertTime) })));
            // The type cell is the free text AlertTypeOther as entered, with no lookup.
            UpdateField(TtxDocumentFields.OtherAlerts, Table(
                new[] { "Alert", "Alert Type", "Location", "Alert Time" },
                model.OtherDetails.Select(d => new[] { d.AlertNumber.ToString(), d.AlertTypeOther, d.AlertLocation, TimeText(d.AlertTime) })));
            // Set from the single TtxCmSc object, not a table.
            UpdateField(TtxDocumentFields.SiteCharacterization, GetCmScLocationStationSampPoint(model.TtxCmSc));
            // The contaminant injections go into the Scenarios field, the same key the CCS, ESM
            // and PHS documents use for their scenario rows.
            UpdateField(TtxDocumentFields.Scenarios, Table(
                new[] { "Contaminant", "Concentration", "Location", "Injection Time" },
                model.Ttx.PritavikTtxCms.Select(c => new[] { c.Contaminant, c.Concentration, c.Location, TimeText(c.InjectionTime) })));
            // Contaminants and Laboratories are separate keys from the Scenarios table above; the
            // helper builds both values.
            UpdateField(TtxDocumentFields.Contaminants, cmpHelper.GetSelectedContaminants());
            UpdateField(TtxDocumentFields.Laboratories, cmpHelper.GetSelectedLaborartories());
        }

        /// <summary>
        /// The component alert's name; an alert the user named (Other) adds that name, since a
        /// standard alert holds its code in ComponentAlertOther.
        /// </summary>
        private string GetComponentAlertName(Source.Models.PritavikTtxCmComponentAlert alert)
        {
            // Matches on ComponentAlertId; the first match wins.
            var lookUp = model.PritavikComponentAlerts.FirstOrDefault(c => c.Id == alert.ComponentAlertId);
            // With no match, the result is only the stored free text, which may be null.
            if (lookUp == null)
                return alert.ComponentAlertOther;
            // Example: a lookup with Name "N" and Code "K" gives "N" when ComponentAlertOther is
            // "K", and "N - abc" when it is "abc".
            return lookUp.Code == alert.ComponentAlertOther ? lookUp.Name : lookUp.Name + " - " + alert.ComponentAlertOther;
        }
    }
}

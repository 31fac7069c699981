/*
 * Builds table content for generated table-top exercise documents from Context lookups. One method
 * turns an esmAlert record into a single five-cell text row. The other writes an introduction row
 * followed by one row for each tool linked to an objective.
 */
using System.Linq;
using FenteVo.Modules.TableTops.Documents.Shared;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using System.Collections.Generic;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    public class TtxDocumentHelper : FenteVo.Source.Utilities.BaseGenerateDocumentHelper
    {
        /// <summary>
        /// The alert's detail row is found first, and its lookups are then resolved by id.
        /// alertType must exist, because its fields are read without a null check. alarmType must
        /// also exist, because its Name is read.
        /// </summary>
        private IEnumerable<string[]> PopulateEseAlertInfoTable(PritavikTtxEsm esmAlert)
        {
            var list = new List<string[]>();
            var alertType = Context.PritavikTtxCmEsmDetails.FirstOrDefault(a => a.Id == esmAlert.PritavikTtxCmEsmDetailId);
            var alarmType =
                Context.PritavikAlarmTypes.Find(a => a.Id == esmAlert.AlarmTypeNoVideoId).FirstOrDefault();
            var detectorType =
                Context.PritavikDetectorTypes.Find(d => d.Id == alertType.DetectorTypeId).FirstOrDefault();
            var isTrained =
                Context.PritavikYesNoNotApplicables.Find(
                    i => i.Id == alertType.YesNoNotApplicableIsTrained).FirstOrDefault();
            var effectiveOption =
                Context.PritavikYesNoNotApplicables.Find(
                    d => d.Id == alertType.IsAlarmDisplayEvacEffective).FirstOrDefault();

            var initialAwareness = alertType.InitialAwareness;
            var damageAssessment = alertType.DamageAssesment;
            var protectiveActions = alertType.ProtectiveActions;
            var clearanceAllClear = alertType.ClearanceAllClear;

            var response = 0;
            var total = 0;
            // The detector cell joins the detector name and the trained answer with a dash; with
            // no detector and the answer Yes it reads -Yes. The fourth cell joins the four
            // nullable values with spaces, with missing ones shown as 0, so 5, null, 2 and 7 give
            // 5 0 2 7.
            list.Add(
                new[]
                {
                    alarmType.Name,
                    (detectorType != null ? detectorType.Name : string.Empty) + (isTrained != null ? "-" + isTrained.Name : string.Empty),
                    (effectiveOption != null ? effectiveOption.Name : string.Empty),
                    initialAwareness.GetValueOrDefault() + " " + damageAssessment.GetValueOrDefault() +
                    " " + protectiveActions.GetValueOrDefault() + " " +
                    clearanceAllClear.GetValueOrDefault(),
                    response + "/" + total
                });
            return list;
        }

        /// <summary>
        /// Populates the exercise objectives.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="ttx">The TTX.</param>
        /// <param name="introdutoryText">The introdutory text.</param>
        /// <param name="objective">The objective.</param>
        /// <param name="strategyText">The strategy text.</param>
        /// <param name="numberStrategy">The number of strategy.</param>
        /// <param name="convertPage">if set to <c>true</c> [convert page].</param>
        private void PopulateTtxObjectivesTable(PritavikTable table,
                                                  PritavikTtx ttx,
                                                  string introdutoryText,
                                                  Objective objective,
                                                  SpecialText strategyText,
                                                  int numberStrategy,
                                                  bool convertPage)
        {
            if (convertPage)
                table.AddEmptyRow();
            var introduction = new Section(_doc, introdutoryText, SpecialText.Normal);

            table.AddRow(introduction, 4, 1);
            // The Objective enum value is cast to int and matched as the objective row id, so the
            // enum values must equal the stored ids.
            var obj = Context.PritavikObjectives.Find(u => u.Id == (int) objective).FirstOrDefault();
            // If no objective matches, only the introduction row is written.
            if (obj != null)
            {
                var tools =
                        Context.PritavikObjectiveTools.Find(u => obj.Id == u.ObjectiveId).ToList();
                if (tools.Any())
                {
                    // Each tool becomes its own row, indented and bulleted, and t.Tool must be set
                    // on every tool link.
                    foreach (var t in tools)
                    {
                        var text = "   • " + t.Tool.Name;
                        table.AddRow(new Section(_doc, text, SpecialText.Normal), 4, 1);
                    }
                }
            }
        }
    }
}

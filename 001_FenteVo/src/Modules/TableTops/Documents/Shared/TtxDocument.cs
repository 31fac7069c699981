using System;
using System.Collections.Generic;
using System.Linq;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The kinds of generated TTX document; each adds its own fields to the common ones.
    /// </summary>
    public enum TtxDocumentKind
    {
        Scenario,
        EvaluationForm,
        SituationManual,
        AfterActionReport
    }

    /// <summary>
    /// Base of the generated TTX documents. Every one holds the exercise name, utility, date and
    /// time, the scenario choices of its exercise type, the objectives and the participants; the
    /// kind adds the evaluators (evaluation form, after-action report) and the response plans and
    /// partner agencies (situation manual, after-action report).
    /// </summary>
    public abstract class TtxDocument : TtxDocumentHelper
    {
        private readonly TtxModel model;
        private readonly TtxDocumentKind kind;

        protected TtxDocument(TtxModel model, TtxDocumentKind kind, string exerciseTypeName)
            : base(model)
        {
            this.model = model;
            this.kind = kind;
            DocumentTitle = (exerciseTypeName == null ? string.Empty : exerciseTypeName + " ") + "Tabletop Exercise " + GetKindName(kind);
        }

        protected override void PopulateFields()
        {
            UpdateField(TtxDocumentFields.ExerciseName, model.Ttx.Title);
            UpdateField(TtxDocumentFields.Utility, model.UtilityName);
            UpdateField(TtxDocumentFields.Date, GetTtxDate());
            UpdateField(TtxDocumentFields.Time, GetTtxStartAndEndTime());
            PopulateScenarioFields();
            UpdateField(TtxDocumentFields.Objectives, GetObjectives());
            if (kind == TtxDocumentKind.SituationManual || kind == TtxDocumentKind.AfterActionReport)
            {
                UpdateField(TtxDocumentFields.ResponsePlans, GetSelectedResponsePlans());
                UpdateField(TtxDocumentFields.ResponsePartners, GetSelectedResponsePartnerAgencies());
            }
            UpdateField(TtxDocumentFields.Participants, GetParticipantRows(GetAllParticipants()));
            if (kind == TtxDocumentKind.EvaluationForm || kind == TtxDocumentKind.AfterActionReport)
            {
                var evaluators = GetSelectedEvaluators();
                UpdateField(TtxDocumentFields.Evaluators, evaluators == null ? null : evaluators.Select(e => new[] { GetEvaluatorNameAndAgency(e) }).ToList());
            }
        }

        /// <summary>
        /// Updates the fields of the choices made in the exercise type's scenario steps.
        /// </summary>
        protected virtual void PopulateScenarioFields() { }

        /// <summary>
        /// The rows under a header row; no rows give none, so the field keeps its template text.
        /// </summary>
        protected static IEnumerable<string[]> Table(string[] header, IEnumerable<string[]> rows)
        {
            var list = rows.ToList();
            return list.Count == 0 ? list : new[] { header }.Concat(list).ToList();
        }

        /// <summary>
        /// An alert time as the document helpers write times (short time), or empty.
        /// </summary>
        protected static string TimeText(DateTime? time)
        {
            return time.HasValue ? time.Value.ToShortTimeString() : string.Empty;
        }

        private static string GetKindName(TtxDocumentKind kind)
        {
            switch (kind)
            {
                case TtxDocumentKind.EvaluationForm:
                    return "Evaluation Form";
                case TtxDocumentKind.SituationManual:
                    return "Situation Manual";
                case TtxDocumentKind.AfterActionReport:
                    return "After Action Report";
                default:
                    return "Scenario";
            }
        }
    }
}

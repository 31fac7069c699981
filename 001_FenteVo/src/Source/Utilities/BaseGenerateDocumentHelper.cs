using Loya.Dameer;
using Mindscape.LightSpeed;
using FenteVo.Source.Models;
using System;
using System.Text;

namespace FenteVo.Source.Utilities
{
    /// <summary>
    /// Shared text formatting for generated documents that list utilities and participants.
    /// </summary>
    public abstract partial class BaseGenerateDocumentHelper
    {
        #region Helpers
        /// <summary>
        /// Only null gets the placeholder; an empty name is returned as is.
        /// </summary>
        public string GetUtilityName(PritavikUtility util)
        {
            if (util.UtilityName == null)
            {
                return "[Utility Name Not Entered]";
            }
            return util.UtilityName;
        }

        /// <summary>
        /// Optional parts are appended in a fixed order, each after ", ". For example, first "Ann",
        /// last "Lee", Title "Chemist" and IsAlternate true give "Ann Lee, Chemist, Alternate".
        /// </summary>
        public string GetParticipant(ParticipantRoleViewModel participant)
        {
            string alternate = participant.IsAlternate ? ", Alternate" : string.Empty;  
            string pd = String.Format("{0} {1}", participant.FirstName, participant.LastName);
            pd += (participant.RoleTypeName != null ? (", " + participant.RoleName) : string.Empty);
            pd += (string.IsNullOrEmpty(participant.Title) ? string.Empty : (", " + participant.Title));
            pd += (string.IsNullOrEmpty(participant.UtilityDivision) ? string.Empty : (", " + participant.UtilityDivision));
            pd += (string.IsNullOrEmpty(participant.OfficePhone) ? string.Empty : (", " + participant.OfficePhone));
            pd += (string.IsNullOrEmpty(participant.Email) ? string.Empty : (", " + participant.Email));
            pd += (string.IsNullOrEmpty(alternate) ? string.Empty : (alternate));

            return pd;
        }

        /// <summary>
        /// Produces "First Last, Division", with UtilityDivision serving as the agency column.
        /// </summary>
        public string GetEvaluatorNameAndAgency(ParticipantRoleViewModel participant)
        {
            var evaluator = new StringBuilder();
            evaluator.Append(participant.FirstName);                
            evaluator.Append(" ");
            evaluator.Append(participant.LastName);
            evaluator.Append(", ");
            evaluator.Append(participant.UtilityDivision.ReplaceNullOrEmpty("Agency Not Entered"));

            return evaluator.ToString();
        }

        /// <summary>
        /// A lookup choice's name; the "Other" choice is followed by the text typed beside it, when
        /// there is one, as GetSelectedLaborartories writes it: "Other - Bayside Lab".
        /// </summary>
        protected static string WithOther(string name, string other)
        {
            return name == "Other" && !string.IsNullOrEmpty(other) ? name + " - " + other : name;
        }

        /// <summary>
        /// A date and time as "g"; a time of day, which the entities keep on 1 Jan 1900, as the
        /// short time alone; null as empty.
        /// </summary>
        protected static string DateTimeText(DateTime? value)
        {
            if (value == null)
                return string.Empty;
            return value.Value.Date == new DateTime(1900, 1, 1) ? value.Value.ToShortTimeString() : value.Value.ToString("g");
        }
        #endregion

    }
}

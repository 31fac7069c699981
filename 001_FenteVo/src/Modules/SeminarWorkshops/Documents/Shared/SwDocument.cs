using System.Linq;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Documents.Shared
{
    /// <summary>
    /// Base of the generated seminar and workshop documents: the model they are written from,
    /// the title ("CM Seminar Summary Report") and the field sets they share.
    /// </summary>
    public class SwDocument : BaseGenerateDocumentHelper
    {
        public SwDocument(SwModel model, string title)
        {
            Model = model;
            DocumentTitle = title;
        }

        protected SwModel Model { get; private set; }

        //The seminar or workshop title, utility, date, time, location and objective
        protected void UpdateSwFields()
        {
            UpdateField("Title", Model.Sw.SwTitle.ReplaceNullOrEmpty(null));
            UpdateField("Utility", GetUtilityName(ApplicationModel.Utility));
            UpdateField("Date", Model.Sw.SwDate.HasValue ? Model.Sw.SwDate.Value.ToShortDateString() : null);
            UpdateField("Start Time", Model.Sw.SwStartTime.HasValue ? Model.Sw.SwStartTime.Value.ToShortTimeString() : null);
            UpdateField("End Time", Model.Sw.SwEndTime.HasValue ? Model.Sw.SwEndTime.Value.ToShortTimeString() : null);
            UpdateField("Location", Model.Sw.SwLocation.ReplaceNullOrEmpty(null));
            UpdateField("Objective", Model.Sw.AlternateObjective.ReplaceNullOrEmpty(null));
        }

        //The speakers and the facilitators (the leader marked), one row each
        protected void UpdateSpeakerFields()
        {
            UpdateField("Speakers", Model.Speakers == null ? null : Model.Speakers.Select(s => new[] { s.FirstName + " " + s.LastName }).ToList());
            UpdateField("Facilitators", Model.NewFacilitators == null ? null : Model.NewFacilitators.Select(f => new[] { f.FirstName + " " + f.LastName + (f.IsLeader ? ", Leader" : "") }).ToList());
        }

        //The utility personnel and response partner agency participants, one row each
        protected void UpdateParticipantFields()
        {
            UpdateField("Utility Personnel", GetParticipantRows(Model.UtilPersonParticipants));
            UpdateField("Response Partner Agencies", GetParticipantRows(Model.RespPartnerAgencyParticipants));
        }
    }
}

/*
 * View contract driven by the participant helper: it shows responsibility text for each role
 * group, toggles adding observers, and clears the response partner selection.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public interface IIdentifyParticipants : IView, IDisposable
    {
        void UpdateTeamRoleResponsibilities(string responsibilities);
        void UpdateUtilityPersonnelResponsibilities(string responsibilities);
        void UpdateObserverRoleResponsibilities(string responsibilities);
        void UpdateAddObserverState(bool isEnabled);
        void UpdateResponsePartnerAgencyResponsibilities(string responsibilities);
        void ClearResponsePartnerOptionSelection();
    }
}

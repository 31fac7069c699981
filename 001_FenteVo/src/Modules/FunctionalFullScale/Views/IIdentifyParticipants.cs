/*
 * A disposable participant view; each Update call passes the responsibility text for one role
 * group, one call toggles adding observers, and one clears the response partner choice.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    public interface IIdentifyParticipants : IView, IDisposable
    {
        void UpdateTeamRoleResponsibilities(string responsibilities);
        void UpdateUtilCompSpecPersonnelResponsibilities(string responsibilities);
        void UpdateUtilityIncCmdSysPersonnelResponsibilities(string responsibilities);
        void UpdateObserverRoleResponsibilities(string responsibilities);
        void UpdateAddObserverState(bool isEnabled);
        void UpdateResponsePartnerAgencyResponsibilities(string responsibilities);
        void ClearResponsePartnerOptionSelection();
    }
}

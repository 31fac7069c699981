/*
 * Drill participant view contract: the caller passes responsibility text for roles, observers and
 * player roles, sets default roles, enables or disables the observers grid, and clears the
 * response partner choice.
 */
using System;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Views
{
    public interface IIdentifyParticipants : IView, IDisposable
    {
        void RefreshRoleResponsibilities(string str);
        void ObserverResponsibilities(string str);
        void RefreshPlayerRoleResponsibilities(string str);
        void SetDefaultRole(PritavikRole role);
        void SetDefaultPlayerRole(PritavikRole role);
        void EnableObserversGrid();
        void DisableObserversGrid();
        void SetDefaults(ExerciseType exerciseType);
        void ClearResponsePartnerOptionSelection();
    }
}

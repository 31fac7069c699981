/*
 * A disposable participant view: the caller passes responsibility text for utility person and
 * response partner agency roles, sets defaults, resets role selection and releases focus.
 */
using System;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;

namespace FenteVo.Modules.SeminarWorkshops.Views
{
    public interface IIdentifyParticipants : IView, IDisposable
    {
        void RefreshUtilPersonRoleResponsibilities(string str);
        void RefreshRespPartnerAgencyRoleResponsibilities(string str);
        void SetDefaults(Exercise exercise, ExerciseType type);
        void ResetRoleSelection();
        void ReleaseFocus();
    }
}

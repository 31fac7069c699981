/*
 * A disposable response procedures view, shared by modules, whose defaults depend on the Exercise
 * kind.
 */
using System;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Shared.Views
{
    public interface IIdentifyResponseProcedures : IView, IDisposable
    {
        void SetDefaults(Source.Constants.Exercise exercise);
    }
}

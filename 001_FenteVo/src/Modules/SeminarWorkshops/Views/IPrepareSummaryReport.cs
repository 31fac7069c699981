/*
 * A disposable summary report view whose defaults depend on the Exercise kind.
 */
using System;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;

namespace FenteVo.Modules.SeminarWorkshops.Views
{
    public interface IPrepareSummaryReport : IView, IDisposable
    {
        void SetDefaults(Exercise exercise);
    }
}

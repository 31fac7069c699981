/*
 * View contract that shows the SOP and CMP response plan descriptions.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Utility.Views
{
    internal interface IResponsePlan : IView, IDisposable
    {
        void UpdateSopResponsePlan(string description);
        void UpdateCmpResponsePlan(string description);
    }
}

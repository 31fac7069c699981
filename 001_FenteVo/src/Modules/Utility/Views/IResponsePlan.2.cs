/*
 * Internal disposable view contract that takes new description text separately for Sop and Cmp
 * response plans.
 */
using FenteVo.Source.UI;
using System;

namespace FenteVo.Modules.Utility.Views
{
    internal interface IResponsePlan : IView, IDisposable
    {
        void UpdateSopResponsePlan(string description);
        void UpdateCmpResponsePlan(string description);
    }
}

/*
 * Combines IView and IDisposable for the utility profile view; declares nothing else.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Utility.Views
{
    internal interface IUtilityProfiles : IView, IDisposable
    {
    }
}

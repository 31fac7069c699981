/*
 * Code-behind for a WPF view that loads its XAML-defined content when constructed and exposes it
 * through IPhsScenarioIntro.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for PhsScenarioIntro.xaml
    /// </summary>
    public partial class PhsScenarioIntro : IPhsScenarioIntro
    {
        public PhsScenarioIntro()
        {
            InitializeComponent();
        }

        #region Implementation of IDisposable

        /// <summary>
        /// Explicit, so callable only through an IDisposable reference; it releases nothing.
        /// </summary>
        void IDisposable.Dispose() {}

        #endregion
    }
}

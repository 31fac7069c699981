/*
 * WPF user control code-behind that only loads its XAML layout and holds no state of its own.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Interaction logic for SCScenarioIntro.xaml
    /// </summary>
    public partial class ScScenarioIntro : UserControl, IScScenarioIntro, IView, IDisposable
    {
        public ScScenarioIntro()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Explicit, so callable only through an IDisposable reference; it releases nothing.
        /// </summary>
        void IDisposable.Dispose() {}
    }
}

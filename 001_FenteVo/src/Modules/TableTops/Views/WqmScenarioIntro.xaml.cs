/*
 * Shows the scenario introduction bound directly to the TtxModel passed in, with no helper in
 * between. A button click opens a note popup.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class WqmScenarioIntro : UserControl, IWqmScenarioIntro
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public WqmScenarioIntro(TtxModel model)
        {
            InitializeComponent();
            DataContext = model;
        }

        #region IView Implementation
        /// <summary>
        /// Dispose method from interface 
        /// </summary>
        void IDisposable.Dispose()
        {
            // Implemented explicitly, so Dispose is reachable only through an IDisposable
            // reference.
            DataContext = null;
        }
        #endregion

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Each click creates a fresh WqmNote rather than reusing one.
            IPopup popup = new WqmNote();
            popup.DisplayPopup();
        }
    }
}

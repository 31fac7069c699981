/*
 * Code-behind for a detection-system entry control. The constructor pairs a helper with this view
 * and a fresh model, then makes the helper the data context, so the bindings reach the helper.
 */
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Models;
using FenteVo.Source.UI;
using System.Windows;
using System.Windows.Controls;

namespace FenteVo.Modules.Shared.Views
{
    /// <summary>
    /// Interaction logic for AddDetectionSystem.xaml
    /// </summary>
    public partial class AddDetectionSystem : UserControl, IAddDetectionSystem
    {
        private AddDetectionSystemHelper helper;

        public AddDetectionSystem()
        {
            this.InitializeComponent();
            helper = new AddDetectionSystemHelper(this, new AddDetectionSystemModel());
            this.DataContext = helper;
        }

        /// <summary>
        /// Disposes the helper first, then detaches it by clearing the data context.
        /// </summary>
        public void Dispose()
        {
            helper.Dispose();
            this.DataContext = null;
        }
    }
}

/*
 * Code-behind that gives this control its own AddTtxDetectionSystemHelper over a new
 * AddDetectionSystemModel, binds the helper as the DataContext, and on Dispose disposes the helper
 * and clears the binding.
 */
using System.Windows;
using System.Windows.Controls;

using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Models;
using FenteVo.Source.Models;
using FenteVo.Source.Validators;


namespace FenteVo.Modules.Shared.Views
{
    /// <summary>
    /// Interaction logic for AddTTXDetectionSystem.xaml
    /// </summary>
    public partial class AddTtxDetectionSystem : UserControl, IAddTtxDetectionSystem
    {
        private AddTtxDetectionSystemHelper helper;
        public AddTtxDetectionSystem()
        {
            InitializeComponent();
            // A new model per control instance, so separate views do not share entered data.
            helper = new AddTtxDetectionSystemHelper(this, new AddDetectionSystemModel());
            DataContext = helper;
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}

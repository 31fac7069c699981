/*
 * Objectives step: a helper given this view, the shared FfsModel and the service becomes the
 * binding source. The view's public methods let callers write an objective's description into a
 * text block and enable or disable the objectives list. Dispose disposes the helper, then clears
 * DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Helpers;
using FenteVo.Source.UI;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    /// <summary>
    /// Interaction logic for IdentifyObjectives.xaml
    /// </summary>
    public partial class IdentifyObjectives : UserControl, IIdentifyObjectives
    {
        IdentifyObjectivesHelper helper;

        public IdentifyObjectives(FfsModel model, IFfsService service)
        {
            InitializeComponent();
            helper = new IdentifyObjectivesHelper(this, model, service);
            DataContext = helper;
        }

        public void ShowDescription(string description)
        {
            ObjectiveDescription.Text = description;
        }

        public void EnableControls(bool enable)
        {
            // Only the list is toggled; the description text and other controls are left as they
            // are.
            ObjectivesList.IsEnabled = enable;
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }

}

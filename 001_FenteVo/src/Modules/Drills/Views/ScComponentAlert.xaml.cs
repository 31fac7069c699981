using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for ScComponentAlert.xaml
    /// </summary>
    public partial class ScComponentAlert : UserControl, IScComponentAlert
    {
        private ScComponentAlertHelper helper;

        public ScComponentAlert(ScDrillModel model, IScDrillService service)
        {
            InitializeComponent();
            // The "other" facility type box starts hidden whatever the XAML says; the helper shows
            // it for a stored Other facility type.
            ShowHideFacilityTypeOther(false);
            helper = new ScComponentAlertHelper(this, model, service);
            DataContext = helper;
        }

        /// <summary>
        /// Uses Collapsed rather than Hidden, so the box takes no layout space in EsmPanel. Any
        /// value other than true hides it.
        /// </summary>
        public void ShowHideFacilityTypeOther(bool isVisible)
        {
            FacTypeOther.Visibility = Visibility.Collapsed;
            if (isVisible)
            {
                FacTypeOther.Visibility = Visibility.Visible;
            }
        }

        public void Dispose()
        {
            helper.Dispose();
        }
    }
}

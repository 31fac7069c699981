using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Step "Component Alert Selection" of the SC tabletop: the alarm type, its sub-alarm types and
    /// the location of the alert.
    /// </summary>
    public partial class ScComponentAlert : UserControl, IScComponentAlert
    {
        private ScComponentAlertHelper helper;

        public ScComponentAlert(ScTtxModel model, IScTtxService service)
        {
            InitializeComponent();
            helper = new ScComponentAlertHelper(this, model, service);
            DataContext = helper;
        }

        /// <summary>
        /// The ESM alarm type (162) takes one sub-alarm type; the others take several.
        /// </summary>
        public void ShowHideSubAlarmType(int type)
        {
            SubAlarmTypeList.Visibility = type == 162 ? Visibility.Visible : Visibility.Collapsed;
            MultiSubAlarmList.Visibility = type == 162 ? Visibility.Collapsed : Visibility.Visible;
        }

        public void ShowHideSubAlarmOther(bool isVisible)
        {
            OtherSubAlarmType.Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        public void ShowHideFacilityTypeOther(bool isVisible)
        {
            FacTypeOther.Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}

/*
 * Code-behind for the contaminant-identification view: the constructor builds the helper, defaults
 * the first entry's injection time to today when empty and binds to the helper. Public methods
 * show or hide the other-component-type field, and hyperlinks open outside the app.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class CmpIdentifyContaminant : ICmpIdentifyContaminant
    {
        private CmpIdentifyContaminantHelper helper;

        public CmpIdentifyContaminant(CmpTtxModel model, ICmpTtxService service)
        {
            InitializeComponent();

            helper = new CmpIdentifyContaminantHelper(this, model, service);
            // Reads index 0, so PritavikTtxCms needs at least one entry when the view is built;
            // the default is set before binding so the field starts at today.
            if (model.Ttx.PritavikTtxCms[0].InjectionTime == null)
                model.Ttx.PritavikTtxCms[0].InjectionTime = System.DateTime.Today;
  
            DataContext = helper;
        }

        #region Public Methods

        public void ShowOtherComponentType()
        {
            OtherComponentTypePanel.Visibility = Visibility.Visible;
        }

        public void HideOtherComponentType()
        {
            OtherComponentTypePanel.Visibility = Visibility.Collapsed;
            // Clearing the text on hide stops a stale free-text value from staying bound.
            OtherComponentType.Text = null;
        }

        #endregion Public Methods

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // UseShellExecute lets the operating system open the link with its default program;
            // Handled stops further handling of the navigation.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            e.Handled = true;
        }

        #region IDispose Implementation

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }

        #endregion IDispose Implementation
    }
}

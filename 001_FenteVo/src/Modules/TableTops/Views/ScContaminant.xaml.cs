/*
 * Shows the contaminant step of the SC tabletop, with a helper built from this view, the shared
 * model and the service serving as the binding source.
 */
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Navigation;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// SC step "Identify Contaminant" (or hazard conditions, contaminant and response partners).
    /// </summary>
    public partial class ScContaminant : UserControl, IScContaminant
    {
        private ScContaminantHelper helper;

        public ScContaminant(ScTtxModel model, IScTtxService service)
        {
            InitializeComponent();
            helper = new ScContaminantHelper(this, model, service);
            DataContext = helper;
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // UseShellExecute hands the absolute URI to the operating system, which opens it with
            // its default handler.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            e.Handled = true;
        }

        public void Dispose()
        {
            // The helper is released first, while DataContext still points at it.
            helper.Dispose();
            DataContext = null;
        }
    }
}

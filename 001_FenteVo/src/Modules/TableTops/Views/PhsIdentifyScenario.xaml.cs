/*
 * Code-behind for the PHS identify-scenario view: it loads the XAML, binds a
 * PhsIdentifyScenarioHelper as DataContext, and opens the view's hyperlinks outside the
 * application.
 */
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Navigation;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Interaction logic for PhsIdentifyScenario.xaml
    /// </summary>
    public partial class PhsIdentifyScenario : IPhsIdentifyScenario
    {
        public PhsIdentifyScenario(PhsTtxModel model, IPhsTtxService service)
        {
            InitializeComponent();
            // The helper is kept only as DataContext, so Dispose has nothing to release.
            DataContext = new PhsIdentifyScenarioHelper(this, model, service);
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // UseShellExecute lets the system's default handler open the URI; without it, .NET
            // Core would try to run the address as an executable.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            // Stops the hyperlink from also navigating within the view.
            e.Handled = true;
        }

        public void Dispose()
        {
            
        }
    }
}

/*
 * Hosts the PHS data streams view. The view builds a helper from the PHS model and service and
 * binds to it. Dispose releases the helper before detaching the bindings.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Interaction logic for PhsDataStreams.xaml
    /// </summary>
    public partial class PhsDataStreams : IPhsDataStreams
    {
        private PhsDataStreamHelper helper;

        public PhsDataStreams(PhsTtxModel model, IPhsTtxService service)
        {
            InitializeComponent();
            helper = new PhsDataStreamHelper(this, model, service);
            DataContext = helper;
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}

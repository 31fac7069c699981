using FenteVo.Source.UI;
using System.Windows.Controls;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Helpers;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    /// <summary>
    /// Interaction logic for Hotwash.xaml
    /// </summary>
    public partial class HotWash : UserControl, IHotWash
    {
        HotWashHelper helper;

        public HotWash(FfsModel model)
        {
            InitializeComponent();
            helper = new HotWashHelper(this, model);
            // Bindings such as Model.Ffs.HotWashDateConducted resolve through the helper.
            DataContext = helper;
        }

        public void Dispose()
        {
            // Only detaches bindings; the helper is not disposed.
            DataContext = null;
        }

    }
}

using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Helpers;
using FenteVo.Source.UI;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    /// <summary>
    /// Interaction logic for EsmAlertInformation.xaml
    /// </summary>
    public partial class EsmAlertInformation : UserControl, IEsmAlertInformation
    {
        EsmAlertInformationHelper helper;

        public EsmAlertInformation(FfsModel model, IFfsService service)
        {
            InitializeComponent();
            helper = new EsmAlertInformationHelper(this, model, service);
            // Paths like SelectedAlarmType and HasVideo bind to helper members, while Model.*
            // paths reach the model through the helper.
            DataContext = helper;
        }

        public void Dispose()
        {
            // Detaches bindings; the helper is not disposed here.
            DataContext = null;
        }
    }
}

/*
 * User control that lists laboratory samples in a grid, bound to a ScLaboratorySampleHelper built
 * from this view, the drill model and the service. Deleting a row asks for confirmation first, and
 * Dispose releases the helper.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Validators;
using System.Windows.Input;


namespace FenteVo.Modules.Drills.Views
{

    /// <summary>
    /// Interaction logic for ScLaboratorySample.xaml
    /// </summary>
    public partial class ScLaboratorySample : UserControl,IScLaboratorySample
    {
        private ScLaboratorySampleHelper helper;

        public ScLaboratorySample(ScDrillModel model, IScDrillService service)
        {
            InitializeComponent();
            helper = new ScLaboratorySampleHelper(this, model, service);
            this.DataContext = helper;
        }

        public void Dispose()
        {
            this.helper.Dispose();
        }

        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key is intercepted. On OK, Handled stays false so the DataGrid
            // performs its own row deletion; on Cancel, setting Handled to true swallows the key
            // and the row stays.
            if (e.Key == Key.Delete)
            {
                if (MessageBox.Show("Are you sure to delete this record?", "", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        
    }
}

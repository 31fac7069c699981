/*
 * Shows the laboratory sample step of the SC tabletop. A helper built from this view, the model
 * and the service is the binding source. Because the view passes itself in, the helper can reach
 * its public methods, such as the one that shows or hides the other-contaminant field.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// SC step "Laboratory Sample Analysis": the laboratories and the sample contaminants.
    /// </summary>
    public partial class ScLaboratorySample : UserControl, IScLaboratorySample
    {
        private ScLaboratorySampleHelper helper;

        public ScLaboratorySample(ScTtxModel model, IScTtxService service)
        {
            InitializeComponent();
            helper = new ScLaboratorySampleHelper(this, model, service);
            DataContext = helper;
        }

        public void ShowHideOtherContaminant(bool isVisible)
        {
            // Collapsed, unlike Hidden, also gives up the field's space in the layout.
            OtherContaminant.Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }

        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                // Handled stays false only on OK, which lets the grid delete the row; Cancel marks
                // the key handled, so the delete never reaches the grid.
                e.Handled = MessageBox.Show("Are you sure to delete this record?", "", MessageBoxButton.OKCancel, MessageBoxImage.Question) != MessageBoxResult.OK;
            }
        }
    }
}

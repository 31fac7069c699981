namespace FenteVo.Modules.TableTops.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using FenteVo.Modules.TableTops.Helpers;
    using FenteVo.Modules.TableTops.Models;
    using FenteVo.Modules.TableTops.Services;

    /// <summary>
    /// CCS Identify Scenario form
    /// </summary>
    public partial class CcsIdentifyScenarios : UserControl, ICcsIdentifyScenarios
    {
        #region Fields

        /// <summary>
        /// The helper.
        /// </summary>
        private CcsIdentifyScenarioHelper helper;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CcsIdentifyScenarios"/> class.
        /// </summary>
        /// <param name="model">
        /// The main model.
        /// </param>
        /// <param name="service">
        /// The service instance.
        /// </param>
        public CcsIdentifyScenarios(CcsTtxModel model, ICcsTtxService service)
        {
            this.InitializeComponent();            
            this.helper = new CcsIdentifyScenarioHelper(this, model, service);
            this.DataContext = this.helper;
            // The view starts with the other-cause fields collapsed and the cause description
            // shown.
            this.ShowHideOtherField(Visibility.Collapsed);
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Show/Hide the other asset fields
        /// </summary>
        /// <param name="otherVisibility">
        /// The visiblity
        /// </param>
        public void ShowHideOtherField(Visibility otherVisibility)
        {
            this.OtherCause.Visibility = otherVisibility;
            this.LblOtherCause.Visibility = otherVisibility;
            // CauseDesc always takes the opposite state. Collapsed shows it, while both Visible
            // and Hidden collapse it.
            this.CauseDesc.Visibility = otherVisibility == Visibility.Collapsed ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Shows the edit buttons
        /// </summary>
        /// <param name="isEdit">
        /// The Is Edit Button.
        /// </param>
        public void ShowHideBtns(bool isEdit)
        {
            // All three buttons are reset to Hidden first, which keeps their layout space. Then
            // one set is shown: Save and Cancel while editing, Add otherwise.
            this.btnSave.Visibility = Visibility.Hidden;
            this.btnCancel.Visibility = Visibility.Hidden;
            this.btnAdd.Visibility = Visibility.Hidden;
            if (isEdit)
            {
                this.btnSave.Visibility = Visibility.Visible;
                this.btnCancel.Visibility = Visibility.Visible;
            }
            else
            {
                this.btnAdd.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Dispose of this instance.
        /// </summary>
        public void Dispose()
        {            
            this.DataContext = null;
        }

        /// <summary>
        /// This asks before the grid acts on Delete. OK lets the key through so the grid removes
        /// the row, and Cancel marks it handled so the row stays. Other keys pass untouched.
        /// </summary>
        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                if (MessageBox.Show("Are you sure to delete this record?", string.Empty, MessageBoxButton.OKCancel, MessageBoxImage.Question)
                    == MessageBoxResult.OK)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        #endregion
    }
}

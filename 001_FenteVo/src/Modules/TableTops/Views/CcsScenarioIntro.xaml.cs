namespace FenteVo.Modules.TableTops.Views
{
    using System.Windows;
    using System.Windows.Controls;

    using FenteVo.Modules.Shared.Views;
    using FenteVo.Modules.TableTops.Models;

    /// <summary>
    /// This provides the CCS scenario introduction form
    /// </summary>
    public partial class CcsScenarioIntro : UserControl, ICcsScenarioIntro
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CcsScenarioIntro"/> class.
        /// </summary>
        /// <param name="model">
        /// The main model
        /// </param>
        public CcsScenarioIntro(TtxModel model)
        {
            this.InitializeComponent();
            // The model itself is the binding source. There is no helper, so Dispose only needs to
            // clear the binding.
            this.DataContext = model;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Dispose of this instance.
        /// </summary>
        public void Dispose()
        {
            this.DataContext = null;
        }

        /// <summary>
        /// The button_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // A new note popup is created on every click.
            IPopup popup = new CcsNote();
            popup.DisplayPopup();
        }

        #endregion
    }
}

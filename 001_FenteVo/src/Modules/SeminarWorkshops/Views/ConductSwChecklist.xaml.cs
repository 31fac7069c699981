/*
 * Shows the checklist screen for conducting a seminar or workshop. The two-argument constructor
 * loads the XAML, builds a ConductSwChecklistHelper from this view, the document helper and the
 * model, and makes it the binding source. SetDefaults then picks which title, text and checklist
 * button are visible, and Dispose releases the helper.
 */
namespace FenteVo.Modules.SeminarWorkshops.Views
{
    using System.Windows.Controls;
    using FenteVo.Modules.SeminarWorkshops.Helpers;
    using FenteVo.Modules.SeminarWorkshops.Models;
    using FenteVo.Source.Constants;

    /// <summary>
    /// Interaction logic for ConductSwChecklist.xaml
    /// </summary>
    public partial class ConductSwChecklist : UserControl, IConductSwChecklist
    {

        #region Fields

        #region Helpers

        private Modules.SeminarWorkshops.Helpers.ConductSwChecklistHelper helper;

        #endregion

        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// This constructor neither loads the XAML nor creates the helper.
        /// </summary>
        public ConductSwChecklist()
        {
        }

        public ConductSwChecklist(IConductSwChecklistDocumentHelper docHelper, SwModel model)
        {
            this.InitializeComponent();
            this.helper = new ConductSwChecklistHelper(this, docHelper, model);

            this.DataContext = this.helper;
        }

        #endregion

        #region Methods

        public void SetDefaults(Exercise exercise)
        {
            // Everything is hidden first so a repeat call never leaves the other variant's
            // controls showing; Hidden still reserves layout space, unlike Collapsed.
            this.workshopTitle.Visibility = System.Windows.Visibility.Hidden;
            this.seminarTitle.Visibility = System.Windows.Visibility.Hidden;
            this.workshopText.Visibility = System.Windows.Visibility.Hidden;
            this.seminarText.Visibility = System.Windows.Visibility.Hidden;
            this.btnChecklist.Visibility = System.Windows.Visibility.Hidden;
            this.seminarBtnChecklist.Visibility = System.Windows.Visibility.Hidden;

            // Any value other than Workshop or Seminar leaves all six controls hidden.
            if (exercise == Exercise.Workshop)
            {
                this.workshopTitle.Visibility = System.Windows.Visibility.Visible;
                this.workshopText.Visibility = System.Windows.Visibility.Visible;
                this.btnChecklist.Visibility = System.Windows.Visibility.Visible;
            }
            else if (exercise == Exercise.Seminar)
            {
                this.seminarTitle.Visibility = System.Windows.Visibility.Visible;
                this.seminarText.Visibility = System.Windows.Visibility.Visible;
                this.seminarBtnChecklist.Visibility = System.Windows.Visibility.Visible;
            }
        }

        public void Dispose()
        {
            // The helper is disposed first, then DataContext is cleared so bindings no longer
            // point at it.
            this.helper.Dispose();
            this.DataContext = null;
        }
        #endregion

    }
}

/*
 * Shows the develop-materials step for a seminar or workshop. The two-argument constructor loads
 * the XAML and binds the view to a DevelopMaterialsHelper built from the document helper and
 * model. SetDefaults then uses the broad exercise kind and the specific ExerciseType to choose
 * which title, intro, handout tab, handout and type-specific panel appear. Hyperlinks in the view
 * open in the system's default handler, and Dispose releases the helper and clears the binding
 * source.
 */
namespace FenteVo.Modules.SeminarWorkshops.Views
{
    using System;
    using System.Windows.Controls;
    using FenteVo.Modules.SeminarWorkshops.Helpers;
    using FenteVo.Modules.SeminarWorkshops.Models;
    using FenteVo.Source.Constants;
    using System.Windows.Navigation;
    using System.Diagnostics;

    /// <summary>
    /// Interaction logic for DevelopMaterials.xaml
    /// </summary>
    public partial class DevelopMaterials : UserControl, IDevelopMaterials
    {

        #region Fields

        #region Helpers

        private DevelopMaterialsHelper helper;

        #endregion

        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// This constructor loads no XAML and creates no helper.
        /// </summary>
        public DevelopMaterials()
        {
        }

        public DevelopMaterials(IDevelopMaterialsDocumentHelper docHelper, SwModel model)
        {
            this.InitializeComponent();
            this.helper = new DevelopMaterialsHelper(this, docHelper, model);

            this.DataContext = this.helper;
        }

        #endregion


        /// <summary>
        /// Opening the link through the shell lets the operating system pick the default handler
        /// for the URI instead of treating it as a program path; marking the event handled stops it
        /// from being routed any further.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            e.Handled = true;
        }

        #region Methods

        /// <summary>
        /// exercise selects the workshop or seminar branch, and type then selects the panel within
        /// it; the two are checked independently, so they need not agree.
        /// </summary>
        public void SetDefaults(Exercise exercise, ExerciseType type)
        {
            // All 24 elements this method can show are hidden first, so each call starts from the
            // same blank state whatever an earlier call showed.
            this.handoutTab.Visibility = System.Windows.Visibility.Hidden;
            this.icshandout.Visibility = System.Windows.Visibility.Hidden;
            this.tldhandout.Visibility = System.Windows.Visibility.Hidden;
            this.icspr.Visibility = System.Windows.Visibility.Hidden;
            this.cmppr.Visibility = System.Windows.Visibility.Hidden;
            this.rpipr.Visibility = System.Windows.Visibility.Hidden;
            this.tldpr.Visibility = System.Windows.Visibility.Hidden;
            this.ospr.Visibility = System.Windows.Visibility.Hidden;
            this.workshopTitle.Visibility = System.Windows.Visibility.Hidden;
            this.workshopText.Visibility = System.Windows.Visibility.Hidden;
            this.seminarTitle.Visibility = System.Windows.Visibility.Hidden;
            this.rpiSeminar.Visibility = System.Windows.Visibility.Hidden;
            this.seminarText.Visibility = System.Windows.Visibility.Hidden;
            this.pritavikOrientationSeminar.Visibility = System.Windows.Visibility.Hidden;
            this.osSeminar.Visibility = System.Windows.Visibility.Hidden;
            this.cmSeminar.Visibility = System.Windows.Visibility.Hidden;
            this.icsSeminar.Visibility = System.Windows.Visibility.Hidden;
            this.pritavikTrainingSeminar.Visibility = System.Windows.Visibility.Hidden;
            this.icsSeminarHandout.Visibility = System.Windows.Visibility.Hidden;
            this.nimsSeminar.Visibility = System.Windows.Visibility.Hidden;
            this.scHandout.Visibility = System.Windows.Visibility.Hidden;
            this.scSeminar.Visibility = System.Windows.Visibility.Hidden;
            this.pritavikOutreachSeminar.Visibility = System.Windows.Visibility.Hidden;
            this.nimshandout.Visibility = System.Windows.Visibility.Hidden;
            // The workshop branch always shows the workshop title and text; a type with no branch
            // below gets nothing more, e.g. Workshop with IcsSeminar shows only those two.
            if (exercise == Exercise.Workshop)
            {
                this.workshopTitle.Visibility = System.Windows.Visibility.Visible;
                this.workshopText.Visibility = System.Windows.Visibility.Visible;
                if (type == ExerciseType.CmpWorkshop)
                {
                    this.cmppr.Visibility = System.Windows.Visibility.Visible;
                }
                else if (type == ExerciseType.IcsWorkshop)
                {
                    // Only types with a handout show handoutTab: IcsWorkshop and TldWorkshop here,
                    // and IcsSeminar, NimsSeminar and ScSeminar below.
                    this.handoutTab.Visibility = System.Windows.Visibility.Visible;
                    this.icshandout.Visibility = System.Windows.Visibility.Visible;
                    this.icspr.Visibility = System.Windows.Visibility.Visible;
                }
                else if (type == ExerciseType.RpiWorkshop)
                {
                    this.rpipr.Visibility = System.Windows.Visibility.Visible;
                }
                else if (type == ExerciseType.TldWorkshop)
                {
                    this.tldpr.Visibility = System.Windows.Visibility.Visible;
                    this.handoutTab.Visibility = System.Windows.Visibility.Visible;
                    this.tldhandout.Visibility = System.Windows.Visibility.Visible;
                }
                else if (type == ExerciseType.OsWorkshop)
                {
                    this.ospr.Visibility = System.Windows.Visibility.Visible;
                    // introText is not in the reset list above, so once hidden for OsWorkshop or
                    // OsSeminar it stays hidden on later calls to this method, which never shows
                    // it.
                    this.introText.Visibility = System.Windows.Visibility.Hidden;
                }
            }
            else if (exercise == Exercise.Seminar)
            {
                // The seminar branch mirrors the workshop one: the seminar title and text always
                // show, plus at most one type-specific panel; a value that is neither Workshop nor
                // Seminar leaves everything hidden.
                this.seminarTitle.Visibility = System.Windows.Visibility.Visible;
                this.seminarText.Visibility = System.Windows.Visibility.Visible;
                if (type == ExerciseType.RpiSeminar)
                {
                    this.rpiSeminar.Visibility = System.Windows.Visibility.Visible;
                }
                else if (type == ExerciseType.PritavikOrientationSeminar)
                {
                    this.pritavikOrientationSeminar.Visibility = System.Windows.Visibility.Visible;
                }
                else if (type == ExerciseType.IcsSeminar)
                {
                    // The ICS seminar shows its own handout element, icsSeminarHandout, not the
                    // workshop's icshandout.
                    this.icsSeminar.Visibility = System.Windows.Visibility.Visible;
                    this.handoutTab.Visibility = System.Windows.Visibility.Visible;
                    this.icsSeminarHandout.Visibility = System.Windows.Visibility.Visible;
                }
                else if (type == ExerciseType.OsSeminar)
                {
                    this.osSeminar.Visibility = System.Windows.Visibility.Visible;
                    this.introText.Visibility = System.Windows.Visibility.Hidden;
                }
                else if (type == ExerciseType.PritavikTrainingProgramSeminar)
                {
                    this.pritavikTrainingSeminar.Visibility = System.Windows.Visibility.Visible;
                }
                else if (type == ExerciseType.NimsSeminar)
                {
                    this.nimsSeminar.Visibility = System.Windows.Visibility.Visible;
                    this.handoutTab.Visibility = System.Windows.Visibility.Visible;
                    this.nimshandout.Visibility = System.Windows.Visibility.Visible;
                }
                else if (type == ExerciseType.CmSeminar)
                {
                    this.cmSeminar.Visibility = System.Windows.Visibility.Visible;
                }
                else if (type == ExerciseType.ScSeminar)
                {
                    // ScSeminar shows three elements, the tab, its handout and its panel, the same
                    // set as NimsSeminar.
                    this.handoutTab.Visibility = System.Windows.Visibility.Visible;
                    this.scHandout.Visibility = System.Windows.Visibility.Visible;
                    this.scSeminar.Visibility = System.Windows.Visibility.Visible;
                }
                else if (type == ExerciseType.PritavikOutreachSeminar)
                {
                    this.pritavikOutreachSeminar.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }

        public void Dispose()
        {
            // The helper is disposed first, then DataContext is cleared so the view no longer
            // binds to it.
            this.helper.Dispose();
            this.DataContext = null;
        }
        #endregion

    }
}

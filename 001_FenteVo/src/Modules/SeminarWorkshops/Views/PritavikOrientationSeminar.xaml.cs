/*
 * Hosts the orientation seminar screen on the shared Exercise base. Either constructor sets the
 * fixed screen title, then creates a PritavikOrientationSeminarHelper that is handed this view.
 * Dispose disposes that helper before clearing DataContext, so bindings stop reaching it once it
 * is released.
 */
namespace FenteVo.Modules.SeminarWorkshops.Views
{
    using System.Windows.Controls;
    using FenteVo.Modules.Shared.Views;

    /// <summary>
    /// Screen for NORRELIX orientation seminars. The helper is the DataContext, so bindings resolve
    /// against the helper rather than the view.
    /// </summary>
    public class PritavikOrientationSeminar : Exercise, IPritavikOrientationSeminar
    {
        #region Fields

        #region Helpers

        private Modules.SeminarWorkshops.Helpers.PritavikOrientationSeminarHelper helper;        

        #endregion

        #endregion

        #region Constructors and Destructor

        public PritavikOrientationSeminar()
        {
            this.SetTitle("NORRELIX Orientation Seminar Development and Documentation");

            this.helper = new Helpers.PritavikOrientationSeminarHelper(this);

            this.DataContext = this.helper;
        }

        /// <summary>
        /// Opens with a given swId and step, both passed untouched to the helper; the parameterless
        /// constructor passes neither.
        /// </summary>
        public PritavikOrientationSeminar(int swId, int step)
        {
            this.SetTitle("NORRELIX Orientation Seminar Development and Documentation");
            this.helper = new Helpers.PritavikOrientationSeminarHelper(this, swId, step);

            this.DataContext = this.helper;
        }

        #endregion

        #region Methods

        public override void Dispose()
        {
            this.helper.Dispose();
            this.DataContext = null;
        }

        #endregion
    }
}

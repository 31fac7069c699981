/*
 * Hosts the CM seminar screen on the shared Exercise base: either constructor sets the title and
 * creates a CmSeminarHelper that receives this view, and Dispose tears the helper down before
 * clearing the binding source.
 */
namespace FenteVo.Modules.SeminarWorkshops.Views
{
    using FenteVo.Modules.Shared.Views;
    using System.Windows.Controls;

    public class CmSeminar : Exercise, ICmSeminar
    {
        #region Fields

        #region Helpers

        private Modules.SeminarWorkshops.Helpers.CmSeminarHelper helper;
        #endregion

        #endregion

        #region Constructors and Destructor

        public CmSeminar()
        {
            this.SetTitle("CM Seminar Development and Documentation");
            this.helper = new Helpers.CmSeminarHelper(this);

            this.DataContext = this.helper;
        }

        /// <summary>
        /// swId and step are passed straight to the helper; this view keeps neither.
        /// </summary>
        public CmSeminar(int swId, int step)
        {
            this.SetTitle("CM Seminar Development and Documentation");
            this.helper = new Helpers.CmSeminarHelper(this, swId, step);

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

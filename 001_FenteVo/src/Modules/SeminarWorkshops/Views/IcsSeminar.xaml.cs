/*
 * Hosts the ICS seminar screen on the shared Exercise base: either constructor sets the title and
 * creates an IcsSeminarHelper that receives this view, and Dispose tears the helper down before
 * clearing the binding source.
 */
namespace FenteVo.Modules.SeminarWorkshops.Views
{
    using System.Windows.Controls;
    using FenteVo.Modules.Shared.Views;

    public class IcsSeminar : Exercise, IIcsSeminar
    {
        #region Fields

        #region Helpers

        private Modules.SeminarWorkshops.Helpers.IcsSeminarHelper helper;
        #endregion

        #endregion

        #region Constructors and Destructor

        public IcsSeminar()
        {
            this.SetTitle("ICS Seminar Development and Documentation");
            this.helper = new Helpers.IcsSeminarHelper(this);

            this.DataContext = this.helper;
        }

        /// <summary>
        /// swId and step are passed straight to the helper; this view keeps neither of them.
        /// </summary>
        public IcsSeminar(int swId, int step)
        {
            this.SetTitle("ICS Seminar Development and Documentation");
            this.helper = new Helpers.IcsSeminarHelper(this, swId, step);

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

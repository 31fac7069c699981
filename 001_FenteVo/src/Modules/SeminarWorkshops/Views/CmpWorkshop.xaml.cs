/*
 * Hosts the CMP workshop screen on the shared Exercise base: either constructor sets the title and
 * creates a CmpWorkshopHelper that receives this view, and Dispose tears the helper down before
 * clearing the binding source.
 */
namespace FenteVo.Modules.SeminarWorkshops.Views
{
    using FenteVo.Modules.Shared.Views;
    using System.Windows.Controls;

    public class CmpWorkshop : Exercise, ICmpWorkshop
    {
        #region Fields

        #region Helpers

        private Modules.SeminarWorkshops.Helpers.CmpWorkshopHelper helper;

        #endregion

        #endregion

        #region Constructors and Destructor

        public CmpWorkshop()
        {
            this.SetTitle("CMP Workshop Development and Documentation");
            this.helper = new Helpers.CmpWorkshopHelper(this);

            this.DataContext = this.helper;
        }

        /// <summary>
        /// swId and step are passed straight to the helper; this view keeps neither of them.
        /// </summary>
        public CmpWorkshop(int swId, int step)
        {
            this.SetTitle("CMP Workshop Development and Documentation");
            this.helper = new Helpers.CmpWorkshopHelper(this, swId, step);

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

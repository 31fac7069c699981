namespace FenteVo.Modules.TableTops.Views
{
    using System.Windows.Controls;

    using FenteVo.Modules.Shared.Views;
    using FenteVo.Modules.TableTops.Helpers;

    /// <summary>
    /// This class is the main view for the ccs scenario
    /// </summary>
    public class CcsTtx : Exercise, ICcsTtx
    {
        #region Fields

        /// <summary>
        /// The helper.
        /// </summary>
        private CcsTtxHelper helper;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CcsTtx"/> class.
        /// </summary>
        public CcsTtx()
        {
            this.SetTitle("CCS Tabletop Exercise");
            // The title is set before the helper is created and bound.
            this.helper = new CcsTtxHelper(this);
            this.DataContext = this.helper;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CcsTtx"/> class.
        /// </summary>
        /// <param name="ttxId">
        /// The TTX ID.
        /// </param>
        /// <param name="step">
        /// The step.
        /// </param>
        public CcsTtx(int ttxId, int step)
        {
            this.SetTitle("CCS TableTop Exercise");
            // The exercise ID and step are passed straight to the helper; this view does not check
            // them.
            this.helper = new CcsTtxHelper(this, ttxId, step);
            this.DataContext = this.helper;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Dispose of this instance.
        /// </summary>
        public override void Dispose()
        {
            // The helper is disposed first, and clearing the DataContext afterwards drops all
            // bindings to it.
            this.helper.Dispose();
            this.DataContext = null;
        }

        #endregion
    }
}

using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    ///     Interaction logic for WqmDrill.xaml
    /// </summary>
    public partial class WqmDrill : Exercise, IWqmDrill
    {
        private readonly WqmDrillHelper helper;

        /// <summary>
        ///     Initializes a new instance of
        ///     <see cref="WqmDrill"/> class.
        /// </summary>
        public WqmDrill()
        {
            // Both constructors set the same title.
            this.SetTitle("WQM Drill Development and Documentation");
            this.helper = new WqmDrillHelper(this);
            this.DataContext = this.helper;
        }

        /// <summary>
        ///     Initializes a new instance of
        ///     <see cref="WqmDrill"/> class.
        /// </summary>
        public WqmDrill(int drillId, int step)
        {
            this.SetTitle("WQM Drill Development and Documentation");
            // Builds the helper from the given drill id and step.
            this.helper = new WqmDrillHelper(this, drillId, step);
            this.DataContext = this.helper;
        }

        /// <summary>
        ///     Disposes the helper and clears the data context.
        /// </summary>
        public override void Dispose()
        {
            // This view created the helper and owns it, so it disposes the helper before detaching
            // the bindings.
            this.helper.Dispose();
            this.DataContext = null;
        }
    }
}

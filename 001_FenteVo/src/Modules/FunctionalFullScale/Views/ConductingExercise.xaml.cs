namespace FenteVo.Modules.FunctionalFullScale.Views
{
    using System.Windows.Controls;

    using FenteVo.Modules.FunctionalFullScale.Helpers;
    using FenteVo.Modules.FunctionalFullScale.Models;
    using FenteVo.Source.UI;

    /// <summary>
    /// Interaction logic for ConductingExercise.xaml
    /// </summary>
    public partial class ConductingExercise : UserControl, IConductingExercise
    {
        private ConductingExerciseHelper helper;

        /// <summary>
        /// Initializes a new instance of the ConductingExercise class.
        /// </summary>
        /// <param name="docHelper">The '<see cref="IConductingExerciseDocumentHelper" />'.</param>
        /// <param name="model">The '<see cref="FfsModel" />'.</param>
        public ConductingExercise(IConductingExerciseDocumentHelper docHelper, FfsModel model)
        {
            this.InitializeComponent();
            // The helper receives this view, the document helper and the shared model.
            this.helper = new ConductingExerciseHelper(this, docHelper, model);
            this.DataContext = this.helper;
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        public void Dispose()
        {
            // Clearing the DataContext detaches the bindings from the helper. The helper is not
            // disposed here.
            this.DataContext = null;
        }
    }
}

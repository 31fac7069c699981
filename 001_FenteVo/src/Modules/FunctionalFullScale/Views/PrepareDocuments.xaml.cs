/*
 * View for preparing exercise documents, bound to a helper built from this view, a document helper
 * and the model. SetDefaults hides the plan that does not match the exercise type. Changing tabs
 * scrolls the content back to the top.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.FunctionalFullScale.Helpers;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    public partial class PrepareDocuments : IPrepareDocuments
    {

        private readonly PrepareDocumentsHelper helper;
        public PrepareDocuments(IPrepareDocumentsDocumentHelper docHelper, FfsModel model)
        {
            InitializeComponent();
            helper = new PrepareDocumentsHelper(this, docHelper, model);
            DataContext = helper;
        }

        public void SetDefaults(ExerciseType exerciseType)
        {
            // Functional collapses the full-scale plan and FullScale collapses the functional
            // plan; any other type leaves both visible. Nothing is made visible again, so a second
            // call with the other type hides both.
            if (exerciseType == ExerciseType.Functional)
                fullScaleExPlan.Visibility = Visibility.Collapsed;
            else if (exerciseType == ExerciseType.FullScale)
                functionalExPlan.Visibility = Visibility.Collapsed;
        }

        public void Dispose()
        {
            DataContext = null;
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // UpdateLayout runs the layout pass at once, so the reset offset applies to the newly
            // shown tab.
            XContent.ScrollToVerticalOffset(0);
            XContent.UpdateLayout();
        }
    }
}

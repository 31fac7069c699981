/*
 * Hosts the document preparation view. A helper built from the exercise model is its binding
 * source. SetDefaults picks which of the two important notes is visible for a given exercise type.
 * Dispose only clears DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Source.Constants;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Interaction logic for PrepareDocuments.xaml
    /// </summary>
    public partial class PrepareDocuments : IPrepareDocuments
    {
        private PrepareDocumentsHelper helper;

        public PrepareDocuments(TtxModel model)
        {
            InitializeComponent();
            helper = new PrepareDocumentsHelper(this, model);
            DataContext = helper;
        }

        /// <summary>
        /// Hides both notes first, so any type not named below ends with neither visible. For
        /// example, PhsTtx shows only PhsImpNote, CcsTtx or WqmTtx show only CcsImpNote, and EsmTtx
        /// keeps both hidden.
        /// </summary>
        public void SetDefaults(ExerciseType exerciseType)
        {
            CcsImpNote.Visibility = Visibility.Hidden;
            PhsImpNote.Visibility = Visibility.Hidden;
            if (exerciseType == ExerciseType.EsmTtx)
            {
                CcsImpNote.Visibility = Visibility.Hidden;
                PhsImpNote.Visibility = Visibility.Hidden;
            }
            else if (exerciseType == ExerciseType.PhsTtx)
            {
                CcsImpNote.Visibility = Visibility.Hidden;
                PhsImpNote.Visibility = Visibility.Visible;
            }
            else if (exerciseType == ExerciseType.CcsTtx || exerciseType == ExerciseType.WqmTtx)
            {
                CcsImpNote.Visibility = Visibility.Visible;
                PhsImpNote.Visibility = Visibility.Hidden;
            }
            
        }

        public void Dispose()
        {
            DataContext = null;
        }
    }
}

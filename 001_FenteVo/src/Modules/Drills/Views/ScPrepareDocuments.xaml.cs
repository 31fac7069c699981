/*
 * User control for preparing documents, bound to a ScPrepareDocumentsHelper that receives this
 * view, the given document helper and the drill model, which is also kept in a field. Dispose only
 * clears the binding.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;


namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for ScPrepareDocuments.xaml
    /// </summary>
    public partial class ScPrepareDocuments : UserControl, IScPrepareDocuments
    {
        private ScPrepareDocumentsHelper helper;
        private ScDrillModel model;

        public ScPrepareDocuments(IScPrepareDocumentsDocumentHelper docHelper,ScDrillModel model)
        {
            InitializeComponent();
            this.model = model;
            this.helper = new ScPrepareDocumentsHelper(this,docHelper,model);
            this.DataContext = helper;
        }

        public void Dispose()
        {
            this.DataContext = null;
        }
       
    }
}

using System.Windows.Controls;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Form for a custom SC or lab activity (Model.Activity), shown in place of the activities step.
    /// </summary>
    public partial class ScAddActivity : UserControl, IScAddActivity
    {
        private ScAddActivityHelper helper;

        public ScAddActivity(ScTtxModel model)
        {
            InitializeComponent();
            helper = new ScAddActivityHelper(this, model);
            DataContext = helper;
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}

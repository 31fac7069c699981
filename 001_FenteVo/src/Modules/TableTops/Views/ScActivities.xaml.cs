using System.Windows.Controls;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// SC steps "Identify SC Activities" and "Identify Lab Activities" (isLab): the activity
    /// checklist and the description of the activity chosen.
    /// </summary>
    public partial class ScActivities : UserControl, IScActivities
    {
        private ScActivitiesHelper helper;

        public ScActivities(ScTtxModel model, IScTtxService service, bool isLab)
        {
            InitializeComponent();
            helper = new ScActivitiesHelper(this, model, service, isLab);
            DataContext = helper;
        }

        public void ShowDescription(string description)
        {
            Description.Text = description;
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}

using System.Windows.Controls;
using FenteVo.Modules.Utility.Helpers;
using FenteVo.Modules.Utility.Models;

namespace FenteVo.Modules.Utility.Views
{
    /// <summary>
    /// The utility profile editor: pick, create, edit and save a utility, then go on to its
    /// response plans.
    /// </summary>
    public partial class UtilityProfiles : UserControl, IUtilityProfiles
    {
        private UtilityProfilesHelper helper;

        public UtilityProfiles()
        {
            InitializeComponent();
            helper = new UtilityProfilesHelper(this, new UtilityProfilesModel());
            DataContext = helper;
        }

        public UtilityProfiles(UtilityProfilesModel model, int selectedUtilityId)
        {
            InitializeComponent();
            helper = new UtilityProfilesHelper(this, model, selectedUtilityId);
            DataContext = helper;
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}

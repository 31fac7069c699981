using System.Windows.Controls;

namespace ElroNix.Modules.TrainingModules.Views.Overview
{
    /// <summary>
    /// A training course page, created by name by TrainingModuleHomeHelper.
    /// </summary>
    public partial class Overview1 : UserControl
    {
        public Overview1()
        {
            InitializeComponent();
        }
    }
}

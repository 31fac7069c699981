using System.Windows.Controls;

namespace ElroNix.Modules.TrainingModules.Views.Module3
{
    /// <summary>
    /// A training course page, created by name by TrainingModuleHomeHelper.
    /// </summary>
    public partial class Module3Page1 : UserControl
    {
        public Module3Page1()
        {
            InitializeComponent();
        }
    }
}

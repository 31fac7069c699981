using System.Windows.Controls;

namespace ElroNix.Modules.TrainingModules.Views.Module4
{
    /// <summary>
    /// A training course page, created by name by TrainingModuleHomeHelper.
    /// </summary>
    public partial class Module4Page1 : UserControl
    {
        public Module4Page1()
        {
            InitializeComponent();
        }
    }
}

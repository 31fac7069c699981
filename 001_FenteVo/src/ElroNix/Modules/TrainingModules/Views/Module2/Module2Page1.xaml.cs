using System.Windows.Controls;

namespace ElroNix.Modules.TrainingModules.Views.Module2
{
    /// <summary>
    /// A training course page, created by name by TrainingModuleHomeHelper.
    /// </summary>
    public partial class Module2Page1 : UserControl
    {
        public Module2Page1()
        {
            InitializeComponent();
        }
    }
}

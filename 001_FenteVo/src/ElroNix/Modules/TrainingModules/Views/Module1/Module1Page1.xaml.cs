using System.Windows.Controls;

namespace ElroNix.Modules.TrainingModules.Views.Module1
{
    /// <summary>
    /// A training course page, created by name by TrainingModuleHomeHelper.
    /// </summary>
    public partial class Module1Page1 : UserControl
    {
        public Module1Page1()
        {
            InitializeComponent();
        }
    }
}

/*
 * User control for setting a drill's date and time; its DataContext is a SetDateTimeHelper built
 * from this view and the drill model.
 */
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for SetDateTime.xaml
    /// </summary>
    public partial class SetDateTime : UserControl,ISetDateTime
    {
        private SetDateTimeHelper helper;
        public SetDateTime(DrillModel model)
        {
            InitializeComponent();
            this.helper = new SetDateTimeHelper(this,model);
            this.DataContext = helper;
        }

        public void Dispose()
        {
            
        }
    }
}

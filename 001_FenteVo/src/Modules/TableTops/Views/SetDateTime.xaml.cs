using System.Windows.Controls;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Step "Set TTX Date and Time": the date, start and end time of the tabletop exercise.
    /// </summary>
    public partial class SetDateTime : UserControl, ISetDateTime
    {
        private SetDateTimeHelper helper;

        public SetDateTime(TtxModel model)
        {
            InitializeComponent();
            helper = new SetDateTimeHelper(this, model);
            DataContext = helper;
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}

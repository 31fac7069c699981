/*
 * View for setting date and time, bound to a helper built over this view and the model.
 */
using FenteVo.Modules.FunctionalFullScale.Helpers;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    public partial class SetDateTime : ISetDateTime
    {
        private readonly SetDateTimeHelper helper;
        public SetDateTime(FfsModel model)
        {
            InitializeComponent();
            helper = new SetDateTimeHelper(this, model);
            DataContext = helper;
        }
        /// <summary>
        /// Dispose does nothing here; the DataContext keeps pointing at the helper.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

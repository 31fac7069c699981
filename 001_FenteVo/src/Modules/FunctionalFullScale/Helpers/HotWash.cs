using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Source.UI;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    /// <summary>
    /// Helper class for <see cref="HotWash"/> 
    /// </summary>
    internal class HotWashHelper : BaseViewHelper<IHotWash, FfsModel>
    {
        #region constructor

        /// <summary>
        /// Creates a new instance of <see cref="HotWashHelper"/>
        /// </summary>
        /// <param name="view">View instance</param>
        /// <param name="model">Model instance</param>
        public HotWashHelper(IHotWash view, FfsModel model) : base(view, model) { }

        #endregion
    }
}

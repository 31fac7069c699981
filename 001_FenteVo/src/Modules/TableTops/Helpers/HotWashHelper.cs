/*
 * Connects the hot-wash view to the shared TtxModel through BaseViewHelper, adding no state,
 * commands or behavior of its own.
 */
#region

using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.UI;

#endregion

namespace FenteVo.Modules.TableTops.Helpers
{
	internal class HotWashHelper : BaseViewHelper<IHotWash, TtxModel>
	{
		#region Constructors

		public HotWashHelper(IHotWash view, TtxModel model)
			: base(view, model)
		{
		}

		#endregion Constructors
	}
}

/*
 * Exercise view whose constructors set the title, create a TldWorkshopHelper bound as the
 * DataContext, and optionally pass a workshop id and step; Dispose releases the helper and unbinds
 * it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using FenteVo.Modules.SeminarWorkshops.Helpers;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.SeminarWorkshops.Views
{
	public class TldWorkshop : Exercise, ITldWorkshop
	{
		private TldWorkshopHelper helper;
		
		public TldWorkshop()
		{
			SetTitle("TLD Workshop Development and Documentation");
			helper = new TldWorkshopHelper(this);
			DataContext = helper;
		}

		/// <summary>
		/// swId and step go unchanged to the helper; the parameterless constructor builds the
		/// helper without them.
		/// </summary>
		public TldWorkshop(int swId, int step)
		{
			SetTitle("TLD Workshop Development and Documentation");
			helper = new TldWorkshopHelper(this, swId, step);
			DataContext = helper;
		}

		public override void Dispose()
		{
			helper.Dispose();
			DataContext = null;
		}
	}
}

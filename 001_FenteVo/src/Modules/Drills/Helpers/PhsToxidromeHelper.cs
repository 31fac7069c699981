/*
 * Backs the toxidrome step of a PHS drill view, exposing the selected toxidrome id, a
 * comma-separated text of its contaminant names, and a command that opens a reference table.
 * Setting SelectedId loads the toxidrome through a unit of work, rebuilds ContaminantClass from
 * its contaminants and copies the id into the model's PhsDrillDetail, which keeps the bound text
 * and the drill data in step. The constructor seeds the selection from that detail by running the
 * same setter.
 */
using System.Linq;
using System.Text;
using System.Windows.Input;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Helpers
{
	public class PhsToxidromeHelper :
		BaseViewHelper<IPhsToxidrome, PhsDrillModel>
	{
		private readonly IPhsDrillService service;
		private readonly PhsDrillModel model;

		public ICommand SelectToxidrome { get; set; }

		public ICommand Step3bAddInfoClicked { get; set; }

		private int selectId;
		/// <summary>
		/// Zero means no selection: it clears ContaminantClass and sets the detail's ToxidromeId to
		/// null without querying the database. Any other value is looked up. With contaminants
		/// named A, B and C, the text becomes "A, B, C", and with none it stays empty. When
		/// PhsDrillDetail is null, only the view state changes.
		/// </summary>
		public int SelectedId
		{
			get
			{
				return selectId;
			}
			set
			{
				selectId = value;
				// Cleared before the lookup, so text from the previous selection never remains and
				// the zero case ends with empty text.
				ContaminantClass = string.Empty;
				
				if (value != 0)
				{
					var sb = new StringBuilder();

					using (var uow = UnitOfWorkFactory.CreateUnitOfWork())
					{
						var toxidrome = uow.FindById<PritavikPhsToxidrome>(value);
						
						foreach (var contaminant in toxidrome.PritavikContaminants)
						{
							if (sb.Length > 0)
							{
								sb.Append(", ");
							}
							
							sb.Append(contaminant.Name);
						}

						ContaminantClass = sb.ToString();
						
						if (model.PhsDrillDetail != null)
						{
							model.PhsDrillDetail.ToxidromeId = toxidrome.Id;
						}
					}
				}
				else if (model.PhsDrillDetail != null)
				{
					model.PhsDrillDetail.ToxidromeId = null;
				}

				NotifyPropertyChanged("SelectedId");
			}
		}

		private string contaminantClass = string.Empty;
		public string ContaminantClass
		{
			get
			{
				return contaminantClass;
			}

			set
			{
				contaminantClass = value;
				NotifyPropertyChanged("ContaminantClass");
			}
		}

		public PhsToxidromeHelper(IPhsToxidrome view, PhsDrillModel model, IPhsDrillService service)
			: base(view, model)
		{
			this.service = service;
			this.model = model;

			ContaminantClass = string.Empty;

			Step3bAddInfoClicked = new ActionCommand(HandleStep3bAddInfoClicked);

			// A missing detail and a null ToxidromeId both yield 0. A stored id triggers a
			// database lookup during construction, which fills ContaminantClass.
			SelectedId = model.PhsDrillDetail == null ? 0 : model.PhsDrillDetail.ToxidromeId ?? 0;
		}

		private void HandleSelectToxidrome(object parameter)
		{
			
		}

		private void HandleStep3bAddInfoClicked(object parameter)
		{
			// Opens a fixed table from the Shared/Phs folder through a new DocumentHelper
			// instance. No drill data is written into it.
			var helper = new DocumentHelper();
			var path = helper.GetDocumentPath("Shared", "Phs", "PHS_ToxidromeTable.docx");

			helper.OpenDocument(path);
		}
	}
}

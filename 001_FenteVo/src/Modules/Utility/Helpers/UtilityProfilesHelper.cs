/*
 * Runs the utility profile screen: listing utilities, choosing one, creating, editing and saving
 * it, then moving on to response plans or home. Both constructors run Initialize, which builds a
 * unit of work and service, loads states and binds the commands, and then load the utility list.
 * The no-id constructor shows Back and restores the previously selected utility or a default one;
 * the id constructor hides Back and preselects that Id. Setting CurrentUtility also writes
 * Model.SelectedUtility and the static ApplicationModel.Utility, which keeps the three in step.
 * Each listed utility's PropertyChanged is wired so that checking it makes it current.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using FenteVo.Modules.Utility.Models;
using FenteVo.Modules.Utility.Services;
using FenteVo.Modules.Utility.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FenteVo.Source.Validators;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.Utility.Helpers
{
	class UtilityProfilesHelper : BaseViewHelper<IUtilityProfiles, UtilityProfilesModel>, IDisposable
	{
		private ModelUnitOfWork uow;
		private IUtilityService service;
		private PritavikUtility currentUtility;
		private PritavikUtility backupUtility;
		private bool showCancel;
		private bool showBack;

		public bool ShowBack
		{
			get { return this.showBack; }
			set
			{
				this.showBack = value;
				this.NotifyPropertyChanged("ShowBack");
			}
		}

		public bool ShowCancel
		{
			get { return this.showCancel; }
			set
			{
				this.showCancel = value;
				this.NotifyPropertyChanged("ShowCancel");
			}
		}

		/// <summary>
		/// A null value is replaced with a new blank utility, so Model.SelectedUtility and
		/// ApplicationModel.Utility are never set to null through this setter.
		/// </summary>
		public PritavikUtility CurrentUtility
		{
			get { return this.currentUtility; }
			set
			{
				this.currentUtility = value;
				if (this.currentUtility == null)
				{
					this.currentUtility = new PritavikUtility();
				}
				this.NotifyPropertyChanged("CurrentUtility");

				Model.SelectedUtility = this.currentUtility;
				ApplicationModel.Utility = this.currentUtility;
			}
		}

		public PritavikUtility BackupUtility
		{
			get { return this.backupUtility; }
			set
			{
				this.backupUtility = value;
				this.NotifyPropertyChanged("BackupUtility");
			}
		}


		public UtilityProfilesHelper(IUtilityProfiles view, UtilityProfilesModel model) : base(view, model)
		{
			this.Initialize();
			this.ShowBack = true;
			this.LoadDefaultModel();
		}

		public UtilityProfilesHelper(IUtilityProfiles view, UtilityProfilesModel model, int selectedUtilityId) : base(view, model)
		{
			this.Initialize();
			this.ShowBack = false;
			this.LoadModel(selectedUtilityId);
		}

		private void Initialize()
		{
			this.uow = UnitOfWorkFactory.CreateUnitOfWork();
			this.service = new UtilityService(this.uow);
			// This runs before the lists are loaded, so when ApplicationModel.Utility is null the
			// model gets a blank utility until LoadModel selects one.
			this.CurrentUtility = ApplicationModel.Utility;

			this.Save = new ActionCommand(HandleSave);
			this.Create = new ActionCommand(HandleCreate);
			this.Home = new ActionCommand(HandleHome);
			this.Next = new ActionCommand(HandleNext);
			this.Cancel = new ActionCommand(HandleCancel);
			this.Back = new ActionCommand(HandleBack);

			// populate the states
			Model.States = service.GetStates();

			this.ShowCancel = false;
		}

		private void LoadDefaultModel()
		{
			if (ApplicationModel.Utility != null && ApplicationModel.Utility.Id > 0)
			{
				this.LoadModel(ApplicationModel.Utility.Id);
				return;
			}

			// populate the default utility, selected through LoadModel so every listed utility gets
			// the selection handler
			service.PopulateDefaultUtility(Model);
			this.LoadModel(Model.SelectedUtility.Id);
		}

		/// <summary>
		/// IsChecked is set before the handler is attached, so the initial selection does not fire
		/// Utiltiy_PropertyChanged. CurrentUtility is instead assigned directly for the utility
		/// whose Id matches.
		/// </summary>
		private void LoadModel(int selectedUtilityId)
		{
			Model.Utilities = service.GetUtilities();
			foreach (var uti in Model.Utilities)
			{
				uti.IsChecked = false;

				if (uti.Id == selectedUtilityId)
				{
					uti.IsChecked = true;
					ApplicationModel.Utility = uti;
					this.CurrentUtility = uti;
				}

				uti.PropertyChanged += new PropertyChangedEventHandler(Utiltiy_PropertyChanged);
			}
		}

		/// <summary>
		/// This fires on every property change of a listed utility, but only a utility that is now
		/// checked becomes current. Unchecking a utility, as HandleCreate does, changes nothing.
		/// </summary>
		void Utiltiy_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (((PritavikUtility)sender).IsChecked)
				this.CurrentUtility = (PritavikUtility)sender;
		}

		private void UtilitySelectionChanged(object param)
		{
			var util = (PritavikUtility)param;
			Model.SelectedUtility = util;
			ApplicationModel.Utility = util;
		}

		private void HandleSave(object param)
		{
			// An empty email becomes null before validation runs, so the validator and the
			// database receive null rather than "".
			if (Model.SelectedUtility.Email != null && Model.SelectedUtility.Email.Length == 0)
				Model.SelectedUtility.Email = null;

			// Dashes and underscores are stripped from the input. Example: "555-123-4567" becomes
			// "5551234567", and "555-12_-____" becomes "55512".
			var phoneNumber = Model.SelectedUtility.Phone != null ? Model.SelectedUtility.Phone.Replace("-", "").Replace("_", "") : null;
			var faxNumber = Model.SelectedUtility.Fax != null ? Model.SelectedUtility.Fax.Replace("-", "").Replace("_", "") : null;

			Model.SelectedUtility.Phone = phoneNumber;
			Model.SelectedUtility.Fax = faxNumber;

			Model.ClearErrors();
			Model.Validate<PritavikUtility, UtilityValidator>(Model.SelectedUtility);
			if (!Model.HasErrors)
			{
				// A positive Id means an existing record. The tracked entity from Find gets each
				// edited field copied onto it and is then committed with SubmitChanges.
				if (Model.SelectedUtility.Id > 0)
				{
					var utilityToUpdate = service.Find<PritavikUtility, int>(Model.SelectedUtility.Id);

					utilityToUpdate.UtilityPointOfContact = Model.SelectedUtility.UtilityPointOfContact;
					utilityToUpdate.PwsId = Model.SelectedUtility.PwsId;
					utilityToUpdate.UtilityName = Model.SelectedUtility.UtilityName;
					utilityToUpdate.UtilityTitle = Model.SelectedUtility.UtilityTitle;
					utilityToUpdate.Address1 = Model.SelectedUtility.Address1;
					utilityToUpdate.Address2 = Model.SelectedUtility.Address2;
					utilityToUpdate.StateId = Model.SelectedUtility.StateId;
					utilityToUpdate.City = Model.SelectedUtility.City;
					utilityToUpdate.Email = Model.SelectedUtility.Email;
					utilityToUpdate.Phone = Model.SelectedUtility.Phone;
					utilityToUpdate.Fax = Model.SelectedUtility.Fax;

					this.service.SubmitChanges();
					this.CurrentUtility = utilityToUpdate;
					MessageBox.Show("The utility was successfully updated to the database, please click 'Next' button to add your response plans.", "Information");
				}
				else
				{
					// A new utility is inserted only when its name is not already used. The
					// inserted record is then fetched again by Model.SelectedUtility.Id and made
					// current.
					var utilityExists = service.CheckUtilityExists(Model.SelectedUtility.UtilityName);
					if (utilityExists)
					{
						MessageBox.Show("Please enter a different utility name, a utility already exists with this name", "Information");
					}
					else
					{
						this.service.InsertUtility(Model.SelectedUtility);

						var newUtility = service.Find<PritavikUtility, int>(Model.SelectedUtility.Id);
						newUtility.IsChecked = true;
						this.CurrentUtility = newUtility;

						MessageBox.Show("The utility was successfully added to the database, please click 'Next' button to add your response plans.", "Information");
						this.ShowBack = false;
					}
				}

				// reload the utility to show the new insert
				var selectedUtility = this.CurrentUtility;
				Model.Utilities.Clear();
				var newUtilities = service.GetUtilities();
				foreach (var util in newUtilities)
				{
					util.IsChecked = false;
					Model.Utilities.Add(util);
					if (util.Id == selectedUtility.Id)
					{
						util.IsChecked = true;
						this.CurrentUtility = util;
					}

					util.PropertyChanged += new PropertyChangedEventHandler(Utiltiy_PropertyChanged);
				}

			}
			else
			{
				var errors = new ValidationErrors(Model);
				errors.DisplayPopup();
			}
		}

		private void HandleHome(object parameter)
		{
			// The Id check comes before the plan count check, so an unsaved utility gets the
			// "select utility" message even when both conditions fail.
			var responsePlan = service.GetUtilityResponsePlans(Model.SelectedUtility.Id);

			if (Model.SelectedUtility.Id <= 0)
			{
				MessageBox.Show("Please select utility before proceeding to home page", "Information");
				return;
			}
			else if (responsePlan.Count == 0)
			{
				MessageBox.Show("Please add response plans to the selected utility before proceeding to the home page.", "Information");
				return;
			}

			ApplicationModel.Utility = Model.SelectedUtility;

			var ev = new Event("ReplaceMainContent");
			ev.Attributes["Content"] = new Modules.Home.Views.NewHome();

			EventDispatcher.DispatchEvent(ev);
		}

		private void HandleBack(object param)
		{
			var ev = new Event("BackToInstruction");
			EventDispatcher.DispatchEvent(ev);
		}

		private void HandleCancel(object param)
		{
			// BackupUtility is only set by HandleCreate, which is also the only handler that turns
			// ShowCancel on.
			this.BackupUtility.IsChecked = true;
			Model.SelectedUtility = this.BackupUtility;
			this.ShowCancel = false;

			ApplicationModel.Utility = Model.SelectedUtility;
		}

		private void HandleCreate(object param)
		{
			// The current selection is kept so Cancel can restore it, and a blank checked utility
			// takes its place. The listed utilities are unchecked afterwards, and the handler
			// ignores unchecks, so the blank stays selected.
			this.BackupUtility = Model.SelectedUtility;
			this.ShowCancel = true;

			Model.SelectedUtility = new PritavikUtility { IsChecked = true };
			ApplicationModel.Utility = Model.SelectedUtility;

			foreach (var util in Model.Utilities)
			{
				if (util.IsChecked)
				{
					util.IsChecked = false;
				}
			}
		}

        private void HandleNext(object parameter)
        {
            // A utility with no positive Id has not been saved, so the response plan screen cannot
            // be opened for it.
            if (Model.SelectedUtility.Id <= 0)
            {
                MessageBox.Show("You must save the utility first and then select one before moving on to the next screen.");
                return;
            }

            ApplicationModel.Utility = Model.SelectedUtility;

            var ev = new Event("ReplaceMainContent");
            // The same model instance is passed on, so ResponsePlanHelper reads
            // Model.SelectedUtility from it.
            ev.Attributes["Content"] = new ResponsePlan(Model);
            EventDispatcher.DispatchEvent(ev);
        }




		public ICommand UtilitySelection { get; set; }
		public ICommand Save { get; set; }
		public ICommand Create { get; set; }
		public ICommand Home { get; set; }
		public ICommand Next { get; set; }
		public ICommand Cancel { get; set; }
		public ICommand Back { get; set; }

		public override void Dispose()
		{
			if (this.uow != null)
			{
				this.uow.Dispose();
				this.uow = null;
			}
			base.Dispose();
		}
	}
}

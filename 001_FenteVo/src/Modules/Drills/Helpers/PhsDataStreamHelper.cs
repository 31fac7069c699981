/*
 * Shows the event detection systems for a PHS drill as checkable items, and keeps the model's
 * selection, each item's enabled state and the matching toxidromes in step with the user's ticks.
 * The constructor builds the item list from the model and marks the items already on the drill as
 * checked. It then runs ReSetEds and UpdateToxidromes once. Each tick passes through
 * item_PropertyChanged, which updates SelectedEventDetectionSystems, works out again which items
 * are enabled, and undoes an invalid combination; for a valid one it refreshes the toxidromes and
 * resets the chosen toxidrome and the alerts. Systems added elsewhere arrive through a dispatched
 * event and join both lists, and Dispose stops listening for that event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using System.Collections.ObjectModel;
using Mindscape.LightSpeed.Linq;
using System.Text;

namespace FenteVo.Modules.Drills.Helpers
{
    public partial class PhsDataStreamHelper : BaseViewHelper<IPhsDataStreams, PhsDrillModel>
    {
        public ICommand Step3aAddInfoClicked { get; set; }

        public ICommand AddNewEventDetectionSystem { get; set; }

        /// <summary>
        /// This is kept from the constructor, but UpdateToxidromes opens its own unit of work and
        /// its own service instead of using it.
        /// </summary>
        private IPhsDrillService service;

        /// <summary>
        /// This is true only while item_PropertyChanged flips a tick back; the nested change event
        /// that the flip raises must skip validation and the reset steps.
        /// </summary>
        private bool isReverting;

        /// <summary>
        /// This is the list bound to the UI. Its items are copies of the
        /// Model.EventDetectionSystems entries, except those added by
        /// HandleNewEventDetectionSystemAdded, which are the same instance in both lists.
        /// </summary>
        private ObservableCollection<PritavikPhsEventDetectionSystem> phsEventDetectionSystems;
        public ObservableCollection<PritavikPhsEventDetectionSystem> PhsEventDetectionSystems
        {
            get
            {
                return phsEventDetectionSystems;
            }
            set
            {
                phsEventDetectionSystems = value;
                NotifyPropertyChanged("PhsEventDetectionSystems");
            }
        }

        public PhsDataStreamHelper(IPhsDataStreams view, PhsDrillModel model, IPhsDrillService service)
            : base(view, model)
        {
            this.service = service;

            Step3aAddInfoClicked = new ActionCommand(HandleStep3aAddInfoClicked);
            
            AddNewEventDetectionSystem = new ActionCommand(HandleAddNewEventDetectionSystem);

            // Build the list of independent UI elements based on the database.
            PhsEventDetectionSystems = GetEventDetectionSystems();
            // ReSetEds and UpdateToxidromes read SelectedEventDetectionSystems, which
            // GetEventDetectionSystems has just filled with the checked items, so they must run
            // after it.
            ReSetEds();
            UpdateToxidromes();            
            
            // Listen for an event notification that the user has added an Event Detection System.
            EventDispatcher.AddEventHandler("DrillCustomEventDetectionSystemAdded", HandleNewEventDetectionSystemAdded);
        }
       

        /// <summary>
        /// Copies every model system into a new item and checks the item when the drill already
        /// holds a system with the same Id; checked items are also added to
        /// SelectedEventDetectionSystems.
        /// </summary>
        private ObservableCollection<PritavikPhsEventDetectionSystem> GetEventDetectionSystems()
        {
            ObservableCollection<PritavikPhsEventDetectionSystem> response = new ObservableCollection<PritavikPhsEventDetectionSystem>();
            PritavikPhsEventDetectionSystem item;
            foreach (PritavikPhsEventDetectionSystem phsEds in Model.EventDetectionSystems)
            {                
                PritavikPhsEventDetectionSystem eds = Model.Drill.PritavikPhsEventDetectionSystems.FirstOrDefault(x => x.Id == phsEds.Id);
                item = new PritavikPhsEventDetectionSystem ();
                item .Id = phsEds.Id;
                item.Abbreviation = phsEds.Abbreviation;
                item.EventDetectionSystem = phsEds.EventDetectionSystem;
                item.IsUserDefined = phsEds.IsUserDefined;
                item.IsChecked = (eds != null);

                // The handler is attached after IsChecked is set, so building the list does not
                // run the selection logic.
                item.PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);

                if (item.IsChecked)
                    Model.SelectedEventDetectionSystems.Add(item);

                response.Add(item);
            }

            return response;
        }

        /// <summary>
        /// Sets Enabled on every item from the current selection.
        /// </summary>
        private void ReSetEds()
        {
            // With nothing selected, or with any user-defined system selected, every item is
            // enabled and no combination list is consulted.
            if (Model.SelectedEventDetectionSystems.Count == 0 || Model.SelectedEventDetectionSystems.FirstOrDefault(x => x.IsUserDefined) != null)
            {
                foreach (PritavikPhsEventDetectionSystem item in PhsEventDetectionSystems)
                {
                    item.Enabled = true;
                }
                return;
            }

          
            // CanEnableList gives Ids as strings. An item is enabled if it is user-defined, if the
            // list is empty, or if its Id is in the list; for example, the list {"3","5"} enables
            // items 3 and 5 and every user-defined item.
            List<string> canEnabled = EventDetectionSystemHelper.CanEnableList(Model.SelectedEventDetectionSystems);
            foreach (PritavikPhsEventDetectionSystem item in PhsEventDetectionSystems)
            {
                item.Enabled = item.IsUserDefined || canEnabled.Count==0 || canEnabled.Contains(item.Id.ToString());
            }
        }

        /// <summary>
        /// Opens the shared contaminant table document, which the invalid-combination message
        /// points the user to.
        /// </summary>
        private void HandleStep3aAddInfoClicked(object parameter)
        {
            DocumentHelper helper = new DocumentHelper();
            string filePath = helper.GetDocumentPath("Shared", "Phs", "PHS_AddInfo_ContaminantTable.docx");
            helper.OpenDocument(filePath);
        }

        /// <summary>
        /// Only raises DrillAddEventDetectionSystem; the new system comes back through
        /// HandleNewEventDetectionSystemAdded.
        /// </summary>
        private void HandleAddNewEventDetectionSystem(object parameter)
        {
            EventDispatcher.DispatchEvent(new Event("DrillAddEventDetectionSystem"));
        }
          

        /// <summary>
        /// Reacts only to IsChecked changes on an item; other property changes are ignored.
        /// </summary>
        private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsChecked")
            {
                PritavikPhsEventDetectionSystem item = (PritavikPhsEventDetectionSystem)sender;
                if (item.IsChecked)
                {
                    // The Contains check stops a system from being listed twice if the same item
                    // reports itself checked again.
                    if (!Model.SelectedEventDetectionSystems.Contains(item))
                    {
                        Model.SelectedEventDetectionSystems.Add(item);
                    }
                }
                else
                    Model.SelectedEventDetectionSystems.Remove(item);

                // This runs before the isReverting check, so the nested call raised by a revert
                // still restores the selection list and the enabled states.
                ReSetEds();

                if (isReverting)
                    return;

                // A combination is tested only when at least one system is selected, so clearing
                // the last tick is always accepted.
                if (Model.SelectedEventDetectionSystems.Count > 0 && !EventDetectionSystemHelper.IsValidEventDetectionSystemCombination(Model.SelectedEventDetectionSystems))
                {
                    isReverting = true;
                    try
                    {
                        // Setting IsChecked raises this handler again. That nested call adds or
                        // removes the item and calls ReSetEds, then stops at the isReverting
                        // check.
                        item.IsChecked = !item.IsChecked;
                    }
                    finally
                    {
                        // The flag is reset in finally, so an exception during the flip cannot
                        // leave later ticks skipping validation.
                        isReverting = false;
                    }
                    MessageBox.Show("The selected combination of event detection systems is not valid. Please click on the Additional Information button to see a list of the valid combinations.");
                    return;
                }

                // After a valid change the toxidrome list is rebuilt, any chosen toxidrome is
                // cleared, the alerts are emptied, and the alert numbering starts again at 1.
                UpdateToxidromes();

                if (Model.PhsDrillDetail != null)
                    if (Model.PhsDrillDetail.ToxidromeId.HasValue)
                        Model.PhsDrillDetail.ToxidromeId = null;

                Model.PhsDrillAlerts.Clear();
                // AlertTime is the current time of day on 1 Jan 1900.
                Model.PhsAlert = new PritavikPhsDrillAlert
                {
                    NextNumber = 1,
                    AlertTime = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second)
                };
              
            }
        }

        /// <summary>
        /// Builds an Id array and a comma-separated abbreviation string from the selection, then
        /// reloads the toxidromes; for example, abbreviations "A" and "B" give "A, B".
        /// </summary>
        private void UpdateToxidromes()
        {
            // Get the efds.
            StringBuilder eds = new StringBuilder();
            int[] efds = new int[Model.SelectedEventDetectionSystems.Count];

            int i = 0;
            foreach (PritavikPhsEventDetectionSystem item in Model.SelectedEventDetectionSystems)
            {
                efds[i] = item.Id;
                if (i > 0)
                    eds.Append(", ");
                eds.Append(item.Abbreviation);
                i++;
            }
            Model.SelectedToxidromeAbbreviations = eds.ToString();


            using (ModelUnitOfWork u = UnitOfWorkFactory.CreateUnitOfWork())
            {
                // Get the toxidromes.
      
                PhsDrillService p = new PhsDrillService(u);
                ObservableCollection<PritavikPhsToxidrome> toxidromes;
                // If any user-defined system is selected, all toxidromes are loaded. Otherwise
                // only those for the selected Ids are loaded, and with nothing selected that is an
                // empty array.
                if (EventDetectionSystemHelper.IsUserDefinedEventDetectionSystemSelected(Model.SelectedEventDetectionSystems))
                    toxidromes = p.GetToxidromes();
                else
                    toxidromes = p.GetToxidromes(efds);
                // Update the Model toxidromes.

                if (Model.SelectedToxidromes == null)
                    Model.SelectedToxidromes = new ObservableCollection<PritavikPhsToxidrome>();
                else
                    Model.SelectedToxidromes.Clear();

                // The existing collection is cleared and refilled rather than replaced, so
                // whatever holds that instance sees the new items.
                foreach (PritavikPhsToxidrome toxidrome in toxidromes)
                    Model.SelectedToxidromes.Add(toxidrome);
               
            }
           
       }



        /// <summary>
        /// The raised event must carry the new system under "NewEds". That same instance is wired
        /// to item_PropertyChanged and added to both the model list and the UI list.
        /// </summary>
        private void HandleNewEventDetectionSystemAdded(Event e)
        {
            PritavikPhsEventDetectionSystem newEds = (PritavikPhsEventDetectionSystem)e.Attributes["NewEds"];


            newEds.PropertyChanged += new PropertyChangedEventHandler(item_PropertyChanged);

            // Add the new event dection system to the list used for the UI.
            Model.EventDetectionSystems.Add(newEds);
            PhsEventDetectionSystems.Add(newEds);
        }

        /// <summary>
        /// Removes the dispatcher listener that the constructor registered.
        /// </summary>
        public override void Dispose()
        {
            // Stop listening for new event detection systems.
            EventDispatcher.RemoveEventHandler("DrillCustomEventDetectionSystemAdded", HandleNewEventDetectionSystemAdded);
            base.Dispose();
        }


    }
}

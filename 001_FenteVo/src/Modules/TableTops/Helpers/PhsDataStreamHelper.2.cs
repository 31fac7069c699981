/*
 * Builds the list of event detection systems shown in a PHS tabletop step, keeps
 * Model.SelectedEventDetectionSystems matched to each item's IsChecked, and reloads the toxidromes
 * whenever that selection changes. The constructor creates the commands and builds the list, which
 * also fills the selection from the stored links. It then runs ReSetEds and UpdateToxidromes so
 * that enabling and toxidromes match that selection. Every checkbox change goes through
 * m_PropertyChanged, which undoes invalid combinations and otherwise clears the PHS details before
 * reloading toxidromes. Custom systems arrive through a dispatcher event that Dispose
 * unsubscribes.
 */
using System;
using System.Windows;
using System.Windows.Input;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Documents;

using FenteVo.Source.Utilities;
using FenteVo.Source.Events;
using System.Linq;
namespace FenteVo.Modules.TableTops.Helpers
{
    public class PhsDataStreamHelper : BaseViewHelper<IPhsDataStreams, PhsTtxModel>
    {

        
        private IPhsTtxService service;
        private ObservableCollection<PritavikPhsTtxEventDetectionSystem> phsEventDetectionSystems;
        /// <summary>
        /// True only while m_PropertyChanged is undoing an invalid check, so the re-entrant call
        /// skips validation and the message.
        /// </summary>
        private bool isReverting;

        
        #region Properties

        
        public ICommand Step3aAddInfoClicked { get; set; }
        public ICommand AddNewEventDetectionSystem { get; set; }

        public ObservableCollection<PritavikPhsTtxEventDetectionSystem> PhsEventDetectionSystems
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
        #endregion

        public PhsDataStreamHelper(IPhsDataStreams view, PhsTtxModel model, IPhsTtxService service)
            : base(view, model)
        {
          
            this.service = service;
            Step3aAddInfoClicked = new ActionCommand(HandleStep3aAddInfoClicked);
            AddNewEventDetectionSystem=new ActionCommand(HandleAddNewEventDetectionSystem);
            // Must run before ReSetEds and UpdateToxidromes, because building the list is what
            // fills Model.SelectedEventDetectionSystems, and both of those methods read that
            // selection.
            PhsEventDetectionSystems = GetEventDetectionSystems();
            ReSetEds(); // Remove the Eds
            UpdateToxidromes(); // Also update the toxidromes
            EventDispatcher.AddEventHandler("TtxCustomEventDetectionSystemAdded", HandleNewEventDetectionSystemAdded);
        }

        /// <summary>
        /// Wraps each item of Model.EventDetectionSystems in a new object whose IsChecked is true
        /// when Model.Ttx holds a link row with the same Id. Checked items are also added to the
        /// model's selection.
        /// </summary>
        private ObservableCollection<PritavikPhsTtxEventDetectionSystem> GetEventDetectionSystems()
        {
            var bindingList = new ObservableCollection<PritavikPhsTtxEventDetectionSystem>();

            foreach (var item in Model.EventDetectionSystems) //All The Eds
            {
                PritavikPhsTtxEventDetectionSystem eds = new PritavikPhsTtxEventDetectionSystem()
                {
                    Id = item.Id,
                    Abbreviation = item.Abbreviation,
                    EventDetectionSystem = item.EventDetectionSystem,
                    IsUserDefined = item.IsUserDefined,
                    IsChecked=((object)Model.Ttx.PritavikTtxPhsEventDetectionSystems.FirstOrDefault(x=>x.PhsTtxEventDetectionSystemId==item.Id) != null),
                };
                // Attached after the initializer has set IsChecked, so building the list does not
                // trigger validation or a toxidrome reload.
                eds.PropertyChanged += m_PropertyChanged;


                if (eds.IsChecked)
                {
                    Model.SelectedEventDetectionSystems.Add(eds);
                }

                bindingList.Add(eds);
                
            }
            return bindingList;
        }

        /// <summary>
        /// First checks if is there are any selected Eds and Def custom Eds
        /// </summary>
        private void ReSetEds()
        {
            if (Model.SelectedEventDetectionSystems.Count != 0)
            {
                // If any selected system is user-defined, every item is enabled and the helper's
                // enable list is not consulted.
                if ((object)Model.SelectedEventDetectionSystems.FirstOrDefault(x => x.IsUserDefined) != null)
                {
                    foreach (PritavikPhsTtxEventDetectionSystem eds in PhsEventDetectionSystems)
                    {
                        eds.Enabled = true;
                    }
                    return;
                }
            }


                List<string> canEnableList = EventDetectionSystemHelper.CanEnableList(Model.SelectedEventDetectionSystems);
                foreach (PritavikPhsTtxEventDetectionSystem phsTtxEventDetectionSystem in PhsEventDetectionSystems)
                {
                    // Otherwise an item is enabled if it is user-defined, if the helper returns no
                    // ids, or if its Id as text is in the list. For example, with the list
                    // {"2","5"}, Id 5 is enabled and Id 3 is disabled unless it is user-defined.
                    phsTtxEventDetectionSystem.Enabled = phsTtxEventDetectionSystem.IsUserDefined || canEnableList.Count == 0 || canEnableList.Contains(phsTtxEventDetectionSystem.Id.ToString());
                }
            
        }

        private void HandleImpNoteClicked(object parameter)
        {
            IPopup note = new PhsNote();
            note.DisplayPopup();
        }


        private void HandleStep3aAddInfoClicked(object parameter)
        {
            DocumentHelper dochelper = new DocumentHelper();
            // Opens the contaminant table document that the invalid-combination message directs
            // the user to.
            string documentPath = dochelper.GetDocumentPath("Shared", "Phs", "PHS_AddInfo_ContaminantTable.docx");
            dochelper.OpenDocument(documentPath);
        }

        //Dispatches the AddEventDetectionSystem event. This is handled in the ViewController
        private void HandleAddNewEventDetectionSystem(object parameter)
        {
            EventDispatcher.DispatchEvent(new Event("TtxAddEventDetectionSystem"));
        }
        #region Events
        private void m_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PritavikPhsTtxEventDetectionSystem item = (PritavikPhsTtxEventDetectionSystem)sender;
            if (e.PropertyName == "IsChecked")
            {
                if (item.IsChecked)
                {
                    // This guard keeps an item from being added twice when IsChecked is set true
                    // again.
                    if (!Model.SelectedEventDetectionSystems.Contains(item))
                    {
                        Model.SelectedEventDetectionSystems.Add(item);
                    }
                }
                else
                {
                    Model.SelectedEventDetectionSystems.Remove(item);
                }

                // Runs before the isReverting check, so enabling is recomputed both for a change
                // and for its undo.
                ReSetEds(); // Remove the Eds

                if (isReverting)
                {
                    return;
                }

                // An empty selection is always accepted. Only a non-empty one is checked against
                // the helper.
                if (Model.SelectedEventDetectionSystems.Count > 0 && !EventDetectionSystemHelper.IsValidEventDetectionSystemCombination(Model.SelectedEventDetectionSystems))
                {
                    // Flipping the check back undoes the change. The handler re-enters, restores the
                    // selection and Eds, and returns early because isReverting is set.
                    isReverting = true;
                    // Example: checking A gives an invalid set. Setting IsChecked back to false
                    // re-enters this handler, which removes A, reruns ReSetEds and returns. This
                    // outer call then shows the message and returns without touching details or
                    // toxidromes.
                    item.IsChecked = !item.IsChecked;
                    isReverting = false;
                    MessageBox.Show("The selected combination of event detection systems is not valid. Please click on the Additional Information button to see a list of the valid combinations.");
                    return;
                }

                // An accepted change discards the PHS details held in both the model and
                // Model.PhsTtx before the toxidromes are reloaded.
                Model.PhsDetails.Clear();
                Model.PhsTtx.PritavikTtxPhsDetails.Clear();
                
                UpdateToxidromes(); //Also update the toxidromes
            }
        }
        #endregion

        //Gets toxidromes from the database
        private void UpdateToxidromes()
        {
            // Copies the selected Ids in selection order. For example, selected Ids 4 then 7 give
            // [4, 7].
            int[] selectedEventDetectionSystems = new int[Model.SelectedEventDetectionSystems.Count];
            int count = 0;
            foreach (PritavikPhsTtxEventDetectionSystem item in Model.SelectedEventDetectionSystems)
            {
                selectedEventDetectionSystems[count] = item.Id;
                count++;
            }

            using (ModelUnitOfWork unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                // Uses a new unit of work and a local service rather than the injected service
                // field. Both end with the using block.
                PhsTtxService service = new PhsTtxService(unitOfWork);
                ObservableCollection<PritavikPhsToxidrome> phsToxidromes = new ObservableCollection<PritavikPhsToxidrome>();
              
                // Any user-defined selection loads the full toxidrome list. Otherwise the list is
                // filtered by the selected Ids, including an empty array when nothing is selected.
                if (EventDetectionSystemHelper.IsUserDefinedEventDetectionSystemSelected(Model.SelectedEventDetectionSystems))
                {
                    phsToxidromes = service.GetToxidromes();
                }
                else
                {
                    phsToxidromes = service.GetToxidromes(selectedEventDetectionSystems);
                }

                // An existing collection is cleared and refilled in place, keeping the same
                // instance. A new one is created only when it is null.
                if (Model.SelectedToxidromes == null)
                {
                    Model.SelectedToxidromes = new ObservableCollection<PritavikPhsToxidrome>();
                }
                else
                {
                    Model.SelectedToxidromes.Clear();
                }

                foreach (PritavikPhsToxidrome phsToxidrome in phsToxidromes)
                {
                    Model.SelectedToxidromes.Add(phsToxidrome);
                }
            }
        }

        #region Event handlers

        private void HandleNewEventDetectionSystemAdded(Event e)
        {
            // Expects the event's "NewTtxEds" attribute to hold the new item. Subscribing it first
            // means later checks on it go through the same validation.
            PritavikPhsTtxEventDetectionSystem pritavikPhsTtxEventDetectionSystem = (PritavikPhsTtxEventDetectionSystem)e.Attributes["NewTtxEds"];
            pritavikPhsTtxEventDetectionSystem.PropertyChanged += m_PropertyChanged;

            // The item is added to both the model's master list and the displayed list. ReSetEds
            // is not rerun here.
            Model.EventDetectionSystems.Add(pritavikPhsTtxEventDetectionSystem);
            PhsEventDetectionSystems.Add(pritavikPhsTtxEventDetectionSystem);
        }
        #endregion

        public override void Dispose()
        {
            // Removes the dispatcher subscription made in the constructor, so a disposed helper no
            // longer receives newly added systems.
            EventDispatcher.RemoveEventHandler("TtxCustomEventDetectionSystemAdded", HandleNewEventDetectionSystemAdded);
            base.Dispose();
        }

  
    }
}

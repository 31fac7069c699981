/*
 * Drives the main window. On construction it prepares the app data folders, the database copy and
 * the log file, then picks the first page from what the database reports about first access,
 * stored utilities and response plans. Menu commands either open PDFs or popups, or swap the main
 * content; some swap it by dispatching a "ReplaceMainContent" event that this helper receives in
 * HandleEvent. The current utility lives in the shared ApplicationModel, which the response-plan
 * checks read through its Id. The event handlers registered in the constructor are removed again
 * in Dispose.
 */
namespace FenteVo
{
    using System;
    using FenteVo.Modules.Shared.Views;
    using FenteVo.Source.Events;
    using FenteVo.Source.Models;
    using System.Windows.Controls;
    using System.IO;
    using System.Windows;
    using FenteVo.Modules.Home.Service;
    using FenteVo.Source.UI;
    using FenteVo.Modules.Utility.Services;
    using FenteVo.Source.Utilities;
    using System.Windows.Input;

    class MainWindowHelper : BaseViewHelper<IMainWindow, BaseViewModel>, IDisposable
    {
        #region Fields

        /// <summary>
        /// The view is kept in this field; the inherited View property stays at its default,
        /// because the constructor calls the parameterless base constructor.
        /// </summary>
        private IMainWindow view;
        /// <summary>
        /// Set from ApplicationModel.Utility at the end of LoadDefaultPage so bindings can show the
        /// loaded utility.
        /// </summary>
        private PritavikUtility selectedUtility;

        private bool hasUtility;

        #endregion

        #region Constructors

        public bool HasUtility
        {
            get
            {
                return hasUtility;
            }
            set
            {
                // A change notification is raised only when the value really changes, so assigning
                // the same value again does not refresh bindings.
                if (hasUtility != value)
                {
                    hasUtility = value;
                    this.NotifyPropertyChanged("HasUtility");
                }
            }
        }

        public PritavikUtility SelectedUtility
        {
            get
            {
                return selectedUtility;
            }
            set
            {
                // Same rule as HasUtility, using the type's != comparison.
                if (this.selectedUtility != value)
                {
                    this.selectedUtility = value;
                    NotifyPropertyChanged("SelectedUtility");
                }
            }
        }

        /// <summary>
        /// Commands and event handlers are wired first. The startup steps then run in order, and
        /// LoadDefaultPage comes last, so the data directory, the copied database file, the folders
        /// and the logger are ready before it opens units of work.
        /// </summary>
        public MainWindowHelper(IMainWindow view)
        {
            this.view = view;
            this.Disclaimer = new ActionCommand(ShowDisclaimer);
            this.Overview = new ActionCommand(ShowOverview);
            this.Links = new ActionCommand(ShowLinks);
            this.AcronymGlossary = new ActionCommand(ShowAcronymGlossary);
            this.TrainingOverview = new ActionCommand(ShowTrainingOverview);
            this.Module1 = new ActionCommand(TrainingModuleOne);
            this.Module2 = new ActionCommand(TrainingModuleTwo);
            this.Module3 = new ActionCommand(TrainingModuleThree);
            this.Module4 = new ActionCommand(TrainingModuleFour);
            this.UtilityProfile = new ActionCommand(HandleUtilityProfile);
            this.Training = new ActionCommand(HandleTraining);

            // All four names go to the single HandleEvent method, which branches on the event
            // name.
            EventDispatcher.AddEventHandler("ReplaceMainContent", HandleEvent);
            EventDispatcher.AddEventHandler("ShowBusyCursor", HandleEvent);
            EventDispatcher.AddEventHandler("HideBusyCursor", HandleEvent);
            EventDispatcher.AddEventHandler("BackToInstruction", HandleEvent);

            FunctionLibrary.InitializeDataDirectory();

            FunctionLibrary.CopyFileToAppDataFolderIfNotExists(FunctionLibrary.GetDatabaseSourceLocation(), "");
            CreateDocumentFolder();
            CreateModulesFolder();
            InitializeLogger();
            LoadDefaultPage();
        }

        private void CreateDocumentFolder()
        {
            // The path is stored in ApplicationModel so other code can reach it, and the folder is
            // created only when missing.
            ApplicationModel.DocumentDynamicFolder = FunctionLibrary.GetAppDataFolder("Documents");

            if (!Directory.Exists(ApplicationModel.DocumentDynamicFolder))
            {
                Directory.CreateDirectory(ApplicationModel.DocumentDynamicFolder);
            }
        }

        private void CreateModulesFolder()
        {
            string strExeFilePath = System.IO.Path.GetDirectoryName(System.Windows.Application.ResourceAssembly.Location);
            // This is a relative path, so the folder is created against the process's current
            // working directory, not the app data folder.
            ApplicationModel.DocumentTempFolder = "Modules";
            if (!Directory.Exists(ApplicationModel.DocumentTempFolder))
            {
                Directory.CreateDirectory(ApplicationModel.DocumentTempFolder);
            }
        }

        private void InitializeLogger()
        {
            string strExeFilePath = System.IO.Path.GetDirectoryName(System.Windows.Application.ResourceAssembly.Location);
            string logFolder = FunctionLibrary.GetAppDataFolder("Log");
            if (!Directory.Exists(logFolder))
            {
                Directory.CreateDirectory(logFolder);
            }

            // The log path is built from the folder, the platform separator and the file name; a
            // Log folder of C:\Data\Log gives C:\Data\Log\log.txt.
            FileLogger.Instance.Initialize(string.Format("{0}{1}{2}", logFolder, Path.DirectorySeparatorChar, "log.txt"));
        }

        private void LoadDefaultPage()
        {
            this.IsUserFirstTimeAccess();

            FenteVo.Source.Models.ApplicationModel.FromExercise = false;
            //Determine the first time loading
            if (!this.IsUserFirstTimeAccess())
            {
                // When IsUserFirstTimeAccess returns false, the disclaimer is shown and no utility
                // is loaded here, so SelectedUtility below takes whatever ApplicationModel.Utility
                // already holds.
                view.ReplaceMainContent(new Modules.Home.Views.Disclaimer());
            }
            else
            {
                //Check If Defaults Utility Exists
                int count = GetUtilityCount();
                // With no stored utilities, the user lands on the profile page to create one.
                if (count == 0)
                {
                    view.ReplaceMainContent(new Modules.Utility.Views.UtilityProfiles());
                }
                else
                {
                    // The default utility must be placed in ApplicationModel before
                    // CheckResponsePlans, which reads its Id.
                    ApplicationModel.Utility = this.GetDefaultUtility();

                    if (CheckResponsePlans())
                    {
                        view.ReplaceMainContent(new Modules.Home.Views.NewHome());
                    }
                    else
                    {
                        // A utility that has no response plans opens its own profile, passed by
                        // Id, instead of the home page.
                        view.ReplaceMainContent(new Modules.Utility.Views.UtilityProfiles(new Modules.Utility.Models.UtilityProfilesModel(), FenteVo.Source.Models.ApplicationModel.Utility.Id));
                    }
                }

            }
            SelectedUtility = ApplicationModel.Utility;
            // This is false both when no utility is loaded and when the loaded one has an Id of 0.
            HasUtility = ApplicationModel.Utility != null && ApplicationModel.Utility.Id != 0;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Disclaimer and Overview open only when the current utility has response plans; otherwise
        /// CanGoAdditonScreen shows its message and nothing changes. Both pages are created with
        /// true, unlike the startup disclaimer.
        /// </summary>
        public void ShowDisclaimer(object parameter)
        {
            if (CanGoAdditonScreen())
            {
                view.ReplaceAndDisposeMainContent(new Modules.Home.Views.Disclaimer(true));
            }
        }
        public void ShowOverview(object parameter)
        {
            if (CanGoAdditonScreen())
            {
                view.ReplaceAndDisposeMainContent(new Modules.Home.Views.Overview(true));
            }
        }
        /// <summary>
        /// This is the silent response-plan check used at startup. It requires
        /// ApplicationModel.Utility to be set, since its Id is read before the query.
        /// </summary>
        private bool CheckResponsePlans()
        {
            bool canGo = true;

            using (ModelUnitOfWork unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                UtilityService serv = new UtilityService(unitOfWork);

                var selectedPlans = serv.GetUtilityResponsePlans(ApplicationModel.Utility.Id);

                if ((selectedPlans.Count == 0))
                {
                    canGo = false;
                }
            }

            return canGo;
        }

        /// <summary>
        /// It runs the same query as CheckResponsePlans but tells the user with a message box when
        /// the list is empty. Each call opens and disposes its own unit of work.
        /// </summary>
        private bool CanGoAdditonScreen()
        {
            bool canGo = true;

            using (ModelUnitOfWork unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                UtilityService serv = new UtilityService(unitOfWork);

                var selectedPlans = serv.GetUtilityResponsePlans(ApplicationModel.Utility.Id);

                if ((selectedPlans.Count == 0))
                {
                    System.Windows.MessageBox.Show("Please add response plans to the selected utility before proceeding to the page.", "Information");
                    canGo = false;
                }
            }

            return canGo;
        }

        private void ShowLinks(object parameter)
        {
            // Links opens as a popup through IPopup rather than replacing the main content.
            IPopup dialog = new Modules.Home.Views.Links();
            dialog.DisplayPopup();
        }

        private void ShowAcronymGlossary(object parameter)
        {
            // Each document command resolves a file name under the "Shared" document group and
            // opens it as a PDF; the four training module commands below differ only in the file
            // name.
            DocumentHelper helper = new DocumentHelper();
            string path = helper.GetDocumentPath("Shared", "NORRELIX_EDT_Acromyms_and_Glossary_of_Terms.pdf");
            helper.OpenPdf(path);
        }

        private void ShowTrainingOverview(object parameter)
        {
            DocumentHelper helper = new DocumentHelper();
            string path = helper.GetDocumentPath("Shared", "Water_Quality_NORRELIX_EDT_Users_Guide.pdf");
            helper.OpenPdf(path);
        }

        #region Event Handlers

        private void HandleUtilityProfile(object parameter)
        {
            // The swap is routed through the dispatcher rather than the view, so HandleEvent, and
            // any other subscriber to this name, receives the new content.
            FenteVo.Source.Models.ApplicationModel.FromExercise = false;
            Event evt = new Event("ReplaceMainContent");
            evt.Attributes["Content"] = new Modules.Utility.Views.UtilityProfiles();
            EventDispatcher.DispatchEvent(evt);
        }

        private void HandleTraining(object parameter)
        {
            // This takes the same dispatcher path as HandleUtilityProfile, without resetting
            // FromExercise.
            Event evt = new Event("ReplaceMainContent");
            evt.Attributes["Content"] = new Modules.Home.Views.TrainingModuleHome();
            EventDispatcher.DispatchEvent(evt);
        }

        private void TrainingModuleOne(object parameter)
        {
            DocumentHelper helper = new DocumentHelper();
            string path = helper.GetDocumentPath("Shared", "NORRELIX_Training_Module_1.pdf");
            helper.OpenPdf(path);
        }

        private void TrainingModuleTwo(object parameter)
        {
            DocumentHelper helper = new DocumentHelper();
            string path = helper.GetDocumentPath("Shared", "NORRELIX_Training_Module_2.pdf");
            helper.OpenPdf(path);
        }

        private void TrainingModuleThree(object parameter)
        {
            DocumentHelper helper = new DocumentHelper();
            string path = helper.GetDocumentPath("Shared", "NORRELIX_Training_Module_3.pdf");
            helper.OpenPdf(path);
        }

        private void TrainingModuleFour(object parameter)
        {
            DocumentHelper helper = new DocumentHelper();
            string path = helper.GetDocumentPath("Shared", "NORRELIX_Training_Module_4.pdf");
            helper.OpenPdf(path);
        }

        private void HandleEvent(Event e)
        {
            // The "Content" attribute is cast to Control, so anything else stored there throws an
            // InvalidCastException.
            if (e.Name == "ReplaceMainContent")
            {
                view.ReplaceAndDisposeMainContent((Control)e.Attributes["Content"]);
            }
            else if (e.Name == "ShowBusyCursor")
            {
                view.ShowBusyCursor();
            }
            else if (e.Name == "HideBusyCursor")
            {
                view.HideBusyCursor();
            }
            else if (e.Name == "ApplicationSHutdown")
            {
                view.ShutdownApplication();
            }

            // This test stands outside the chain above; because an event has one name, at most one
            // branch runs for any event.
            if (e.Name == "BackToInstruction")
            {
                view.ReplaceAndDisposeMainContent(new Modules.Home.Views.TrainingModuleHome());
            }
        }

        #endregion

        #endregion

        #region Functions
        /// <summary>
        /// Each query helper opens a unit of work, asks ApplicationService, and returns; the using
        /// block disposes the unit even when returning from inside it.
        /// </summary>
        public bool IsUserFirstTimeAccess()
        {
            using (var context = UnitOfWorkFactory.CreateUnitOfWork())
            {
                ApplicationService appServ = new ApplicationService(context);
                return appServ.IsUserFirstTimeAccess();
            }
        }

        public int GetUtilityCount()
        {
            using (var context = UnitOfWorkFactory.CreateUnitOfWork())
            {
                ApplicationService appServ = new ApplicationService(context);
                return appServ.GetUtilityCount();
            }
        }

        public PritavikUtility GetDefaultUtility()
        {
            using (var context = UnitOfWorkFactory.CreateUnitOfWork())
            {
                ApplicationService appServ = new ApplicationService(context);
                return appServ.GetDefaultUtility();
            }
        }

        /// <summary>
        /// The flag is passed straight to ApplicationService inside its own unit of work.
        /// </summary>
        public void UpdateUserAccess(bool isUserLoggedIn)
        {
            using (var context = UnitOfWorkFactory.CreateUnitOfWork())
            {
                ApplicationService appServ = new ApplicationService(context);
                appServ.UpdateUserAccess(isUserLoggedIn);
            }
        }

        #endregion

        #region Public Members
        /// <summary>
        /// Each command is assigned once in the constructor and wraps one of the handler methods
        /// above.
        /// </summary>
        public ICommand Disclaimer { get; set; }
        public ICommand Overview { get; set; }
        public ICommand Links { get; set; }

        public ICommand AcronymGlossary { get; set; }
        public ICommand TrainingOverview { get; set; }
        public ICommand Module1 { get; set; }
        public ICommand Module2 { get; set; }
        public ICommand Module3 { get; set; }
        public ICommand Module4 { get; set; }
        public ICommand UtilityProfile { get; set; }
        public ICommand Training { get; set; }

        /// <summary>
        /// The value is read straight from ApplicationModel, and this class raises no change
        /// notification for it, so bindings are not told when it changes.
        /// </summary>
        public bool IsUtilitySelected
        {
            get
            {
                return ApplicationModel.IsUtilitySelected;
            }
        }
        #endregion

        #region Disposers
        /// <summary>
        /// This mirrors the four registrations in the constructor, so HandleEvent is no longer
        /// called for these events after disposal.
        /// </summary>
        public void Dispose()
        {
            EventDispatcher.RemoveEventHandler("ReplaceMainContent", HandleEvent);
            EventDispatcher.RemoveEventHandler("ShowBusyCursor", HandleEvent);
            EventDispatcher.RemoveEventHandler("HideBusyCursor", HandleEvent);
            EventDispatcher.RemoveEventHandler("BackToInstruction", HandleEvent);
        }
        #endregion
    }
}

/*
 * Drives page-by-page navigation through a training course made of an overview group and four
 * module groups. The current page is held in Model.LastSelectedItem as a "Group.Page" id. Next and
 * Back rewrite that id using each group's list, whose Keys are 1-based positions, and GoToNext
 * turns the id into a new view instance by reflection and publishes it through Screen. The
 * availability flags control which navigation buttons are enabled. Leaving for the home or utility
 * screen first saves the current id through the service, so a later visit can resume there.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using FenteVo.Modules.Home.Views;
using FenteVo.Modules.Utility.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

using ElroNix.Modules.Home.Models;
using ElroNix.Modules.TrainingModules.Services;
using ElroNix.Modules.TrainingModules.Views;
using System.Runtime.CompilerServices;

namespace ElroNix.Modules.Home.Helpers
{
    public partial class TrainingModuleHomeHelper : BaseViewHelper<ITrainingModuleHome, TrainingModuleModel>
    {
        private ITrainingModuleHome view;
        private Assembly currentAssembly;
        private ModelUnitOfWork uow;
        /// <summary>
        /// Built on uow in the constructor; supplies the last viewed page id, the
        /// PritavikApplication row and SubmitChanges.
        /// </summary>
        private ITrainingModuleService service;

        public ICommand ManageUtility { get; set; }
        public ICommand Home { get; set; }
        public ICommand Next { get; set; }
        public ICommand Back { get; set; }
        /// <summary>
        /// Bound to HandleOverivew, so its parameter must be a Tuple&lt;int, string, string&gt;.
        /// </summary>
        public ICommand OverviewSelected { get; set; }
        public ICommand Module1Selected { get; set; }
        public ICommand Module2Selected { get; set; }
        public ICommand Module3Selected { get; set; }
        public ICommand Module4Selected { get; set; }

        private UserControl screen;
        /// <summary>
        /// Page currently shown; every navigation assigns a fresh instance, and the change
        /// notification lets the bound view swap its content.
        /// </summary>
        public UserControl Screen
        {
            get { return screen; }
            set
            {
                screen = value;
                NotifyPropertyChanged("Screen");
            }
        }

        private bool isUtilityAvailable;
        public bool IsUtilityAvailable
        {
            get { return isUtilityAvailable; }
            set
            {
                isUtilityAvailable = value;
                NotifyPropertyChanged("IsUtilityAvailable");
            }
        }

        private bool isHomeAvailable;
        public bool IsHomeAvailable
        {
            get { return isHomeAvailable; }
            set
            {
                isHomeAvailable = value;
                NotifyPropertyChanged("IsHomeAvailable");
                // Home and utility buttons are exclusive: setting IsHomeAvailable always sets
                // IsUtilityAvailable to the opposite value.
                IsUtilityAvailable = !value;
            }
        }

        private bool isBackAvailable;
        public bool IsBackAvailable
        {
            get { return isBackAvailable; }
            set
            {
                isBackAvailable = value;
                NotifyPropertyChanged("IsBackAvailable");
            }
        }

        private bool isNextAvailable;
        public bool IsNextAvailable
        {
            get { return isNextAvailable; }
            set
            {
                isNextAvailable = value;
                NotifyPropertyChanged("IsNextAvailable");
            }
        }

        public TrainingModuleHomeHelper(ITrainingModuleHome view, TrainingModuleModel model)
            : base(view, model)
        {
            this.view = view;
            // Views are found by name in this assembly, so every page must be a UserControl under
            // ElroNix.Modules.TrainingModules.Views here.
            currentAssembly = Assembly.GetExecutingAssembly();
            uow = UnitOfWorkFactory.CreateUnitOfWork();
            service = new TrainingModuleService(uow);

            this.Home = new ActionCommand(HandleHome);
            Next = new ActionCommand(HandleNext);
            Back = new ActionCommand(HandleBack);
            ManageUtility = new ActionCommand(HandleManageUtility);

            Model.LastSelectedItem = service.GetLastViewModule();
            OverviewSelected = new ActionCommand(HandleOverivew);
            IsNextAvailable = true;
            // Home is offered only when a utility with a nonzero Id is loaded, and through the
            // setter this also hides the utility button.
            IsHomeAvailable = ApplicationModel.Utility != null && ApplicationModel.Utility.Id != 0;

            // A null or empty id from the service means there is no page to resume, so the course
            // starts at its first page.
            if (string.IsNullOrEmpty(Model.LastSelectedItem))
            {
                // HandleOverivew reads only Item3, the full page id; Item1 and Item2 are not used
                // there.
                HandleOverivew(new Tuple<int, string, string>(1, "Overview", "Overview.Overview1"));
                IsBackAvailable = false;
            }
            else
            {
                // The id names a class such as Overview.Overview1 under the views namespace; an id
                // with no matching type makes GetType return null and CreateInstance throw.
                Type type = currentAssembly.GetType("ElroNix.Modules.TrainingModules.Views." + Model.LastSelectedItem);
                Screen = (UserControl)Activator.CreateInstance(type);
                // Back is disabled only on the very first page of the course.
                IsBackAvailable = Model.LastSelectedItem != "Overview.Overview1";
            }
        }

        #region Passing Events

        /// <summary>
        /// Jumps straight to a page picked from the overview. The parameter must be a Tuple&lt;int,
        /// string, string&gt; carrying the full "Group.Page" id in Item3; any other value leaves
        /// paramModel null, and reading Item3 then throws.
        /// </summary>
        private void HandleOverivew(object parameter)
        {
            var paramModel = parameter as Tuple<int, string, string>;
            Model.LastSelectedItem = paramModel.Item3;
            IsNextAvailable = true;
            IsBackAvailable = Model.LastSelectedItem != "Overview.Overview1";
            GoToNext();
        }

        #endregion

        #region Handle Navigations

        private void HandleManageUtility(object parameter)
        {
            // The current page is written to the PritavikApplication row with key 1 before the content
            // is replaced. That way it is restored on the next visit.
            var application = service.Find<PritavikApplication, int>(1);
            application.SelectedTrainingItem = Model.LastSelectedItem;
            service.SubmitChanges();
            var @event = new Event("ReplaceMainContent");
            @event.Attributes["Content"] = new UtilityProfiles();
            EventDispatcher.DispatchEvent(@event);
        }

        /// <summary>
        /// Saves the current page the same way HandleManageUtility does, then swaps the main
        /// content for the home view through the ReplaceMainContent event.
        /// </summary>
        private void HandleHome(object parameter)
        {
            var application = service.Find<PritavikApplication, int>(1);
            application.SelectedTrainingItem = Model.LastSelectedItem;
            service.SubmitChanges();
            var @event = new Event("ReplaceMainContent");
            @event.Attributes["Content"] = new NewHome();
            EventDispatcher.DispatchEvent(@event);
        }

        #endregion

        #region Handle Next/Back

        /// <summary>
        /// Advances one page. Keys run 1..Count in course order, so a page whose Key equals Count
        /// is last in its group and Next moves to Key 1 of the following group; otherwise it looks
        /// up Key + 1 in the same group. Example: on "Module2.X" with X at Key 3 of a three-item
        /// Module2List, the id becomes "Module3." plus the value at Key 1 of Module3List.
        /// </summary>
        private void HandleNext(object parameter)
        {
            // modules[0] is the group and modules[1] the page class name; for an id without a dot,
            // reading modules[1] throws.
            string[] modules = Model.LastSelectedItem.Split('.');
            IsBackAvailable = true;
            // A group name matching no case leaves the id unchanged, so GoToNext just rebuilds the
            // current page.
            switch (modules[0])
            {
                case "Overview":
                    if (Model.OverviewList.FirstOrDefault(x => x.Value == modules[1]).Key == Model.OverviewList.Count)
                    {
                        Model.LastSelectedItem = "Module1." + Model.Module1List.FirstOrDefault(x => x.Key == 1).Value;
                    }
                    else
                    {
                        Model.LastSelectedItem = "Overview." + Model.OverviewList.FirstOrDefault(x => x.Key == Model.OverviewList.FirstOrDefault(s => s.Value == modules[1]).Key + 1).Value;
                    }
                    break;
                case "Module1":
                    if (Model.Module1List.FirstOrDefault(x => x.Value == modules[1]).Key == Model.Module1List.Count)
                    {
                        Model.LastSelectedItem = "Module2." + Model.Module2List.FirstOrDefault(x => x.Key == 1).Value;
                    }
                    else
                    {
                        Model.LastSelectedItem = "Module1." + Model.Module1List.FirstOrDefault(x => x.Key == Model.Module1List.FirstOrDefault(s => s.Value == modules[1]).Key + 1).Value;
                    }
                    break;
                case "Module2":
                    if (Model.Module2List.FirstOrDefault(x => x.Value == modules[1]).Key == Model.Module2List.Count)
                    {
                        Model.LastSelectedItem = "Module3." + Model.Module3List.FirstOrDefault(x => x.Key == 1).Value;
                    }
                    else
                    {
                        Model.LastSelectedItem = "Module2." + Model.Module2List.FirstOrDefault(x => x.Key == Model.Module2List.FirstOrDefault(s => s.Value == modules[1]).Key + 1).Value;
                    }
                    break;
                case "Module3":
                    if (Model.Module3List.FirstOrDefault(x => x.Value == modules[1]).Key == Model.Module3List.Count)
                    {
                        Model.LastSelectedItem = "Module4." + Model.Module4List.FirstOrDefault(x => x.Key == 1).Value;
                    }
                    else
                    {
                        Model.LastSelectedItem = "Module3." + Model.Module3List.FirstOrDefault(x => x.Key == Model.Module3List.FirstOrDefault(s => s.Value == modules[1]).Key + 1).Value;
                    }
                    break;
                case "Module4":
                    var lastModel = Model.Module4List.FirstOrDefault(x => x.Value == modules[1]);
                    // On the last Module4 page the id stays the same and only Next is disabled,
                    // and GoToNext re-creates that same page. Arriving on that page from the one
                    // before leaves Next enabled until it is pressed there once more.
                    if (lastModel.Key < Model.Module4List.Count)
                    {
                        Model.LastSelectedItem = "Module4." + Model.Module4List.FirstOrDefault(x => x.Key == Model.Module4List.FirstOrDefault(s => s.Value == modules[1]).Key + 1).Value;
                    }
                    else
                    {
                        IsNextAvailable = false;
                    }
                    break;
            }

            GoToNext();
        }

        /// <summary>
        /// Mirrors HandleNext: it steps to Key - 1 within a group, and from Key 1 to the last entry
        /// of the previous group. That entry comes from LastOrDefault, which follows enumeration
        /// order, so each list must be stored in Key order for this step to land on the group's
        /// final page.
        /// </summary>
        private void HandleBack(object parameter)
        {
            string[] modules = Model.LastSelectedItem.Split('.');
            // Any step back leaves a page ahead, so Next is enabled again, including after the
            // last Module4 page disabled it.
            IsNextAvailable = true;
            switch (modules[0])
            {
                case "Overview":
                    // On Overview1 the id is left as it is; the check below then disables Back and
                    // the same page is rebuilt.
                    if (Model.OverviewList.FirstOrDefault(x => x.Value == modules[1]).Key > 1)
                    {
                        Model.LastSelectedItem = "Overview." + Model.OverviewList.FirstOrDefault(x => x.Key == Model.OverviewList.FirstOrDefault(s => s.Value == modules[1]).Key - 1).Value;
                    }
                    if (Model.LastSelectedItem == "Overview.Overview1") IsBackAvailable = false;
                    break;
                case "Module1":
                    if (Model.Module1List.FirstOrDefault(x => x.Value == modules[1]).Key == 1)
                    {
                        Model.LastSelectedItem = "Overview." + Model.OverviewList.LastOrDefault().Value;
                    }
                    else
                    {
                        Model.LastSelectedItem = "Module1." + Model.Module1List.FirstOrDefault(x => x.Key == Model.Module1List.FirstOrDefault(s => s.Value == modules[1]).Key - 1).Value;
                    }
                    break;
                case "Module2":
                    if (Model.Module2List.FirstOrDefault(x => x.Value == modules[1]).Key == 1)
                    {
                        Model.LastSelectedItem = "Module1." + Model.Module1List.LastOrDefault().Value;
                    }
                    else
                    {
                        Model.LastSelectedItem = "Module2." + Model.Module2List.FirstOrDefault(x => x.Key == Model.Module2List.FirstOrDefault(s => s.Value == modules[1]).Key - 1).Value;
                    }
                    break;
                case "Module3":
                    if (Model.Module3List.FirstOrDefault(x => x.Value == modules[1]).Key == 1)
                    {
                        Model.LastSelectedItem = "Module2." + Model.Module2List.LastOrDefault().Value;
                    }
                    else
                    {
                        Model.LastSelectedItem = "Module3." + Model.Module3List.FirstOrDefault(x => x.Key == Model.Module3List.FirstOrDefault(s => s.Value == modules[1]).Key - 1).Value;
                    }
                    break;
                case "Module4":
                    var lastModule = Model.Module4List.FirstOrDefault(x => x.Value == modules[1]);
                    if (lastModule.Key == 1)
                    {
                        Model.LastSelectedItem = "Module3." + Model.Module3List.LastOrDefault().Value;
                    }
                    else
                    {
                        Model.LastSelectedItem = "Module4." + Model.Module4List.FirstOrDefault(x => x.Key == Model.Module4List.FirstOrDefault(s => s.Value == modules[1]).Key - 1).Value;
                    }
                    break;
            }

            GoToNext();
        }

        /// <summary>
        /// Used alike by Next, Back and the overview jump: it resolves the current id to a view
        /// type in this assembly and assigns a new instance of it to Screen.
        /// </summary>
        private void GoToNext()
        {
            Type type = currentAssembly.GetType("ElroNix.Modules.TrainingModules.Views." + Model.LastSelectedItem);
            Screen = (UserControl)Activator.CreateInstance(type);
        }

        #endregion
    }
}

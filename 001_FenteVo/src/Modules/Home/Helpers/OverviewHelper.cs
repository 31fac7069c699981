/*
 * Drives the Overview screen: it opens its own unit of work, wraps it in an ApplicationService,
 * and exposes commands that the view binds to. Home and Next swap the main content by dispatching
 * a ReplaceMainContent event that carries a freshly built view. Agree and Disagree toggle the
 * view's Next button and store the choice through the service. The unit of work stays open until
 * Dispose is called, so the owning view has to dispose this helper.
 */
using System;
using System.Windows.Input;
using FenteVo.Modules.Home.Service;
using FenteVo.Modules.Home.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Home.Helpers
{
    public class OverviewHelper : IDisposable
    {
        public OverviewHelper(IOverview view)
        {
            this.view = view;
            // The service below keeps this same unit of work, so its calls rely on it not yet
            // being disposed.
            uow = UnitOfWorkFactory.CreateUnitOfWork();
            service = new ApplicationService(uow);

            Home = new ActionCommand(HandleHome);
            Next = new ActionCommand(HandleNext);
            Agree = new ActionCommand(HandleAgree);
            Disagree = new ActionCommand(HandleDisagree);
        }

        void HandleHome(object parameter)
        {
            Event newEvent = new Event("ReplaceMainContent");
            newEvent.Attributes["Content"] = new NewHome();
            EventDispatcher.DispatchEvent(newEvent);
        }

        void HandleNext(object parameter)
        {
            Event newEvent = new Event("ReplaceMainContent");
            newEvent.Attributes["Content"] = new IntroductionNote();
            EventDispatcher.DispatchEvent(newEvent);
        }

        void HandleAgree(object parameter)
        {
            // The button state changes before the flag is saved, so Next is already enabled even
            // if saving throws.
            view.EnableNext(true);
            UpdateUserAccess(true);
        }

        void HandleDisagree(object parameter)
        {
            view.EnableNext(false);
            UpdateUserAccess(false);
        }

        public void UpdateUserAccess(bool isUserLoggedIn)
        {
            service.UpdateUserAccess(isUserLoggedIn);
        }

        public ICommand Home { get; set; }

        public ICommand Next { get; set; }

        public ICommand Agree { get; set; }

        public ICommand Disagree { get; set; }

        public ICommand IntroductionNote { get; set; }

        public void Dispose()
        {
            // The null check and reset make repeated Dispose calls harmless.
            if (uow != null)
            {
                uow.Dispose();
                uow = null;
            }
        }

        private ModelUnitOfWork uow;
        private IOverview view;
        private IApplicationService service;
    }
}

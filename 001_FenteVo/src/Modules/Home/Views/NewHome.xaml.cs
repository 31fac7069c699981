/*
 * Creates the home helper with a new HomeModel and makes it the DataContext. It then enables each
 * saved-exercise list only when the model holds entries of that kind. The per-type home buttons
 * each build a new page and dispatch it in a ReplaceMainContent event under "Content". The code
 * that handles that event does the actual swap. Dispose releases the helper and clears the
 * DataContext.
 */
using System;
using System.Windows.Controls;
using FenteVo.Modules.Home.Helpers;
using FenteVo.Modules.Home.Models;
using FenteVo.Source.Events;

namespace FenteVo.Modules.Home.Views
{
    /// <summary>
    /// The home screen: the current utility's saved exercises by category, and the buttons that
    /// start new ones.
    /// </summary>
    public partial class NewHome : UserControl, IHome, IDisposable
    {
        private HomeHelper helper;

        public NewHome()
        {
            InitializeComponent();

            // The view passes itself to the helper, together with a fresh model loaded for this
            // screen.
            helper = new HomeHelper(this, new HomeModel());
            DataContext = helper;

            EnableDisableDrills(helper.Model.Drills.Count > 0);
            EnableDisableSeminars(helper.Model.Seminars.Count > 0);
            EnableDisableWorkshops(helper.Model.Workshops.Count > 0);
            EnableDisableTableTops(helper.Model.TableTops.Count > 0);
            // The two FFS lists share one flag and are enabled when either collection has entries.
            // For example, no Ffss and two FfsScales give 0 + 2 > 0, which enables both lists.
            EnableDisableFullScaleFunctionals(helper.Model.Ffss.Count + helper.Model.FfsScales.Count > 0);
        }

        public void EnableDisableDrills(bool isEnabled)
        {
            DrillList.IsEnabled = isEnabled;
        }

        public void EnableDisableSeminars(bool isEnabled)
        {
            SeminarList.IsEnabled = isEnabled;
        }

        public void EnableDisableTableTops(bool isEnabled)
        {
            TableTopList.IsEnabled = isEnabled;
        }

        public void EnableDisableWorkshops(bool isEnabled)
        {
            WorkshopList.IsEnabled = isEnabled;
        }

        public void EnableDisableFullScaleFunctionals(bool isEnabled)
        {
            // Both full-scale lists change together because they are given one flag.
            FfsList.IsEnabled = isEnabled;
            FfsScaleList.IsEnabled = isEnabled;
        }

        /// <summary>
        /// The per-type home pages, whose tiles start an exercise of one type.
        /// </summary>
        private void DrillHome_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ShowPage(new Drills.Views.DrillHome());
        }

        private void TtxHome_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ShowPage(new TableTops.Views.TtxHome());
        }

        private void SeminarHome_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ShowPage(new SeminarWorkshops.Views.SeminarHome());
        }

        private void WorkshopHome_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ShowPage(new SeminarWorkshops.Views.WorkshopHome());
        }

        private static void ShowPage(Control page)
        {
            // The event name and the "Content" attribute key must match what the main window's
            // handler reads, or the page is never shown.
            Event e = new Event("ReplaceMainContent");
            e.Attributes["Content"] = page;
            EventDispatcher.DispatchEvent(e);
        }

        /// <summary>
        /// The helper holds a unit of work and the ExerciseNameAdded handler, both released here.
        /// </summary>
        public void Dispose()
        {
            helper.Dispose();
            // Clearing the DataContext after disposing the helper stops the bindings from reaching
            // the disposed helper.
            DataContext = null;
        }
    }
}

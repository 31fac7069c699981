/*
 * Holds the Home screen's state: one collection of exercise rows per category, the row picked in
 * each, and the selected utility and exercise kind.
 */
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using System.Collections.ObjectModel;

namespace FenteVo.Modules.Home.Models
{
    /// <summary>
    /// Workshops and Seminars share the PritavikSw type, and Ffss and FfsScales share PritavikFfs. These
    /// auto-properties raise no change notification on their own.
    /// </summary>
    public class HomeModel : BaseViewModel
    {
        public HomeModel() { }

        public PritavikUtility SelectedUtility { get; set; }

        /// <summary>
        /// If a new collection is assigned here, bindings keep showing the old instance. Adds and
        /// removes inside an existing instance still reach them through ObservableCollection.
        /// </summary>
        public ObservableCollection<PritavikDrill> Drills { get; set; }

        public ObservableCollection<PritavikSw> Workshops { get; set; }

        public ObservableCollection<PritavikSw> Seminars { get; set; }

        public ObservableCollection<PritavikFfs> Ffss { get; set; }

        public ObservableCollection<PritavikFfs> FfsScales { get; set; }

        public ObservableCollection<PritavikTtx> TableTops { get; set; }

        public PritavikDrill SelectedDrill { get; set; }

        public Exercise SelectedExercise { get; set; }

        public PritavikFfs SelectedFfsScale { get; set; }

        public PritavikFfs SelectedFfs { get; set; }

        public PritavikSw SelectedWorkshop { get; set; }

        public PritavikSw SelectedSeminar { get; set; }

        public PritavikTtx SelectedTableTop { get; set; }
    }
}

/*
 * Holds what a PHS drill screen binds to: the drill detail, its alert list and current alert, the
 * event detection systems and toxidromes on offer, and those chosen. Properties with a backing
 * field raise NotifyPropertyChanged under their own name when assigned, so a bound view follows
 * when a whole object or collection is swapped. The auto-properties raise nothing, so swapping
 * them after binding goes unseen. Adds and removes inside any ObservableCollection are still
 * reported by the collection itself.
 */
using System.Collections.ObjectModel;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Models
{
    public class PhsDrillModel : DrillModel
    {
        private ObservableCollection<PritavikPhsToxidrome> selectedToxidrome;
        private string selectedToxidromeAbbreviations;
        private PritavikPhsDrillAlert phsAlert;
        private PritavikPhsDrillDetail phsDrillDetail;
        /// <summary>
        /// Private auto-property that serves only as the backing store of PhsDrillAlerts; it raises
        /// no notification of its own.
        /// </summary>
        private ObservableCollection<PritavikPhsDrillAlert> phsDrillAlerts { get; set; }

        public PritavikPhsDrillDetail PhsDrillDetail
        {
            get
            {
                return phsDrillDetail;
            }
            set
            {
                phsDrillDetail = value;
                NotifyPropertyChanged("PhsDrillDetail");
            }
        }
        public ObservableCollection<PritavikPhsDrillAlert> PhsDrillAlerts
        {
            get
            {
                return phsDrillAlerts;
            }
            set
            {
                phsDrillAlerts = value;
                NotifyPropertyChanged("PhsDrillAlerts");
            }
        }
        public PritavikPhsDrillAlert PhsAlert
        {
            get
            {
                return phsAlert;
            }
            set
            {
                phsAlert = value;
                NotifyPropertyChanged("PhsAlert");
            }
        }
        public ObservableCollection<PritavikPhsEventDetectionSystem> EventDetectionSystems { get; set; }
        public ObservableCollection<PritavikPhsEventDetectionSystem> SelectedEventDetectionSystems { get; set; }
        public ObservableCollection<PritavikPhsToxidrome> Toxidromes { get; set; }
        public ObservableCollection<PritavikPhsToxidrome> SelectedToxidromes
        {
            get
            {
                return selectedToxidrome;
            }
            set
            {
                selectedToxidrome = value;
                NotifyPropertyChanged("SelectedToxidromes");
            }
        }
        /// <summary>
        /// Kept apart from SelectedToxidromes: changing the chosen toxidromes does not rebuild this
        /// text, so code that changes the selection must set both.
        /// </summary>
        public string SelectedToxidromeAbbreviations
        {
            get
            {
                return selectedToxidromeAbbreviations;
            }
            set
            {
                selectedToxidromeAbbreviations = value;
                NotifyPropertyChanged("SelectedToxidromeAbbreviations");
            }
        }
    }
}

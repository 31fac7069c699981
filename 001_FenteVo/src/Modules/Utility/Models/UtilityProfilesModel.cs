/*
 * Holds the data for the utility profile screen: the utilities, the selected utility, states and
 * the response plan lists. UtilityService fills and reads it. PopulateDefaultUtility sets
 * Utilities and SelectedUtility, PopulateResponsePlans fills SopResponsePlans and
 * CmpResponsePlans, and SaveResponsePlans turns their checked items into links for
 * SelectedUtility.Id.
 */
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using System.Collections.ObjectModel;

namespace FenteVo.Modules.Utility.Models
{
    public class UtilityProfilesModel : BaseViewModel
    {
        private PritavikUtility selectedUtility;
        private PritavikResponsePlan newResponsePlan;
        private ObservableCollection<PritavikUtility> utilities = new ObservableCollection<PritavikUtility>();

        public UtilityProfilesModel()
        {
            // SelectedUtility starts as an empty PritavikUtility rather than null, so code that
            // reads SelectedUtility.Id before a utility is chosen does not hit a null reference.
            SelectedUtility = new PritavikUtility();
        }
        public PritavikUtility SelectedUtility
        {
            get { return selectedUtility; }
            set
            {
                selectedUtility = value;
                NotifyPropertyChanged("SelectedUtility");
            }
        }
        public PritavikResponsePlan NewResponsePlan
        {
            get { return newResponsePlan; }
            set
            {
                newResponsePlan = value;
                NotifyPropertyChanged("NewResponsePlan");
            }
        }
        public ObservableCollection<PritavikUtility> Utilities
        {
            get { return utilities; }
            set
            {
                // Notification is raised only when a different collection instance is assigned.
                // Assigning the same instance again is silent, and adds or removes inside the
                // collection rely on ObservableCollection's own events.
                if (value != utilities)
                {
                    utilities = value;
                    NotifyPropertyChanged("Utilities");
                }
            }
        }
        /// <summary>
        /// These lists have no change notification on assignment. PopulateResponsePlans clears and
        /// refills existing SopResponsePlans and CmpResponsePlans instances when they are present,
        /// and assigns new ones only when they are null.
        /// </summary>
        public ObservableCollection<PritavikState> States { get; set; }
        public ObservableCollection<PritavikResponsePlan> SopResponsePlans { get; set; }
        public ObservableCollection<PritavikResponsePlan> CmpResponsePlans { get; set; }
        public ObservableCollection<PritavikResponsePlan> ResponsePlans { get; set; }
    }
}

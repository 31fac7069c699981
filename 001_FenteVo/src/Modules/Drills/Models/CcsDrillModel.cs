/*
 * Model for a CCS drill that adds to the shared DrillModel the selected CCS drill, the list it is
 * picked from, a free-text aesthetic-quality entry, and lists of available and selected aesthetic
 * qualities.
 */
using System.Collections.ObjectModel;

using FenteVo.Source.Models;

namespace FenteVo.Modules.Drills.Models
{
    public class CcsDrillModel : DrillModel
    {
        private ObservableCollection<PritavikCcsDrill> ccsDrills;
        private PritavikCcsDrill ccsDrill;
        private string otherAestheticQuality;

        /// <summary>
        /// CcsDrillDetail and the two aesthetic-quality lists are plain auto-properties, so
        /// replacing them raises no change notice, unlike the notifying properties beside them.
        /// </summary>
        public PritavikCcsDrillDetail CcsDrillDetail { get; set; }
        public PritavikCcsDrill CcsDrill
        {
            get { return ccsDrill; }
            set
            {
                ccsDrill = value;
                NotifyPropertyChanged("CcsDrill");
            }
        }
        public ObservableCollection<PritavikCcsDrill> CcsDrills
        {
            get { return ccsDrills; }
            set
            {
                ccsDrills = value;
                NotifyPropertyChanged("CcsDrills");
            }
        }
        public string OtherAestheticQuality
        {
            get { return otherAestheticQuality; }
            set
            {
                otherAestheticQuality = value;
                NotifyPropertyChanged("OtherAestheticQuality");
            }
        }
        public ObservableCollection<PritavikAestheticQuality> AestheticQualities { get; set; }
        public ObservableCollection<PritavikAestheticQuality> SelectedAestheticQualities { get; set; }
    }
}

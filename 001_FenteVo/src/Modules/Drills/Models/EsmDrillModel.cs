/*
 * Model for an ESM drill that adds to DrillModel a detail record, the chosen ESM drill item as
 * EsmAlert, and the list it is chosen from.
 */
using System.Collections.ObjectModel;

using FenteVo.Source.Models;

namespace FenteVo.Modules.Drills.Models
{
    public class EsmDrillModel : DrillModel
    {
        private PritavikEsmDrill esmAlert;
        private ObservableCollection<PritavikEsmDrill> esmDrills;

        /// <summary>
        /// Plain auto-property; replacing it raises no change notice.
        /// </summary>
        public PritavikEsmDrillDetail EsmDrillDetail { get; set; }
        public PritavikEsmDrill EsmAlert
        {
            get { return esmAlert; }
            set
            {
                esmAlert = value;
                NotifyPropertyChanged("EsmAlert");
            }
        }

        public ObservableCollection<PritavikEsmDrill> EsmDrills
        {
            get { return esmDrills; }
            set
            {
                esmDrills = value;
                NotifyPropertyChanged("EsmDrills");
            }
        }
    }
}

/*
 * Holds what a WQM drill screen binds to: the drill detail, one drill and a drill list, the alarm
 * parameters on offer, a parameter being added and those chosen, plus three read-only flags that
 * classify the detail's AlarmTriggerId. Assignable properties raise NotifyPropertyChanged under
 * their own name; AlarmParameters is an auto-property and raises nothing.
 */
using System.Collections.ObjectModel;
using System.Windows;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Models
{
    public class WqmDrillModel : DrillModel
    {
        private PritavikWqmDrillAlarmParameter selectedAlarmParameter;
        private ObservableCollection<PritavikWqmDrillAlarmParameter> selectedWaterQualityParameters;

        private PritavikWqmDrill wqmDrill;
        private PritavikWqmDrillDetail wqmDrillDetail;
        private ObservableCollection<PritavikWqmDrill> wqmDrills;

        /// <summary>
        /// Empty constructor: the detail and every collection start null until assigned.
        /// </summary>
        public WqmDrillModel()
        {
        }

        public PritavikWqmDrillDetail WqmDrillDetail
        {
            get
            {
                return wqmDrillDetail;
            }
            set
            {
                wqmDrillDetail = value;
                NotifyPropertyChanged("WqmDrillDetail");
            }
        }

        /// <summary>
        /// Reads WqmDrillDetail directly, so the detail must be set first or the getter throws
        /// NullReferenceException. Exactly one of the three flags is true for AlarmTriggerId 1, 2
        /// or 3; any other value makes all three false. Setting WqmDrillDetail raises only its own
        /// name, so bound views are not told to re-read these flags.
        /// </summary>
        public bool IsSingleAlert
        {
            get
            {
                return this.WqmDrillDetail.AlarmTriggerId == 1;
            }
        }

        public bool IsMultipleAlertsOneLocation
        {
            get
            {
                return this.WqmDrillDetail.AlarmTriggerId == 2;
            }
        }

        public bool IsMultipleAlertsMultipleLocations
        {
            get
            {
                return this.WqmDrillDetail.AlarmTriggerId == 3;
            }
        }
        public PritavikWqmDrill WqmDrill
        {
            get
            {
                return wqmDrill;
            }
            set
            {
                wqmDrill = value;
                NotifyPropertyChanged("WqmDrill");
            }
        }
        public ObservableCollection<PritavikWqmDrill> WqmDrills
        {
            get
            {
                return wqmDrills;
            }
            set
            {
                wqmDrills = value;
                NotifyPropertyChanged("WqmDrills");
            }
        }

        public ObservableCollection<PritavikAlarmParameter> AlarmParameters { get; set; }
        /// <summary>
        /// Backed by selectedAlarmParameter, whose name differs from the property's.
        /// </summary>
        public PritavikWqmDrillAlarmParameter NewAlarmParameter
        {
            get
            {
                return selectedAlarmParameter;
            }
            set
            {
                selectedAlarmParameter = value;
                NotifyPropertyChanged("NewAlarmParameter");
            }
        }

        public ObservableCollection<PritavikWqmDrillAlarmParameter> SelectedAlarmParameters
        {
            get
            {
                return selectedWaterQualityParameters;
            }
            set
            {
                selectedWaterQualityParameters = value;
                NotifyPropertyChanged("SelectedAlarmParameters");
            }
        }
    }
}

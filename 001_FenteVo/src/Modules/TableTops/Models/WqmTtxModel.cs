/*
 * Holds the WQM tabletop exercise for the WQM steps and WqmTtxDocument: the current scenario, the
 * list of scenarios with their alerts, the detail rows and the alarm parameters. Each notified
 * setter raises NotifyPropertyChanged under its own property name.
 */
namespace FenteVo.Modules.TableTops.Models
{
    using Source.Models;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Holds the WQM tabletop exercise scenarios, their alerts and the alarm parameters to choose
    /// from.
    /// </summary>
    public class WqmTtxModel : TtxModel
    {
        public WqmTtxModel()
        {

        }

        PritavikTtxWqm wqmTtx;
        public PritavikTtxWqm WqmTtx
        {
            get { return wqmTtx; }
            set
            {
                wqmTtx = value;
                NotifyPropertyChanged("WqmTtx");
            }
        }

        /// <summary>
        /// Starts empty, not null, so WqmTtxDocument can select over it before any scenario is
        /// added. Assigning a new collection raises the notification; adding items relies on
        /// ObservableCollection's own events.
        /// </summary>
        ObservableCollection<PritavikTtxWqm> wqmTtxs = new ObservableCollection<PritavikTtxWqm>();
        public ObservableCollection<PritavikTtxWqm> WqmTtxs
        {
            get { return wqmTtxs; }
            set
            {
                wqmTtxs = value;
                NotifyPropertyChanged("WqmTtxs");
            }
        }

        ObservableCollection<PritavikTtxWqmDetail> wqmDetails = new ObservableCollection<PritavikTtxWqmDetail>();
        public ObservableCollection<PritavikTtxWqmDetail> WqmDetails
        {
            get { return wqmDetails; }
            set
            {
                wqmDetails = value;
                NotifyPropertyChanged("WqmDetails");
            }
        }

        /// <summary>
        /// Null until assigned, and replacing it raises no notification.
        /// </summary>
        public ObservableCollection<PritavikAlarmParameter> WqmAlarmParameters { get; set; }

        ObservableCollection<PritavikTtxWqmAlarmParameter> selectedWaterQualityParameters;
        /// <summary>
        /// Starts null, unlike WqmTtxs and WqmDetails.
        /// </summary>
        public ObservableCollection<PritavikTtxWqmAlarmParameter> SelectedWaterQualityParameters
        {
            get { return selectedWaterQualityParameters; }
            set
            {
                selectedWaterQualityParameters = value;
                NotifyPropertyChanged("SelectedWaterQualityParameters");
            }
        }
    }
}

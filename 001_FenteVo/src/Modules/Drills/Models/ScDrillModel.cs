/*
 * Holds what an SC drill screen binds to: the drill detail, scopes, sub alarm types, lab
 * objectives and termination points, the chosen parameter and parameter list, the chosen response
 * partners, and Visibility flags plus a label text that show or hide parts of the screen. All
 * eight Visibility fields start Collapsed and sceLblType starts empty, so every switchable section
 * is hidden until code sets its flag. Each setter raises NotifyPropertyChanged under its own name,
 * which is what makes the view show or hide the part. Auto-properties raise nothing, so replacing
 * them after binding is not seen by the view.
 */
using System.Collections.ObjectModel;
using System.Windows;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Models
{
    public class ScDrillModel : DrillModel
    {
        /// <summary>
        /// Collapsed takes the element out of layout rather than only hiding it, so a hidden
        /// section takes no space.
        /// </summary>
        private Visibility scWqmVisibility = Visibility.Collapsed;
        private Visibility scCcsVisibility = Visibility.Collapsed;
        private Visibility scPhsVisibility = Visibility.Collapsed;
        private Visibility scEsmVisibility = Visibility.Collapsed;
        private Visibility scOtherVisibility = Visibility.Collapsed;
        /// <summary>
        /// The three sce flags are separate from the five sc flags; setting one group changes
        /// nothing in the other, and nothing here keeps any two flags exclusive.
        /// </summary>
        private Visibility sceTypeVisibility = Visibility.Collapsed;
        private Visibility sceAnomalyVisibility = Visibility.Collapsed;
        private Visibility sceOtherVisibility = Visibility.Collapsed;
        private string sceLblType = "";

        /// <summary>
        /// Auto-property: assigning a new detail raises no change notification, so it has to be set
        /// before the view binds.
        /// </summary>
        public PritavikScDrillDetail ScDrillDetail { get; set; }
        private PritavikScDrillLaboratory selectedLaboratory;
        public ObservableCollection<PritavikScScope> Scopes { get; set; }
        public ObservableCollection<PritavikAlarmType> SubAlarmTypes { get; set; }
        public ObservableCollection<PritavikScLabObjective> LabObjectives { get; set; }

        private ObservableCollection<PritavikScLabTerminationPoint> labTerminationPoints;
        /// <summary>
        /// Private auto-property used only as the backing store of ScParameter.
        /// </summary>
        private PritavikAlarmType scParameter { get; set; }
        private ObservableCollection<PritavikDrillScParameter> scParameters { get; set; }
        /// <summary>
        /// Auto-property; replacing the collection is not reported, only changes made inside it.
        /// </summary>
        public ObservableCollection<PritavikResponsePartner> SelectedResponsePartners { get; set; }

        /// <summary>
        /// Raises ScParameter on every assignment, even when the same value is set again, since
        /// there is no equality check.
        /// </summary>
        public PritavikAlarmType ScParameter
        {
            get
            {
                return scParameter;
            }
            set
            {
                scParameter = value;
                NotifyPropertyChanged("ScParameter");
            }
        }

        public ObservableCollection<PritavikDrillScParameter> ScParameters
        {
            get
            {
                return scParameters;
            }
            set
            {
                scParameters = value;
                NotifyPropertyChanged("ScParameters");
            }
        }

        /// <summary>
        /// Replacing the list raises LabTerminationPoints so the view re-reads the new collection.
        /// </summary>
        public ObservableCollection<PritavikScLabTerminationPoint> LabTerminationPoints
        {
            get
            {
                return labTerminationPoints;
            }
            set
            {
                labTerminationPoints = value;
                NotifyPropertyChanged("LabTerminationPoints");
            }
        }

        public Visibility ScWqmVisibility
        {
            get
            {
                return scWqmVisibility;
            }
            set
            {
                scWqmVisibility = value;
                NotifyPropertyChanged("ScWqmVisibility");
            }
        }

        public Visibility ScCcsVisibility
        {
            get
            {
                return scCcsVisibility;
            }
            set
            {
                scCcsVisibility = value;
                NotifyPropertyChanged("ScCcsVisibility");
            }
        }

        public Visibility ScPhsVisibility
        {
            get
            {
                return scPhsVisibility;
            }
            set
            {
                scPhsVisibility = value;
                NotifyPropertyChanged("ScPhsVisibility");
            }
        }

        public Visibility ScEsmVisibility
        {
            get
            {
                return scEsmVisibility;
            }
            set
            {
                scEsmVisibility = value;
                NotifyPropertyChanged("ScEsmVisibility");
            }
        }

        public Visibility ScOtherVisibility
        {
            get
            {
                return scOtherVisibility;
            }
            set
            {
                scOtherVisibility = value;
                NotifyPropertyChanged("ScOtherVisibility");
            }
        }

        public Visibility SceTypeVisibility
        {
            get
            {
                return sceTypeVisibility;
            }
            set
            {
                sceTypeVisibility = value;
                NotifyPropertyChanged("SceTypeVisibility");
            }
        }

        public Visibility SceAnomalyVisibility
        {
            get
            {
                return sceAnomalyVisibility;
            }
            set
            {
                sceAnomalyVisibility = value;
                NotifyPropertyChanged("SceAnomalyVisibility");
            }
        }

        public Visibility SceOtherVisibility
        {
            get
            {
                return sceOtherVisibility;
            }
            set
            {
                sceOtherVisibility = value;
                NotifyPropertyChanged("SceOtherVisibility");
            }
        }

        /// <summary>
        /// Text of a label shown with the sce section; it starts empty, so the label shows nothing
        /// until set.
        /// </summary>
        public string SceLblType
        {
            get
            {
                return sceLblType;
            }
            set
            {
                sceLblType = value;
                NotifyPropertyChanged("SceLblType");
            }
        }
    }
}

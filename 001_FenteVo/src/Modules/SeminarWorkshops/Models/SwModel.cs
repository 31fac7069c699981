/*
 * Holds the editable state of one seminar or workshop for binding: the stored Sw record, its
 * objective, pending speaker and facilitator entries with their lists, role lists and participant
 * rows. The two BaseExerciseModel overrides write the current step and progress straight into Sw,
 * so Sw has to be assigned before either is called. Properties with backing fields raise a change
 * notification on every set, even when the same instance is assigned again. The auto-properties
 * raise none of their own, so replacing them goes unannounced to bindings.
 */
using System.Collections.ObjectModel;
using FenteVo.Modules.Shared.Models;
using FenteVo.Source.Models;

namespace FenteVo.Modules.SeminarWorkshops.Models {
    public class SwModel : BaseExerciseModel {
        private PritavikSwSpeaker newSpeaker;
        private ObservableCollection<PritavikSwSpeaker> speakers;
        private PritavikSwFacilitator newFacilitator;
        private ObservableCollection<PritavikSwFacilitator> newFacilitators;
        private ObservableCollection<PritavikRole> responsePartnerAgencyRoles;
        private ObservableCollection<PritavikRole> utilPersonRoles;
        private ObservableCollection<PritavikRole> selectedRespPartnerAgencyRoles;
        private ObservableCollection<ParticipantRoleViewModel> utilPersonParticipants;
        private ObservableCollection<ParticipantRoleViewModel> partnerAgencyParticipants;

        /// <summary>
        /// The cast to short keeps step numbers such as 1 to 7 unchanged. In the default unchecked
        /// context a value like 40000 would wrap to -25536.
        /// </summary>
        public override void SetCurrentExerciseStep(int step) {
            this.Sw.SwStep = (short)step;
        }

        /// <summary>
        /// The percentage is stored exactly as given, with no clamping to any range.
        /// </summary>
        public override void SetExerciseProgress(float percentage) {
            this.Sw.SwProgress = percentage;
        }

        public PritavikSw Sw { get; set; }
        public PritavikObjective Objective { get; set; }

        public PritavikSwSpeaker NewSpeaker {
            get { return newSpeaker; }
            set {
                newSpeaker = value;
                this.NotifyPropertyChanged("NewSpeaker");
            }
        }

        /// <summary>
        /// Setting the property notifies "Speakers" only when the whole collection is replaced.
        /// Adding or removing items is reported by the ObservableCollection itself.
        /// </summary>
        public ObservableCollection<PritavikSwSpeaker> Speakers {
            get { return speakers; }
            set {
                speakers = value;
                this.NotifyPropertyChanged("Speakers");
            }
        }

        public PritavikSwFacilitator NewFacilitator {
            get { return newFacilitator; }
            set {
                newFacilitator = value;
                this.NotifyPropertyChanged("NewFacilitator");
            }
        }

        /// <summary>
        /// Backed by newFacilitators, and notified under its own property name.
        /// </summary>
        public ObservableCollection<PritavikSwFacilitator> NewFacilitators {
            get { return newFacilitators; }
            set {
                newFacilitators = value;
                this.NotifyPropertyChanged("NewFacilitators");
            }
        }

        public ObservableCollection<PritavikRole> UtilPersonRoles {
            get {
                return utilPersonRoles;
            }
            set {
                utilPersonRoles = value;
                this.NotifyPropertyChanged("UtilPersonRoles");
            }
        }

        public ObservableCollection<PritavikRole> SelectedRespPartnerAgencyRoles {
            get { return selectedRespPartnerAgencyRoles; }
            set {
                selectedRespPartnerAgencyRoles = value;
                this.NotifyPropertyChanged("SelectedRespPartnerAgencyRoles");
            }
        }

        public ObservableCollection<ParticipantRoleViewModel> UtilPersonParticipants {
            get { return utilPersonParticipants; }
            set {
                utilPersonParticipants = value;
                this.NotifyPropertyChanged("UtilPersonParticipants");
            }
        }

        /// <summary>
        /// The backing field is named partnerAgencyParticipants, but the notification uses the
        /// property name RespPartnerAgencyParticipants, which is the name bindings listen for.
        /// </summary>
        public ObservableCollection<ParticipantRoleViewModel> RespPartnerAgencyParticipants {
            get { return partnerAgencyParticipants; }
            set {
                partnerAgencyParticipants = value;
                this.NotifyPropertyChanged("RespPartnerAgencyParticipants");
            }
        }

        public ObservableCollection<PritavikObjective> OsObjectives { get; set; }
        /// <summary>
        /// Both responsibility strings are plain auto-properties, so they start as null until set.
        /// </summary>
        public string UtilPersonRoleResponsibility { get; set; }
        public string RespPartnerAgencyResponsibility { get; set; }

        public ObservableCollection<PritavikRole> ResponsePartnerAgencyRoles {
            get { return responsePartnerAgencyRoles; }
            set {
                responsePartnerAgencyRoles = value;
                this.NotifyPropertyChanged("ResponsePartnerAgencyRoles");
            }
        }
    }
}

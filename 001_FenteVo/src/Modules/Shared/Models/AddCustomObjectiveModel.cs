/*
 * Holds the form state for a custom objective. It keeps the objective being built, the candidate
 * parent objectives and whether the new objective is a main one, which drives
 * MainObjectivesVisible.
 */
using System.Collections.ObjectModel;
using System.Windows;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Shared.Models
{
    public class AddCustomObjectiveModel : BaseViewModel
    {
        private bool isMainObjective;

        public AddCustomObjectiveModel()
        {
            // Objective must exist before IsMainObjective is assigned, because that setter writes
            // Objective.ParentId.
            this.Objective = new PritavikObjective();
            this.IsMainObjective = false;
        }

        public PritavikObjective Objective { get; set; }
        public ObservableCollection<PritavikObjective> MainObjectives { get; set; }
        public string ObjectiveText { get; set; }
        public PritavikObjective SelectedParentObjective { get; set; }
        public ObservableCollection<PritavikObjective> Toplevelobjs { get; set; }

        public Visibility MainObjectivesVisible 
        {
            get
            {
                if (isMainObjective)
                {
                    // Collapsed for a main objective and Visible otherwise; HandleSave reads a
                    // parent only in the non-main case.
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public bool IsMainObjective
        {
            get { return this.isMainObjective; }
            set
            {
                this.isMainObjective = value;
                // Setting false clears ParentId, while setting true leaves it as it was; both
                // paths raise notifications for the flag and the derived visibility.
                if (!value) this.Objective.ParentId = null;
                NotifyPropertyChanged("IsMainObjective");
                NotifyPropertyChanged("MainObjectivesVisible");
            }
        }
    }
}

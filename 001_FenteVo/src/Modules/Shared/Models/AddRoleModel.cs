/*
 * Holds the state of the role screen: a new role with a responsibility row preset to the exercise
 * type, the list of existing roles, the selected role and its editable responsibility text.
 * Selecting a role rebuilds that text from the role's rows for this exercise type, and
 * AddRoleHelper later maps the edited text back onto those rows.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Shared.Models
{
    public class AddRoleModel : BaseViewModel
    {
        public AddRoleModel(Source.Constants.ExerciseType type)
        {
            Role = new PritavikRole();
            // The exercise type is preset here, so the save handler can attach this row to the new
            // role without setting its type.
            RoleResponsibility = new PritavikRoleExerciseResponsibility() {ExerciseTypeId = (int)type} ;
            SelectedRoleType = new PritavikRoleType();            
            this.exerciseTypeId = (int)type;
        }

        private ObservableCollection<PritavikRole> roles;
        private PritavikRole selectedRole;
        private PritavikRoleType selectedRoleType;
        private string responsibility;
        /// <summary>
        /// Used only to filter responsibility rows when a role is selected.
        /// </summary>
        private int exerciseTypeId;

        #region Properties

        public PritavikRole Role { get; set; }
        public PritavikRoleExerciseResponsibility RoleResponsibility { get; set; }

        public ObservableCollection<PritavikRole> Roles
        {
            get { return roles; }
            set { roles = value; NotifyPropertyChanged("Roles"); }
        }

        public string Responsibility
        {
            get { return responsibility; }
            set { responsibility = value; NotifyPropertyChanged("Responsibility"); }
        } 

        public PritavikRole SelectedRole 
        { 
            get { return selectedRole; }
            // Setting SelectedRole also rewrites Responsibility. Each row of this exercise type,
            // in Id order, gives one line ending in "\n". For example, rows "a" and "b" give
            // "a\nb\n", while a null role or a role with no matching rows gives an empty string.
            // Responsibility's own setter raises its change notification.
            set { selectedRole = value; NotifyPropertyChanged("SelectedRole");
                    var sb = new StringBuilder();
                    if (selectedRole != null)
                    {                       
                        foreach (var resp in selectedRole.PritavikRoleExerciseResponsibilities.Where(x=> x.ExerciseTypeId == exerciseTypeId).OrderBy(x=>x.Id))
                        {
                            sb.Append(resp.Responsibility);
                            sb.Append("\n");
                        }
                    }

                    Responsibility = sb.ToString();
                }

        }
        public PritavikRoleType SelectedRoleType
        {
            get { return selectedRoleType; }
            set { selectedRoleType = value; NotifyPropertyChanged("SelectedRoleType"); }
        }

        #endregion
    }
}

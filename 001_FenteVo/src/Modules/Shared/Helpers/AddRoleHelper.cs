/*
 * Drives the screen for adding, editing and deleting roles, shared by several exercise kinds. Each
 * of the four constructors stores the exercise, its type, a view-mode flag and whichever exercise
 * model the caller holds. Initializer then builds the commands, tells the view which role-type
 * controls to show and presets the new role's type. Save inserts a new role, SaveRole writes text
 * edits onto an existing selected role and commits the unit of work, and DeleteRole removes a role
 * only when nothing references it. Each successful action raises "PlayerRoleAdded", told apart by
 * its attribute key, and then navigates back to the participants screen.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.Shared.Models;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FenteVo.Source.Validators;
using Exercise=FenteVo.Source.Constants.Exercise;

namespace FenteVo.Modules.Shared.Helpers
{
    public class AddRoleHelper : BaseViewHelper<IAddRole, AddRoleModel>
    {
        /// <summary>
        /// HandleSaveRole commits through this unit of work directly, while the other handlers go
        /// through the service built on it.
        /// </summary>
        private ModelUnitOfWork uow;
        private IExerciseService service;

        /// <summary>
        /// When true, Save, SaveRole and DeleteRole are built with CanSave false. It must be set
        /// before Initializer runs.
        /// </summary>
        private bool isViewMode;
        
        private ExerciseType exerciseType;
        private Exercise exercise;

        /// <summary>
        /// At most one of these four models is set, by whichever constructor was called. The rest
        /// stay null, and HandleDeleteRole skips the null ones.
        /// </summary>
        private DrillModel drillModel;
        private FfsModel ffsModel;
        private TtxModel ttxModel;
        private SwModel swModel;
        
        #region Constructors

        /// <summary>
        /// The four constructors differ only in which exercise model they store. Each sets
        /// IsViewMode before calling Initializer, because Initializer reads it through CanSave.
        /// </summary>
        public AddRoleHelper(IAddRole view, AddRoleModel model, Exercise exercise, ExerciseType exerciseType, bool isViewMode, DrillModel exModel )
            : base(view, model)
        {
            this.uow = UnitOfWorkFactory.CreateUnitOfWork();
            this.service = new ExerciseService(uow);

            this.exerciseType = exerciseType;
            this.exercise = exercise;
            this.IsViewMode = isViewMode;
            this.drillModel = exModel;

            Initializer();
        }

        public AddRoleHelper(IAddRole view, AddRoleModel model, Exercise exercise, ExerciseType exerciseType, bool isViewMode, SwModel exModel)
            : base(view, model)
        {
            this.uow = UnitOfWorkFactory.CreateUnitOfWork();
            this.service = new ExerciseService(uow);

            this.exerciseType = exerciseType;
            this.exercise = exercise;
            this.IsViewMode = isViewMode;
            this.swModel = exModel;

            Initializer();
        }

        public AddRoleHelper(IAddRole view, AddRoleModel model, Exercise exercise, ExerciseType exerciseType, bool isViewMode, FfsModel exModel)
            : base(view, model)
        {
            this.uow = UnitOfWorkFactory.CreateUnitOfWork();
            this.service = new ExerciseService(uow);

            this.exerciseType = exerciseType;
            this.exercise = exercise;
            this.IsViewMode = isViewMode;
            this.ffsModel = exModel;

            Initializer();
        }

        public AddRoleHelper(IAddRole view, AddRoleModel model, Exercise exercise, ExerciseType exerciseType, bool isViewMode, TtxModel exModel)
            : base(view, model)
        {
            this.uow = UnitOfWorkFactory.CreateUnitOfWork();
            this.service = new ExerciseService(uow);

            this.exerciseType = exerciseType;
            this.exercise = exercise;
            this.IsViewMode = isViewMode;
            this.ttxModel = exModel;

            Initializer();
        }

        private void Initializer()
        {
            // CanSave is evaluated once here, so these three commands follow IsViewMode as it
            // stood at construction.
            this.Save = new ActionCommand(HandleSave, CanSave());
            this.Cancel = new ActionCommand(HandleCancel);
            this.RoleTypeSelected = new ActionCommand(HandleRoleTypeSelected);
            this.RoleTypeSelected1 = new ActionCommand(HandleRoleTypeSelected1);
            this.SaveRole = new ActionCommand(HandleSaveRole, CanSave());
            this.CancelRole = new ActionCommand(HandleCancel);
            this.DeleteRole = new ActionCommand(HandleDeleteRole, CanSave());

            View.ShowHideRoleType(exercise, exerciseType);

            // Workshop and seminar types get the preset role type id 6 and return early, so the
            // drill rule below does not apply to them.
            if (exerciseType == ExerciseType.CmpWorkshop ||
                exerciseType == ExerciseType.IcsWorkshop ||
                exerciseType == ExerciseType.TldWorkshop ||
                exerciseType == ExerciseType.RpiSeminar ||
                exerciseType == ExerciseType.IcsSeminar ||
                exerciseType == ExerciseType.NimsSeminar ||
                exerciseType == ExerciseType.PritavikTrainingProgramSeminar )
            {
                Model.Role.RoleTypeId = 6;
                return;
            }

            // Drill exercises of any type other than ScDrill get role type id 2. Every other
            // combination leaves RoleTypeId as the new role was created.
            if(((exercise == Exercise.Drill)) && (exerciseType != ExerciseType.ScDrill))
            {
                Model.Role.RoleTypeId = 2;
            }
        }

        #endregion

        #region ICommands

        public ICommand Save { get; set; }
        public ICommand Cancel { get; set; }
        public ICommand RoleTypeSelected  { get; set; }
        public ICommand RoleTypeSelected1 { get; set; }
        public ICommand SaveRole { get; set; }
        public ICommand CancelRole { get; set; }
        public ICommand DeleteRole { get; set; }

        #endregion

        /// <summary>
        /// Raises a change notification so view bindings update. Changing it later does not rebuild
        /// the commands made in Initializer.
        /// </summary>
        public bool IsViewMode
        {
            get { return isViewMode; }
            set { isViewMode = value; NotifyPropertyChanged("IsViewMode"); }
        }

        #region Handlers

        /// <summary>
        /// Deletes the selected role only when the service reports no use of it and the in-memory
        /// exercise model holds no participant or personnel entry whose RoleId matches the role's
        /// Id.
        /// </summary>
        private void HandleDeleteRole(object obj)
        {
            if (Model.SelectedRole == null)
            {
                MessageBox.Show("The must select a role to delete.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // Only the non-null exercise model's lists are searched. For example, with a TtxModel
            // supplied, only its UtilityPersonnels are checked besides the service lookup.
            if (service.FindUsedRole(Model.SelectedRole) || 
               (drillModel != null && drillModel.PlayerParticipants.FirstOrDefault(x => x.RoleId == Model.SelectedRole.Id) != null)||
               (ffsModel != null && (ffsModel.ResponsePartnerAgencies.FirstOrDefault(x => x.RoleId == Model.SelectedRole.Id) != null ||  ffsModel.UtilityCompSpecPersonnels.FirstOrDefault(x => x.RoleId == Model.SelectedRole.Id) != null || ffsModel.UtilityIncCmdSysPersonnels.FirstOrDefault(x => x.RoleId == Model.SelectedRole.Id) != null)) ||
               (swModel != null && (swModel.RespPartnerAgencyParticipants.FirstOrDefault(x => x.RoleId == Model.SelectedRole.Id) != null)) ||
               (ttxModel != null && ttxModel.UtilityPersonnels.FirstOrDefault(x => x.RoleId == Model.SelectedRole.Id) != null ))
            {
                MessageBox.Show("The Role you are trying to delete is associated with an exercise and therefore cannot be deleted.  If you no longer want this Role associated with your current exercise you can deselect the Role.", "Information", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            
            service.Delete(Model.SelectedRole);
            service.SubmitChanges();

            MessageBox.Show("The role was successfully deleted.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);            

            // Insert, update and delete all raise "PlayerRoleAdded"; listeners tell them apart by
            // the attribute key, here "DeletePlayerRole".
            Event evt = new Event("PlayerRoleAdded");
            evt.Attributes["DeletePlayerRole"] = Model.SelectedRole;
            EventDispatcher.DispatchEvent(evt);

            EventDispatcher.DispatchEvent(new Event("BackToIdentifyParticipants"));
        }

        /// <summary>
        /// Writes the edited responsibility text onto the existing selected role, validates it and
        /// commits the unit of work, rather than inserting a new role.
        /// </summary>
        private void HandleSaveRole(object obj)
        {
            if (Model.SelectedRole == null)
            {
                MessageBox.Show("You must select a role to update.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // Maps the edited text back onto the role's responsibilities for this exercise type,
            // in Id order, the same order SelectedRole used to build it. Empty lines are dropped
            // and each remaining line overwrites one row. Rows beyond the line count are removed,
            // and extra lines are appended to the last row. Example: two rows and text "a\nb\nc\n"
            // give "a" and "b c ". A role with no row for this type gets one new row holding all
            // lines. An empty text leaves the responsibilities untouched.
            if (!string.IsNullOrEmpty(Model.Responsibility))
            {
                string[] strs = Model.Responsibility.Split('\n');
                // Only rows for the current exercise type are read, rewritten or removed, so
                // responsibilities stored for other exercise types stay as they are.
                var roleresponsibilities = Model.SelectedRole.PritavikRoleExerciseResponsibilities.Where(x => x.ExerciseTypeId == (int)exerciseType).OrderBy(x => x.Id).ToArray();
                int i = 0;

                var aStrings = new List<string>();
                foreach (var str in strs)
                {
                    if(!string.IsNullOrEmpty(str))
                        aStrings.Add(str);
                }

                for (i = 0; i < roleresponsibilities.Length; i++)
                {
                    if (i < aStrings.Count)
                    {
                        roleresponsibilities[i].Responsibility = aStrings[i];
                    }
                    else
                        Model.SelectedRole.PritavikRoleExerciseResponsibilities.Remove(roleresponsibilities[i]);
                }

                if (aStrings.Count > roleresponsibilities.Length)
                {
                    // The leading space separates appended text from the last row's existing
                    // content. It is trimmed only when a new row is created.
                    string newString = " ";
                    // After the loop above, j starts at i, which equals the row count, so only the
                    // lines without a row of their own are joined.
                    for (int j = i; j < aStrings.Count; j++)
                        newString += aStrings[j] + " ";

                    if (roleresponsibilities.Length == 0)
                        Model.SelectedRole.PritavikRoleExerciseResponsibilities.Add(new PritavikRoleExerciseResponsibility { ExerciseTypeId = (int)exerciseType, Responsibility = newString.Trim() });
                    else
                        roleresponsibilities.LastOrDefault().Responsibility += newString;
                }
            }

            Model.ClearErrors();

            var validator = new RoleValidator();
            Model.Validate(validator, Model.SelectedRole);

            if (!Model.HasErrors)
            {
                try
                {
                    var role = uow.FindById<PritavikRole>(Model.SelectedRole.Id);
                    // When SelectedRole was picked from Roles loaded by RoleTypeChanged, it was
                    // read through the service on this same unit of work, so SaveChanges persists
                    // the edits made above.
                    uow.SaveChanges();
                    MessageBox.Show("The role was successfully updated.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);

                    Event evt = new Event("PlayerRoleAdded");
                    evt.Attributes["UpdatePlayerRole"] = Model.SelectedRole;
                    EventDispatcher.DispatchEvent(evt);

                    EventDispatcher.DispatchEvent(new Event("BackToIdentifyParticipants"));
                }
                catch (System.Exception ex)
                {
                    // A failure during the commit is reported with its message, the screen stays
                    // open and no events are raised.
                    MessageBox.Show("The role was not updated. Please report this error: " + ex.Message, "Stop", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                ValidationErrors errDlg = new ValidationErrors(Model);
                errDlg.DisplayPopup();
            }
        }

        /// <summary>
        /// Used only while the commands are built; it is true unless the helper is in view mode.
        /// </summary>
        private bool CanSave()
        {
            return !isViewMode;
        }

        /// <summary>
        /// Inserts Model.Role as a new role. AddRoleModel presets its responsibility row to the
        /// exercise type, and the row is attached only when its text is non-null, so a field never
        /// touched adds no row.
        /// </summary>
        private void HandleSave(object parameter)
        {
            if (Model.RoleResponsibility.Responsibility != null)
            {
                Model.Role.PritavikRoleExerciseResponsibilities.Add(Model.RoleResponsibility);
            }

            Model.ClearErrors();

            var validator = new RoleValidator();
            Model.Validate(validator, Model.Role);

            if (!Model.HasErrors)
            {
                // Insert and SubmitChanges run only after validation passes, so an invalid role is
                // not written.
                service.Insert(Model.Role);
                service.SubmitChanges();

                MessageBox.Show("The new role or player can now be selected from the appropriate drop-down list.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
                
                Event evt = new Event("PlayerRoleAdded");
                evt.Attributes["NewPlayerRole"] = Model.Role;
                EventDispatcher.DispatchEvent(evt);

                EventDispatcher.DispatchEvent(new Event("BackToIdentifyParticipants"));
            }
            else
            {
                ValidationErrors errDlg = new ValidationErrors(Model);
                errDlg.DisplayPopup();
            }
        }

        private void HandleCancel(object parameter)
        {
            EventDispatcher.DispatchEvent(new Event("BackToIdentifyParticipants"));
        }

        /// <summary>
        /// The parameter must be a string holding an integer, such as "2", which becomes the new
        /// role's RoleTypeId. Anything else makes the cast or int.Parse throw.
        /// </summary>
        private void HandleRoleTypeSelected(object parameter)
        {
            int selectionId = int.Parse((string)parameter);
            Model.Role.RoleTypeId = selectionId;
        }

        /// <summary>
        /// Parses the parameter the same way, but the id chooses which existing roles to list for
        /// editing instead of typing the new role.
        /// </summary>
        private void HandleRoleTypeSelected1(object parameter)
        {
            int id = int.Parse((string)parameter);
            RoleTypeChanged(id, exerciseType);
        }

        /// <summary>
        /// Replaces Model.Roles with the roles the service returns for this role type and exercise
        /// type. The setter's change notification refreshes the role list in the view.
        /// </summary>
        public void RoleTypeChanged(int roleTypeId, ExerciseType exerciseType)
        {
            Model.Roles = service.GetRoles((RoleType)roleTypeId, exerciseType);
        }

        #endregion
        #region IBaseViewModel

        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion
    }
}

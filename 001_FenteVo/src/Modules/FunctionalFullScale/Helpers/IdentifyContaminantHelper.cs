using System;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Source.UI;
using FenteVo.Source.Models;
using System.Windows.Input;
using System.ComponentModel;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    /// <summary>
    /// Helper class for IdentifyContaminant
    /// </summary>
    public class IdentifyContaminantHelper : BaseViewHelper<IIdentifyContaminant, FfsModel>
    {
        #region Members
        private IFfsService service;
        private bool isAccident;
        private bool isIntentional;
        #endregion

        #region properties

        /// <summary>
        /// Determine item checked on group IncidentType
        /// </summary>
        public bool IsAccident 
        {
            get { return isAccident; }
            set
            {
                isAccident = value;
                NotifyPropertyChanged("IsAccident");
                if (value)
                {
                    // Accident is always the first incident type and Intentional the second, so
                    // IncidentTypes needs at least two entries. Clearing either option leaves
                    // IncidentTypeId unchanged.
                    Model.Ffs.IncidentTypeId = Model.IncidentTypes[0].Id;
                }
            }
        }

        /// <summary>
        /// Determine item checked on group IncidentType
        /// </summary>
        public bool IsIntentional 
        {
            get { return isIntentional; }
            set
            {
                isIntentional = value;
                NotifyPropertyChanged("IsIntentional");
                if (value)
                {
                    Model.Ffs.IncidentTypeId = Model.IncidentTypes[1].Id;
                }
            }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Creates a new instance of <see cref="IdentifyContaminantHelper"/>
        /// </summary>
        /// <param name="view">View instance</param>
        /// <param name="model">Model instance</param>
        /// <param name="service">Service instance</param>
        public IdentifyContaminantHelper(IIdentifyContaminant view, FfsModel model, IFfsService service)
            : base(view, model)
        {
            this.service = service;

            // This subscription ties the helper to the model's Ffs; Dispose removes it.
            this.Model.Ffs.PropertyChanged += new PropertyChangedEventHandler(FfsPropertyChangedHandler);

            // Neither option is selected when IncidentTypeId is null or matches neither type.
            // Selecting one writes its same id back.
            SetSelectedIncidentType();

            //// Show PHS Contaminant clicking
            ShowPhsContaminant = new ActionCommand(ShowPhsContaminantTable);

            SelectComponentType = new ActionCommand(HandleSelectComponentType);

            //Initialize component type
            HandleSelectComponentType(Model.Ffs.ComponentTypeId);
            FfsPropertyChangedHandler(null, null);
        }

        #endregion 


        #region protected methods

        /// <summary>
        /// Read Incident Type from Model. If it matches the first incident type, Accident is selected, if the second, Intentional is selected.
        /// </summary>
        public void SetSelectedIncidentType()
        {
            //determine selected item 
            if (this.Model.Ffs.IncidentTypeId != null && Model.IncidentTypes[0].Id == this.Model.Ffs.IncidentTypeId)
            {
                IsAccident = true;
            }
            else if (this.Model.Ffs.IncidentTypeId != null && Model.IncidentTypes[1].Id == this.Model.Ffs.IncidentTypeId)
            {
                IsIntentional = true;
            }
        }

        #endregion

        #region public methods

        /// <summary>Display Ps Contaminant</summary>
        /// <param name="parameter">parameter</param>
        public void ShowPhsContaminantTable(object parameter)
        {
            // The toxidrome table is opened from the application's temporary document folder.
            var path = ApplicationModel.DocumentTempFolder + @"\" + @"Shared\Documents\PHS\PHS_ToxidromeTable.docx";

            var helper = new DocumentHelper();
            helper.OpenDocument(path);
        }

        /// <summary>
        /// Show or Hide Other Component Type control based on Selected Component Type
        /// Remove Other text if Other is not selected
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void HandleSelectComponentType(object parameter)
        {
            if (parameter != null)
            {
                // Component type 7 shows the Other text field. Any other type hides it and clears
                // ComponentTypeOther, so no stale Other text is saved. A null type only hides the
                // field.
                if ((int)parameter == 7)
                    this.View.ShowOtherComponentType();
                else
                {
                    this.View.HideOtherComponentType();
                    this.Model.Ffs.ComponentTypeOther = null;
                }
            }
            else
                this.View.HideOtherComponentType();
        }

        /// <summary>
        /// Ffses the property changed handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void FfsPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {

        }

        public ICommand ShowPhsContaminant { get; set; }        
		public ICommand SelectComponentType { get; set; }

        #endregion

        #region override methods

        /// <summary>
        /// Dispose model from memory
        /// </summary>
        public override void Dispose()
        {
            // A new delegate for the same method and target compares equal, so this removes the
            // handler added in the constructor.
            this.Model.Ffs.PropertyChanged -= new PropertyChangedEventHandler(FfsPropertyChangedHandler);
            base.Dispose();
        }

        #endregion
    }
}

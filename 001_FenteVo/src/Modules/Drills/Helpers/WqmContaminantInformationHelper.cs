/*
 * Prepares the contaminant part of a water-quality drill form. The model's WqmDrillDetail supplies
 * the selected component type and gets a default injection time. Choosing a component type writes
 * its Id back to the detail and flags whether the type with Id 7 was chosen.
 */
using System;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Helpers
{
    public class WqmContaminantInformationHelper : BaseViewHelper<IWqmContaminantInformation, WqmDrillModel>
    {
        #region constructor
        private IWqmDrillService service;
        /// <summary>
        /// Assigning through the DrillComponentType setter sets the Id and the OtherComponentType
        /// flag from the start. An injection time already present is kept; otherwise the current
        /// time of day on 1 January 1900 is used.
        /// </summary>
        public WqmContaminantInformationHelper(IWqmContaminantInformation view, WqmDrillModel model, IWqmDrillService service)
            : base(view, model)
        {
            this.service = service;
            this.DrillComponentType = Model.WqmDrillDetail.ComponentType;
            
            if (!Model.WqmDrillDetail.InjectionTime.HasValue)
            {
                Model.WqmDrillDetail.InjectionTime = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }

        }

        #endregion

    
        #region OtherComponentType
        private bool otherComponentType;
        public bool OtherComponentType
        {
            get
            {
                return this.otherComponentType;
            }
            set
            {
                this.otherComponentType=value;
                NotifyPropertyChanged("OtherComponentType");
            }
        }
        #endregion


        #region DrillComponentType
        private PritavikComponentType componentType;
        public PritavikComponentType DrillComponentType
        {
            get
            {
                return componentType;
            }
            // A null type is stored and announced, but ComponentTypeId and OtherComponentType keep
            // their previous values.
            set
            {
                componentType = value;

                if (value != null)
                {
                    Model.WqmDrillDetail.ComponentTypeId = value.Id;
                    this.OtherComponentType = value.Id == 7 ? true : false;
                }

                    NotifyPropertyChanged("DrillComponentType");
            }
        }
        #endregion
    }
}

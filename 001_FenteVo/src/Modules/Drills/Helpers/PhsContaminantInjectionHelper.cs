/*
 * Binds the contaminant-injection view to the drill model and keeps the chosen component type in
 * step with Model.PhsDrillDetail. Setting DrillComponentType writes its Id into the detail and
 * updates OtherComponentType. The constructor seeds the selection from the detail's current
 * ComponentType, so the selection and the detail agree from the start.
 */
namespace FenteVo.Modules.Drills.Helpers
{
    using FenteVo.Modules.Drills.Models;
    using FenteVo.Modules.Drills.Services;
    using FenteVo.Modules.Drills.Views;
    using FenteVo.Source.Models;
    using FenteVo.Source.UI;

    public class PhsContaminantInjectionHelper : BaseViewHelper<IPhsContaminantInjection, PhsDrillModel>
    {
        private IPhsDrillService service;

        private bool otherComponentType;

        private PritavikComponentType componentType;


        public bool OtherComponentType
        {
            get
            {
                return this.otherComponentType;
            }

            set
            {
                this.otherComponentType = value;
                this.NotifyPropertyChanged("OtherComponentType");
            }
        }

        public PritavikComponentType DrillComponentType
        {
            get
            {
                return this.componentType;
            }

            set
            {
                this.componentType = value;
                if (value != null)
                {
                    this.Model.PhsDrillDetail.ComponentTypeId = value.Id;
                    // True only when the chosen type's Id is 7. A null selection leaves both the
                    // detail and this flag unchanged.
                    this.OtherComponentType = value.Id == 7;
                }

                this.NotifyPropertyChanged("DrillComponentType");
            }
        }

        public PhsContaminantInjectionHelper(
            IPhsContaminantInjection view, 
            PhsDrillModel model, 
            IPhsDrillService service)
            : base(view, model)
        {
            // The service is stored here but not used by the code shown.
            this.service = service;

            this.DrillComponentType = this.Model.PhsDrillDetail.ComponentType;
        }
    }
}

/*
 * Binds the contaminant-info view to the shared drill model through the base helper and adds
 * nothing of its own; the service argument is not kept.
 */
namespace FenteVo.Modules.Drills.Helpers
{
    using FenteVo.Modules.Drills.Models;
    using FenteVo.Modules.Drills.Services;
    using FenteVo.Modules.Drills.Views;
    using FenteVo.Source.UI;

    public class PhsContaminantInfoHelper : BaseViewHelper<IPhsContaminantInfo, PhsDrillModel>
    {
        public PhsContaminantInfoHelper(
            IPhsContaminantInfo view,
            PhsDrillModel model,
            IPhsDrillService service)
            : base(view, model)
        {
            
        }
    }    
}

/*
 * Information view for an ESM drill, bound to an EsmDrillInformationHelper built from the model
 * and service; Dispose releases that helper if it is disposable, then unbinds.
 */
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;

namespace FenteVo.Modules.Drills.Views {
    public partial class EsmDrillInformation : IEsmDrillInformation {
        public EsmDrillInformation(EsmDrillModel model, IEsmDrillService service) {
            InitializeComponent();
            DataContext = new EsmDrillInformationHelper(this, model, service);
        }

        public void Dispose() {
            (DataContext as System.IDisposable)?.Dispose();
            DataContext = null;
        }
    }
}

/*
 * Declares the Sc drill service, combining the shared drill and ScDrillModel operations with scope
 * and lab lookups and an update of the model's lab termination point.
 */
using System.Collections.ObjectModel;
using FenteVo.Source.Models;

namespace FenteVo.Modules.Drills.Services
{
    public interface IScDrillService : IDrillService, Shared.Services.IExerciseModelService<Models.ScDrillModel>
    {
        ObservableCollection<PritavikScScope> GetScopes();
        ObservableCollection<PritavikScLabObjective> GetLabObjectives();
        ObservableCollection<PritavikScLabTerminationPoint> GetLabTerminationPoints();
        PritavikScScope GetScope(int id);
        void UpdateLabTerminationPoint(Models.ScDrillModel model);
    }
}

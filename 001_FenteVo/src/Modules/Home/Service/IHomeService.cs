/*
 * Repository contract behind the home screen: it lists each exercise kind for one utility id as
 * observable collections for binding, deletes one record of each kind by id, and gets the default
 * utility and the exercise types for an Exercise.
 */
using System.Collections.ObjectModel;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Home.Service
{
    public interface IHomeService : IRepository
    {
        PritavikUtility GetDefaultUtility();
        ObservableCollection<PritavikDrill> GetDrills(int utilityId);
        ObservableCollection<PritavikFfs> GetFfss(int utilityId);
        ObservableCollection<PritavikFfs> GetFfsScales(int utilityId);
        ObservableCollection<PritavikSw> GetWorkshops(int utilityId);
        ObservableCollection<PritavikSw> GetSeminars(int utilityId);
        ObservableCollection<PritavikTtx> GetTtxs(int utilityId);
        System.Collections.Generic.List<PritavikExerciseType> GetExerciseTypies(Exercise exerciseId);
        void DeleteDrill(int id);
        void DeleteFfs(int id);
        void DeleteWorkshop(int id);
        void DeleteSeminar(int id);
        void DeleteTableTop(int id);
    }
}

/*
 * Query and delete layer for the Home screen's exercise lists, built on the Repository base. Each
 * Get method filters one LightSpeed entity set by utility id, and for some kinds also by exercise
 * type. It then copies the matches into a new ObservableCollection, so the caller gets a list it
 * can bind to the UI. Functional and full-scale rows share one table and are split by a fixed type
 * id. Workshops and seminars share another table and are split by the set of types that belong to
 * each exercise.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using FenteVo.Modules.Home.Views;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.Home.Service
{
    public class HomeService : Repository, IHomeService, IRepository
    {
        public HomeService(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        { }

        public PritavikUtility GetDefaultUtility()
        {
            var queryUtility = from c in ((ModelUnitOfWork)UnitOfWork).PritavikUtilities
                               orderby c.Id
                               select c;

            // FirstOrDefault on the ordered query yields the lowest-id utility, or null when none
            // exist.
            return queryUtility.FirstOrDefault();
        }

        public ObservableCollection<PritavikDrill> GetDrills(int utilityId)
        {
            // A new collection is built on every call, so results already returned do not pick up
            // later changes in the database.
            return new ObservableCollection<PritavikDrill>(((ModelUnitOfWork)UnitOfWork).PritavikDrills.Where(c => c.UtilityId == utilityId));
        }

        /// <summary>
        /// Functional exercises; GetFfsScales gives the full-scale ones.
        /// </summary>
        public ObservableCollection<PritavikFfs> GetFfss(int utilityId)
        {
            return new ObservableCollection<PritavikFfs>(((ModelUnitOfWork)UnitOfWork).PritavikFfs.Where(c => c.UtilityId == utilityId && c.ExerciseTypeId == (int)ExerciseType.Functional));
        }

        public ObservableCollection<PritavikFfs> GetFfsScales(int utilityId)
        {
            return new ObservableCollection<PritavikFfs>(((ModelUnitOfWork)UnitOfWork).PritavikFfs.Where(c => c.UtilityId == utilityId && c.ExerciseTypeId == (int)ExerciseType.FullScale));
        }

        /// <summary>
        /// Workshops and seminars are told apart by the exercise their type belongs to.
        /// </summary>
        public ObservableCollection<PritavikSw> GetWorkshops(int utilityId)
        {
            // Type ids are fetched into a list first and then matched with Contains. For example,
            // if types 3 and 7 belong to Workshop, only PritavikSw rows of this utility with
            // ExerciseTypeId 3 or 7 come back.
            var typeIds = GetExerciseTypies(Exercise.Workshop).Select(t => t.Id).ToList();
            return new ObservableCollection<PritavikSw>(((ModelUnitOfWork)UnitOfWork).PritavikSws.Where(c => c.UtilityId == utilityId && typeIds.Contains(c.ExerciseTypeId)));
        }

        public ObservableCollection<PritavikSw> GetSeminars(int utilityId)
        {
            var typeIds = GetExerciseTypies(Exercise.Seminar).Select(t => t.Id).ToList();
            return new ObservableCollection<PritavikSw>(((ModelUnitOfWork)UnitOfWork).PritavikSws.Where(c => c.UtilityId == utilityId && typeIds.Contains(c.ExerciseTypeId)));
        }

        public ObservableCollection<PritavikTtx> GetTtxs(int utilityId)
        {
            return new ObservableCollection<PritavikTtx>(((ModelUnitOfWork)UnitOfWork).PritavikTtxes.Where(c => c.UtilityId == utilityId));
        }

        public List<PritavikExerciseType> GetExerciseTypies(Exercise exerciseId)
        {
            // Casts the enum to int so it can be compared with the stored ExerciseId column.
            return ((ModelUnitOfWork)UnitOfWork).PritavikExerciseTypes.Where(t => t.ExerciseId == (int)exerciseId).ToList();
        }

        public void DeleteDrill(int id)
        {
            Delete<PritavikDrill, int>(id);
        }

        public void DeleteFfs(int id)
        {
            Delete<PritavikFfs, int>(id);
        }

        /// <summary>
        /// Workshops and seminars are both PritavikSw rows, so these two deletes hit the same table by
        /// id.
        /// </summary>
        public void DeleteWorkshop(int id)
        {
            Delete<PritavikSw, int>(id);
        }

        public void DeleteSeminar(int id)
        {
            Delete<PritavikSw, int>(id);
        }

        public void DeleteTableTop(int id)
        {
            Delete<PritavikTtx, int>(id);
        }
    }
}

/*
 * Runs the home, application and training services against the test database. Rows are written in
 * one unit of work and read back in fresh ones, so each assertion sees stored data rather than
 * objects held in memory. The tests cover the home lists per utility and exercise kind, deleting a
 * drill, the agreement flag and the saved training page.
 */
using System.Linq;
using ElroNix.Modules.TrainingModules.Services;
using FenteVo.Modules.Home.Service;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Xunit;

namespace FenteVo.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, so these tests do not use the shared
    /// test database at the same time.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class HomeServiceTests
    {
        public HomeServiceTests()
        {
            // Runs before each test, because xUnit makes a new instance of the class for every
            // test method.
            TestDatabase.Create();
        }

        [Fact]
        public void HomeListsTheUtilitysExercisesByKindAndDeletesOne()
        {
            int utilityId, drillId;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var repository = new Repository(unitOfWork);
                var utility = new PritavikUtility { UtilityName = "Lakeside Water" };
                var other = new PritavikUtility { UtilityName = "Hillside Water" };
                var drill = new PritavikDrill { Title = "Gate alarm", ExerciseTypeId = (int)ExerciseType.EsmDrill, Utility = utility };
                // The utility objects are never inserted on their own; the test reads utility.Id
                // after SubmitChanges and expects them saved through the exercises that reference
                // them.
                repository.Insert(drill);
                repository.Insert(new PritavikDrill { Title = "Taste complaints", ExerciseTypeId = (int)ExerciseType.CcsDrill, Utility = other });
                repository.Insert(new PritavikFfs { FfsTitle = "Tabletop to field", ExerciseTypeId = (int)ExerciseType.Functional, Utility = utility });
                repository.Insert(new PritavikFfs { FfsTitle = "Citywide", ExerciseTypeId = (int)ExerciseType.FullScale, Utility = utility });
                repository.Insert(new PritavikSw { SwTitle = "ICS basics", ExerciseTypeId = (int)ExerciseType.IcsWorkshop, Utility = utility });
                repository.Insert(new PritavikSw { SwTitle = "CM overview", ExerciseTypeId = (int)ExerciseType.CmSeminar, Utility = utility });
                repository.Insert(new PritavikTtx { Title = "Main break", ExerciseTypeId = (int)ExerciseType.EsmTtx, Utility = utility });
                repository.SubmitChanges();
                utilityId = utility.Id;
                drillId = drill.Id;
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new HomeService(unitOfWork);
                // Each list is filtered by utility and by exercise type. The Functional FFS lands
                // in GetFfss and the FullScale one in GetFfsScales, and the workshop and seminar
                // split the same way. The drill of the other utility appears in none of them.
                Assert.Equal(new[] { "Gate alarm" }, service.GetDrills(utilityId).Select(d => d.Title));
                Assert.Equal(new[] { "Tabletop to field" }, service.GetFfss(utilityId).Select(f => f.FfsTitle));
                Assert.Equal(new[] { "Citywide" }, service.GetFfsScales(utilityId).Select(f => f.FfsTitle));
                Assert.Equal(new[] { "ICS basics" }, service.GetWorkshops(utilityId).Select(s => s.SwTitle));
                Assert.Equal(new[] { "CM overview" }, service.GetSeminars(utilityId).Select(s => s.SwTitle));
                Assert.Equal(new[] { "Main break" }, service.GetTtxs(utilityId).Select(t => t.Title));
                // For the drill kind, the expected exercise type ids are 1 through 5, in that
                // order.
                Assert.Equal(new[] { 1, 2, 3, 4, 5 }, service.GetExerciseTypies(Exercise.Drill).Select(t => t.Id));

                service.DeleteDrill(drillId);
                // The delete takes effect only when SubmitChanges is called on the same service.
                service.SubmitChanges();
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                Assert.Empty(new HomeService(unitOfWork).GetDrills(utilityId));
                // One drill row remains, the other utility's, so the delete removed only the
                // requested row.
                Assert.Equal(1, new Repository(unitOfWork).Count<PritavikDrill>());
            }
        }

        [Fact]
        public void AgreementFlagIsSavedAndRead()
        {
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new ApplicationService(unitOfWork);
                // On a fresh database the flag reads false. After that it reads back whatever
                // UpdateUserAccess stored, and the next two units of work check both values.
                Assert.False(service.IsUserFirstTimeAccess());
                service.UpdateUserAccess(true);
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new ApplicationService(unitOfWork);
                Assert.True(service.IsUserFirstTimeAccess());
                service.UpdateUserAccess(false);
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                Assert.False(new ApplicationService(unitOfWork).IsUserFirstTimeAccess());
        }

        [Fact]
        public void TrainingResumesAtThePageSavedOnLeaving()
        {
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new TrainingModuleService(unitOfWork);
                // Nothing has been saved yet, so there is no page to resume. The test then stores
                // the page key on the application row with id 1 and expects the service to return
                // it.
                Assert.Null(service.GetLastViewModule());

                // As the training screen's Home and Manage Utility buttons do.
                var application = service.Find<PritavikApplication, int>(1);
                application.SelectedTrainingItem = "Module2.Module2Page1";
                service.SubmitChanges();
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                Assert.Equal("Module2.Module2Page1", new TrainingModuleService(unitOfWork).GetLastViewModule());
        }
    }
}

/*
 * Checks the drill wizard's step helpers against the database that TestDatabase sets up. Each test
 * sets the static ApplicationModel (exercise type, title and the utility saved in the constructor)
 * and opens a unit of work. It creates the matching drill service, takes a model from its
 * CreateModel, and builds helpers from a view, that model and the service. Views are either small
 * classes that record what the helper sets or Stand proxies that answer every call with a default.
 * Some tests send events through EventDispatcher while a helper exists, then read the helper's or
 * model's state.
 */
using System;
using System.Linq;
using System.Reflection;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Xunit;

namespace FenteVo.Tests
{
    /// <summary>
    /// Drill wizard step helpers over a fresh database, with stand-in views (the step helpers touch
    /// their view only through its interface).
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class DrillWizardTests
    {
        /// <summary>
        /// xUnit makes a new instance per test, so this runs before every test. It calls
        /// TestDatabase.Create, saves one utility and makes it ApplicationModel.Utility. The
        /// Collection attribute keeps these tests from running in parallel with others in that
        /// collection, which matters because ApplicationModel is static and shared.
        /// </summary>
        public DrillWizardTests()
        {
            TestDatabase.Create();
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var repository = new Repository(unitOfWork);
                var utility = new PritavikUtility { UtilityName = "Lakeside Water" };
                repository.Insert(utility);
                repository.SubmitChanges();
                ApplicationModel.Utility = utility;
            }
        }

        /// <summary>
        /// Records the roles the participants helper passes to SetDefaultRole and
        /// SetDefaultPlayerRole, so tests can compare them; every other member does nothing.
        /// </summary>
        private class ParticipantsView : IIdentifyParticipants
        {
            public PritavikRole TeamRole, PlayerRole;
            public void RefreshRoleResponsibilities(string str) { }
            public void ObserverResponsibilities(string str) { }
            public void RefreshPlayerRoleResponsibilities(string str) { }
            public void SetDefaultRole(PritavikRole role) { TeamRole = role; }
            public void SetDefaultPlayerRole(PritavikRole role) { PlayerRole = role; }
            public void EnableObserversGrid() { }
            public void DisableObserversGrid() { }
            public void SetDefaults(ExerciseType exerciseType) { }
            public void ClearResponsePartnerOptionSelection() { }
            public void Dispose() { }
        }

        /// <summary>
        /// The data-stream view has only Dispose to implement here, and it does nothing.
        /// </summary>
        private class DataStreamsView : IPhsDataStreams
        {
            public void Dispose() { }
        }

        /// <summary>A stand-in for any view or document helper interface: every call does nothing.</summary>
        public class Stand : DispatchProxy
        {
            /// <summary>
            /// A method returning a value type gets that type's default, for example false for bool
            /// or 0 for int. Methods returning void or a reference type get null.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args)
            {
                return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
            }

            public static object For(Type type)
            {
                // DispatchProxy.Create<T, TProxy>() takes two type arguments and no parameters, so
                // it is found by that arity and made generic for a type known only at run time.
                // DispatchProxy requires the type to be an interface.
                return typeof(DispatchProxy).GetMethod("Create", 2, Type.EmptyTypes).MakeGenericMethod(type, typeof(Stand)).Invoke(null, null);
            }
        }

        /// <summary>
        /// Creating or opening a drill builds every step of its wizard at once: each
        /// step helper that takes the drill's model builds, for a new drill and for the same drill
        /// saved and loaded again.
        /// </summary>
        [Theory]
        [InlineData(ExerciseType.EsmDrill, typeof(EsmDrillService))]
        [InlineData(ExerciseType.CcsDrill, typeof(CcsDrillService))]
        [InlineData(ExerciseType.PhsDrill, typeof(PhsDrillService))]
        [InlineData(ExerciseType.ScDrill, typeof(ScDrillService))]
        [InlineData(ExerciseType.WqmDrill, typeof(WqmDrillService))]
        public void EveryStepHelperBuildsForANewAndASavedDrill(ExerciseType type, Type serviceType)
        {
            ApplicationModel.ExerciseType = type;
            ApplicationModel.Exercise = Exercise.Drill;
            // Keeps concrete types whose base type is a generic BaseViewHelper. A generic type's
            // Name carries an arity suffix such as "`2", hence StartsWith. They must sit in
            // DrillHelper's namespace or be named IdentifyResponseProceduresHelper.
            var helpers = typeof(DrillModel).Assembly.GetTypes().Where(t => (t.Namespace == typeof(DrillHelper<,,,>).Namespace || t.Name == "IdentifyResponseProceduresHelper")
                && !t.IsAbstract && t.BaseType != null && t.BaseType.IsGenericType && t.BaseType.Name.StartsWith("BaseViewHelper")).ToList();
            // The first pass uses a model straight from CreateModel. The second inserts it, loads
            // it back by the returned id and builds from the loaded one. Each pass sets a
            // different exercise title.
            foreach (var saved in new[] { false, true })
            {
                ApplicationModel.ExerciseTitle = "Drill " + saved;
                using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                {
                    object service = Activator.CreateInstance(serviceType, unitOfWork);
                    object model = serviceType.GetMethod("CreateModel").Invoke(service, null);
                    if (saved)
                    {
                        // InsertModel is looked up by the model's runtime type because the service
                        // may have overloads; its return value is the id passed to LoadModel.
                        var id = serviceType.GetMethod("InsertModel", new[] { model.GetType() }).Invoke(service, new[] { model });
                        model = serviceType.GetMethod("LoadModel").Invoke(service, new[] { id });
                    }
                    int built = 0;
                    // Only helpers whose base type's second generic argument accepts this model
                    // are tried, and every public constructor of each is tried.
                    foreach (var ctor in helpers.Where(h => h.BaseType.GetGenericArguments()[1].IsInstanceOfType(model)).SelectMany(h => h.GetConstructors()))
                    {
                        var parameters = ctor.GetParameters();
                        // Constructors with no parameter that can take the model are skipped and
                        // not counted.
                        if (!parameters.Any(p => p.ParameterType.IsInstanceOfType(model)))
                            continue;
                        // Each parameter gets the model if it fits, else the service, else a Stand
                        // proxy. The model is tried first, so a parameter both could fill receives
                        // the model.
                        ctor.Invoke(parameters.Select(p => p.ParameterType.IsInstanceOfType(model) ? model : p.ParameterType.IsInstanceOfType(service) ? service : Stand.For(p.ParameterType)).ToArray());
                        built++;
                    }
                    // This counts constructors, not helper types, so a helper with two fitting
                    // constructors counts twice.
                    Assert.True(built >= 10);
                }
            }
        }

        /// <summary>
        /// The participants step is built with the drill: it opens on the drill's team
        /// role and first player role, which the seed gives each drill type.
        /// </summary>
        [Theory]
        [InlineData(ExerciseType.EsmDrill, new[] { 2, 3, 4 })]
        [InlineData(ExerciseType.CcsDrill, new[] { 3, 4, 21, 22, 23 })]
        [InlineData(ExerciseType.PhsDrill, new[] { 5, 21, 25, 26 })]
        [InlineData(ExerciseType.ScDrill, new[] { 10, 11, 12, 13 })]
        [InlineData(ExerciseType.WqmDrill, new[] { 3, 4, 5, 21, 24 })]
        public void ParticipantsStepOpensOnTheDrillsTeamAndPlayerRoles(ExerciseType type, int[] playerRoles)
        {
            ApplicationModel.ExerciseType = type;
            ApplicationModel.ExerciseTitle = "Spring drill";
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                IDrillService service;
                DrillModel model;
                // The default branch covers WqmDrill and any other type passed in.
                switch (type)
                {
                    case ExerciseType.EsmDrill: { var s = new EsmDrillService(unitOfWork); service = s; model = s.CreateModel(); break; }
                    case ExerciseType.CcsDrill: { var s = new CcsDrillService(unitOfWork); service = s; model = s.CreateModel(); break; }
                    case ExerciseType.PhsDrill: { var s = new PhsDrillService(unitOfWork); service = s; model = s.CreateModel(); break; }
                    case ExerciseType.ScDrill: { var s = new ScDrillService(unitOfWork); service = s; model = s.CreateModel(); break; }
                    default: { var s = new WqmDrillService(unitOfWork); service = s; model = s.CreateModel(); break; }
                }
                var view = new ParticipantsView();
                var helper = new IdentifyParticipantsHelper(view, model, service);

                // TeamRole is whatever the helper passed to SetDefaultRole while it was being
                // built.
                Assert.Equal((int)Role.Evaluator, view.TeamRole.Id);
                // Ids are sorted before comparing, so the inline data must be listed in ascending
                // order; Assert.Equal compares the sequences element by element.
                Assert.Equal(playerRoles, model.PlayerRoles.Select(r => r.Id).OrderBy(id => id));
                // Assert.Same requires the very instance given to SetDefaultPlayerRole, not just
                // an equal one.
                Assert.Same(view.PlayerRole, helper.SelectedRole);
                helper.Dispose();
            }
        }

        /// <summary>
        /// A custom event detection system added from the PHS data-stream step can be
        /// ticked at once: user-defined systems are never disabled.
        /// </summary>
        [Fact]
        public void AddedEventDetectionSystemCanBeTicked()
        {
            ApplicationModel.ExerciseType = ExerciseType.PhsDrill;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new PhsDrillService(unitOfWork);
                var helper = new PhsDataStreamHelper(new DataStreamsView(), service.CreateModel(), service);
                // The new system travels in the event's "NewEds" attribute. It is dispatched while
                // the helper exists, so the helper can handle it before Dispose.
                var added = new Event("DrillCustomEventDetectionSystemAdded");
                added.Attributes["NewEds"] = new PritavikPhsEventDetectionSystem { EventDetectionSystem = "Hospital calls", Abbreviation = "HC", IsUserDefined = true };
                EventDispatcher.DispatchEvent(added);
                helper.Dispose();

                var eds = helper.PhsEventDetectionSystems.Single(e => e.Abbreviation == "HC");
                Assert.True(eds.Enabled);
                // Ticking the system must add it to the model's SelectedEventDetectionSystems,
                // which the next line checks.
                eds.IsChecked = true;
                Assert.Contains(eds, helper.Model.SelectedEventDetectionSystems);
            }
        }

        /// <summary>
        /// Another event detection system picked while a PHS alert is edited goes to that alert.
        /// </summary>
        [Fact]
        public void APhsAlertBeingEditedTakesTheDetectionSystemPicked()
        {
            ApplicationModel.ExerciseType = ExerciseType.PhsDrill;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new PhsDrillService(unitOfWork);
                var model = service.CreateModel();
                var calls = new PritavikPhsEventDetectionSystem { Id = 1, EventDetectionSystem = "Hospital calls" };
                var sales = new PritavikPhsEventDetectionSystem { Id = 2, EventDetectionSystem = "Drug sales" };
                model.SelectedEventDetectionSystems.Add(calls);
                model.SelectedEventDetectionSystems.Add(sales);
                // The alert starts linked to "Hospital calls" (id 1), so the later check on id 2
                // shows the pick changed it.
                var alert = new PritavikPhsDrillAlert { AlertNumber = 1, EventDetectionSystemId = calls.Id };
                model.PhsDrillAlerts.Add(alert);
                var helper = new PhsAlertInformationHelper((IPhsAlertInformation)Stand.For(typeof(IPhsAlertInformation)), model, service);

                // Running the command with the alert sets model.PhsAlert; setting SelectedEDS then
                // writes sales.Id (2) into that alert's EventDetectionSystemId.
                helper.AddEditDetailsClicked.Execute(alert);
                helper.SelectedEDS = sales;
                Assert.Equal(sales.Id, model.PhsAlert.EventDetectionSystemId);
            }
        }

        /// <summary>
        /// A termination point added during a drill's information step joins the step's
        /// list once TerminationAdded arrives, and only points of the drill's own type do.
        /// </summary>
        [Fact]
        public void AddedTerminationPointJoinsTheStepList()
        {
            ApplicationModel.ExerciseType = ExerciseType.WqmDrill;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new WqmDrillService(unitOfWork);
                var model = service.CreateModel();
                var helper = new WqmDrillInformationHelper((IWqmDrillInformation)Stand.For(typeof(IWqmDrillInformation)), model, service);
                // The points are saved through a second unit of work and submitted before the
                // event, so the helper has to read them from the database to see them.
                using (var other = UnitOfWorkFactory.CreateUnitOfWork())
                {
                    var repository = new Repository(other);
                    // One point matches the drill's type (WqmDrill) and one does not (ScDrill).
                    repository.Insert(new PritavikTerminationPoint { Name = "Lab confirms", ExerciseTypeId = (int)ExerciseType.WqmDrill });
                    repository.Insert(new PritavikTerminationPoint { Name = "Sampling ends", ExerciseTypeId = (int)ExerciseType.ScDrill });
                    repository.SubmitChanges();
                }
                // The count is taken before the event, so the check below counts only what
                // TerminationAdded brings in.
                var count = model.TerminationPoints.Count;
                EventDispatcher.DispatchEvent(new Event("TerminationAdded"));
                helper.Dispose();

                // Exactly one more point is expected: the WqmDrill point joins and the ScDrill one
                // does not.
                Assert.Equal(count + 1, model.TerminationPoints.Count);
                Assert.Equal("Lab confirms", model.TerminationPoints.Last().Name);
            }
        }
    }
}

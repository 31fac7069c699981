using System.Collections.ObjectModel;
using System.Linq;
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

        private class DataStreamsView : IPhsDataStreams
        {
            public void Dispose() { }
        }

        /// <summary>
        /// The participants step is built with the drill (job 41–46): it opens on the drill's team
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

                Assert.Equal((int)Role.Evaluator, view.TeamRole.Id);
                Assert.Equal(playerRoles, model.PlayerRoles.Select(r => r.Id).OrderBy(id => id));
                Assert.Same(view.PlayerRole, helper.SelectedRole);
                helper.Dispose();
            }
        }

        /// <summary>
        /// A custom event detection system added from the PHS data-stream step (job 37) can be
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
                var added = new Event("DrillCustomEventDetectionSystemAdded");
                added.Attributes["NewEds"] = new PritavikPhsEventDetectionSystem { EventDetectionSystem = "Hospital calls", Abbreviation = "HC", IsUserDefined = true };
                EventDispatcher.DispatchEvent(added);
                helper.Dispose();

                var eds = helper.PhsEventDetectionSystems.Single(e => e.Abbreviation == "HC");
                Assert.True(eds.Enabled);
                eds.IsChecked = true;
                Assert.Contains(eds, helper.Model.SelectedEventDetectionSystems);
            }
        }
    }
}

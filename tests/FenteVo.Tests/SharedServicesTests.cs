/*
 * Checks ExerciseService queries over seeded lookups: objectives, roles with their
 * responsibilities, alarm types, termination points and introduction methods. It also runs two
 * validators without a database. Rows are written in one unit of work and read in a fresh one. The
 * title validator gets a stub title service, under which only one title counts as taken.
 */
using System.Collections.Generic;
using System.Linq;
using FenteVo.Modules.Shared.Models;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Validators;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using FenteVo.Source.Validators;
using Xunit;

namespace FenteVo.Tests
{
    [Collection(TestDatabase.Collection)]
    public class SharedServicesTests
    {
        public SharedServicesTests()
        {
            TestDatabase.Create();
        }

        [Fact]
        public void ObjectiveQueriesGiveTheTypesSeedRowsAndCustomSubObjectives()
        {
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new ExerciseService(unitOfWork);
                // The seeded main objectives of the ESM drill, by id and in the order returned.
                Assert.Equal(new[] { 1, 5, 11, 16 }, service.GetMainObjectives(ExerciseType.EsmDrill).Select(o => o.Id));
                // The ids are sorted before comparing, because only the set of ids is checked
                // here.
                Assert.Equal(new[] { 17, 18, 20, 39, 40 }, service.GetObjectives(ExerciseType.ScDrill).Select(o => o.Id).OrderBy(i => i));
                Assert.Equal(219, service.GetFirstObjective(ExerciseType.OsSeminar).Id);
                // The ICS seminar type has no first objective, and the query returns null rather
                // than throwing.
                Assert.Null(service.GetFirstObjective(ExerciseType.IcsSeminar));

                // A custom sub-objective, saved as the custom objective screen saves it.
                service.Insert(new PritavikObjective { Title = "Check the fence line", ExerciseTypeId = (int)ExerciseType.EsmDrill, ParentId = 1, IsSys = false, OrderId = 1 });
                service.SubmitChanges();
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new ExerciseService(unitOfWork);
                Assert.Equal(new[] { "Check the fence line" }, service.GetSubObjectives(1).Select(o => o.Title));
                // The new child does not count as a main objective, so there are still four.
                Assert.Equal(4, service.GetMainObjectives(ExerciseType.EsmDrill).Count);
                var tree = service.GetObjectivesAsTree(ExerciseType.EsmDrill);
                // The tree puts each parent's children directly after it, so the custom child sits
                // between the first and second main objectives.
                Assert.Equal(new[] { "Alert Detection", "Check the fence line", "Alert Notifications", "Alert Investigation", "Alert Validation" }, tree.Select(o => o.Title));
                Assert.True(tree[0].IsParent);
                // The parent is flagged IsParent, and its child carries level 20 in the tree.
                Assert.Equal(20u, tree[1].Level);
            }
        }

        [Fact]
        public void RolesOfATypeAreThoseWithResponsibilitiesForTheExerciseType()
        {
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new ExerciseService(unitOfWork);
                // Two responsibilities of one role for the ESM tabletop, and one for the CCS
                // tabletop.
                service.Insert(new PritavikRoleExerciseResponsibility { RoleId = (int)Role.ScadaOperator, ExerciseTypeId = (int)ExerciseType.EsmTtx, Responsibility = "Watch the alarms" });
                service.Insert(new PritavikRoleExerciseResponsibility { RoleId = (int)Role.ScadaOperator, ExerciseTypeId = (int)ExerciseType.EsmTtx, Responsibility = "Call the supervisor" });
                service.Insert(new PritavikRoleExerciseResponsibility { RoleId = (int)Role.ScadaOperator, ExerciseTypeId = (int)ExerciseType.CcsTtx, Responsibility = "Log complaints" });
                service.SubmitChanges();
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new ExerciseService(unitOfWork);
                // The two ESM rows give a single role, so roles are returned once per role, not
                // once per responsibility row.
                var scada = Assert.Single(service.GetRoles(RoleType.Player, ExerciseType.EsmTtx));
                Assert.Equal("SCADA Operator", scada.RoleName);
                // No responsibility rows exist for these types, so no roles come back.
                Assert.Empty(service.GetRoles(RoleType.Team, ExerciseType.CmSeminar));
                Assert.Empty(service.GetRoles(RoleType.Player, ExerciseType.PhsTtx));
                // Responsibilities of one role and type are joined with a newline, in insertion
                // order.
                Assert.Equal("Watch the alarms\nCall the supervisor", service.GetRoleResponsibilities(ExerciseType.EsmTtx, Role.ScadaOperator));
                // Same, not just equal: within one unit of work, GetRole returns the object that
                // GetRoles already returned for that role id.
                Assert.Same(scada, service.GetRole(new ParticipantRoleViewModel { RoleId = (int)Role.ScadaOperator }));

                // The role counts as used only once a drill participant row references it.
                Assert.False(service.FindUsedRole(scada));
                service.Insert(new PritavikDrillParticipant { RoleId = scada.Id });
                service.SubmitChanges();
                Assert.True(service.FindUsedRole(scada));
            }
        }

        [Fact]
        public void LookupsAreFilteredByExerciseTypeAndParent()
        {
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new ExerciseService(unitOfWork);
                Assert.Equal(new[] { 1, 2, 3, 4 }, service.GetMainAlarmTypes(ExerciseType.EsmDrill).Select(a => a.Id));
                // The full list adds id 13, the only sub-type, whose parent is type 3.
                Assert.Equal(new[] { 1, 2, 3, 4, 13 }, service.GetAllAlarmTypes(ExerciseType.EsmDrill).Select(a => a.Id));
                Assert.Equal(new[] { 13 }, service.GetSubAlarmTypes(3).Select(a => a.Id));
                Assert.Equal(new[] { 5 }, service.GetTerminationPoints(ExerciseType.EsmDrill).Select(t => t.Id));
                Assert.Equal(new[] { 9 }, service.GetIntroductionMethods(ExerciseType.CcsDrill).Select(m => m.Id));
            }
        }

        [Fact]
        public void WholeModelCheckOfAValidatorReportsItsFailure()
        {
            var validator = new TtxCcsDetailValidator();
            // Type, location and time are filled, so the only failure left is the missing
            // aesthetic quality.
            var alert = new PritavikTtxCcs { AlarmTypeId = 1, AlertLocation = "Plant", AlertTime = System.DateTime.Now };
            Assert.Equal("Please select aesthetic quality.", Assert.Single(validator.Validate(alert).Errors).ErrorMessage);

            alert.PritavikTtxCcsAestheticQualities.Add(new PritavikTtxCcsAestheticQuality { AestheticQualityId = 4 });
            // Quality id 4 asks for its Other text; once that text is set, the alert validates.
            Assert.Equal("Please enter aesthetic quality other infomation.", Assert.Single(validator.Validate(alert).Errors).ErrorMessage);
            alert.PritavikTtxCcsAestheticQualities[0].Other = "Oily film";
            Assert.True(validator.Validate(alert).IsValid);
        }

        private class TitleService : IExerciseTitleService
        {
            /// <summary>
            /// Stub in which only this one title counts as taken.
            /// </summary>
            public bool ExistsExerciseWithTitle(string title)
            {
                return title == "Gate alarm";
            }
        }

        [Fact]
        public void ExerciseTitleMustBeGivenUnusedAndHaveATypeChecked()
        {
            var validator = new ExerciseTitleValidator(new TitleService());
            var types = new List<PritavikExerciseType> { new PritavikExerciseType { IsChecked = true } };

            // The validator accepts a new title with a ticked type. It rejects an empty title,
            // rejects the taken title with only the duplicate message, and rejects a type list
            // with nothing ticked.
            Assert.True(validator.Validate(new ExerciseTitleModel { Title = "Night intrusion", ExerciseTypeList = types }).IsValid);
            Assert.False(validator.Validate(new ExerciseTitleModel { Title = "", ExerciseTypeList = types }).IsValid);
            var duplicate = validator.Validate(new ExerciseTitleModel { Title = "Gate alarm", ExerciseTypeList = types });
            Assert.Equal("An exercise with this name already exists.", Assert.Single(duplicate.Errors).ErrorMessage);
            Assert.False(validator.Validate(new ExerciseTitleModel { Title = "Night intrusion", ExerciseTypeList = new List<PritavikExerciseType> { new PritavikExerciseType() } }).IsValid);
        }
    }
}

/*
 * Drives the table-top step helpers the way their step views do, against a model built by the
 * exercise's service on a fresh database copy. Each test first sets the process-wide
 * `ApplicationModel.ExerciseType`, then creates a unit of work, a service, its model and a helper.
 * It then changes helper properties or runs helper commands, and asserts on the model collections
 * and fields the helper keeps in step. A small view class fills in for the step views and records
 * the one value a test reads back.
 */
using System.Linq;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Xunit;

namespace FenteVo.Tests
{
    /// <summary>
    /// TTX step helpers as their step views drive them (the views themselves stand in here: WPF
    /// doesn't run), on a model made by the exercise's service.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class TableTopStepTests
    {
        /// <summary>
        /// Implements all three view interfaces with empty members. The exception is
        /// `ShowHideSubAlarmType`, which keeps the last type it was given so a test can compare it
        /// with the model.
        /// </summary>
        private class View : ICmpComponentAlertSelection, ICmpIdentifyContaminant, IScComponentAlert
        {
            public int SubAlarmType;
            public void ShowOtherComponentType() { }
            public void HideOtherComponentType() { }
            public void ShowHideSubAlarmType(int type) { SubAlarmType = type; }
            public void ShowHideSubAlarmOther(bool isVisible) { }
            public void ShowHideFacilityTypeOther(bool isVisible) { }
            public void Dispose() { }
        }

        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own database copy and
        /// a utility with Id 1 set before any service runs.
        /// </summary>
        public TableTopStepTests()
        {
            TestDatabase.Create();
            ApplicationModel.Utility = new PritavikUtility { Id = 1 };
        }

        [Fact]
        public void CmpAlertSelectionKeepsARecordPerTickedAlert()
        {
            // `ExerciseType` is static and shared by every test in the collection, so each test
            // sets it before creating its service.
            ApplicationModel.ExerciseType = ExerciseType.CmpTtx;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new CmpTtxService(unitOfWork);
                CmpTtxModel model = service.CreateModel();
                var helper = new CmpComponentAlertHelper(new View(), model, service);

                // Ticking WQM and SC: both become alerts, but SC is no alert a site characterization follows.
                helper.CheckList.Single(x => x.Id == 10).IsChecked = true;
                // Records appear in tick order, so this gives 10 then 50 in the full list. Only 10
                // also lands in the `Select` list.
                helper.CheckList.Single(x => x.Id == 50).IsChecked = true;
                Assert.Equal(new[] { (10, "Wqm"), (50, "Sc") }, model.PritavikTtxCmComponentAlerts.Select(a => (a.ComponentAlertId, a.ComponentAlertOther)));
                Assert.Equal(new[] { 10 }, model.PritavikTtxCmComponentAlertsSelect.Select(a => a.ComponentAlertId));

                // An "Other" component is ticked, then named.
                var other = Assert.Single(helper.OtherList);
                // The "Other" entry is ticked before it has a name. Its record (id 60) is then
                // updated in place as the name changes, not added again.
                other.IsChecked = true;
                other.Name = "Lab spill";
                Assert.Equal("Lab spill", model.PritavikTtxCmComponentAlerts.Single(a => a.ComponentAlertId == 60).ComponentAlertOther);
                // Renamed afterwards, the same record takes the new name.
                other.Name = "Lab fire";
                Assert.Equal("Lab fire", model.PritavikTtxCmComponentAlerts.Single(a => a.ComponentAlertId == 60).ComponentAlertOther);

                // Unticking removes id 10 from both lists, leaving 50 and 60 in the full list and
                // only 60 in the `Select` list.
                helper.CheckList.Single(x => x.Id == 10).IsChecked = false;
                Assert.Equal(new[] { 50, 60 }, model.PritavikTtxCmComponentAlerts.Select(a => a.ComponentAlertId));
                Assert.Equal(new[] { 60 }, model.PritavikTtxCmComponentAlertsSelect.Select(a => a.ComponentAlertId));
            }
        }

        /// <summary>
        /// Opening an intrusion alert whose video question is unanswered leaves it unanswered, so
        /// the rule that asks for an answer still holds it back.
        /// </summary>
        [Fact]
        public void CmpEsmAlertOpenedWithTheVideoQuestionUnansweredStaysUnanswered()
        {
            ApplicationModel.ExerciseType = ExerciseType.CmpTtx;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new CmpTtxService(unitOfWork);
                var helper = new CmpEsmAlertInformationHelper((ICmpEsmAlertInformation)DrillWizardTests.Stand.For(typeof(ICmpEsmAlertInformation)), service.CreateModel(), service);
                var detail = new PritavikTtxCmEsmDetail { AlarmTypeId = 138 };
                // Opens the add/edit command on a detail whose `IsAlarmTypeNoVideo` is null. The
                // asserts check the helper neither sets it nor turns `NoVideo` on.
                helper.AddEditDetailsClicked.Execute(detail);

                Assert.Null(detail.IsAlarmTypeNoVideo);
                Assert.False(helper.NoVideo);
            }
        }

        [Fact]
        public void CmpContaminantStepStoresTheIncidentTypeChosen()
        {
            ApplicationModel.ExerciseType = ExerciseType.CmpTtx;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new CmpTtxService(unitOfWork);
                CmpTtxModel model = service.CreateModel();
                var helper = new CmpIdentifyContaminantHelper(new View(), model, service);
                // Each setter writes the incident type id onto the first CMP record. The second
                // setter replaces the first, so the stored type follows the latest choice.
                helper.IsIntentional = true;
                Assert.Equal("Intentional", model.IncidentTypes.Single(x => x.Id == model.Ttx.PritavikTtxCms[0].IncidentTypeId).Name);
                helper.IsAccident = true;
                Assert.Equal("Accident", model.IncidentTypes.Single(x => x.Id == model.Ttx.PritavikTtxCms[0].IncidentTypeId).Name);
            }
        }

        [Fact]
        public void ScEsmAlertLeavesOutTheImportantNoteOutsideTheUtilityScope()
        {
            ApplicationModel.ExerciseType = ExerciseType.ScTtx;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new ScTtxService(unitOfWork);
                ScTtxModel model = service.CreateModel();
                // The scope is set before the helper is built, and the helper reads it when
                // describing the chosen alarm type.
                model.SetScScopesEnabledDisabled(2);
                var view = new View();
                var helper = new ScComponentAlertHelper(view, model, service);
                // Selecting alarm type 162 stores it on the model and passes it to the view's
                // `ShowHideSubAlarmType`, as the next assert checks.
                helper.SelectAlarmType.Execute(162);
                Assert.DoesNotContain("Important Note", helper.Description);
                Assert.Equal((162, 162), (model.ScTtx.AlarmTypeId.Value, view.SubAlarmType));
                // The model's sub-alarm types are reloaded for the chosen alarm type, here leaving
                // only id 179.
                Assert.Equal(new[] { 179 }, model.SubAlarmTypes.Select(x => x.Id));
            }
        }
    }
}

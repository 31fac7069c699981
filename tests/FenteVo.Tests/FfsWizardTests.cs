/*
 * Drives the FFS wizard's participants, consequence management and component alert steps on a
 * model from FfsService.CreateModel, without saving it. Each step is worked through its helper.
 * Building a helper reads the model at once, and ticking rows or changing the model's collections
 * afterwards updates the model's alert lists, times and details. The constructor gives every test
 * a fresh database, a stored utility and a Functional exercise in the static ApplicationModel.
 * FfsAnswerTests reuses that setup by constructing an instance.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.FunctionalFullScale.Helpers;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Xunit;

namespace FenteVo.Tests
{
    /// <summary>
    /// The FFS wizard on a new exercise's model: the participants step's roles, and the scenario
    /// steps "Component Alert Selection" and "Component Alert Times" through their helpers (neither
    /// touches its view).
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class FfsWizardTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test, and the
        /// static ApplicationModel values are set again each time.
        /// </summary>
        public FfsWizardTests()
        {
            // This must come first: it points DataDirectory at a new copy of the database, which
            // the unit of work below then opens.
            TestDatabase.Create();
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new ExerciseService(unitOfWork);
                var utility = new PritavikUtility { UtilityName = "Lakeside Water" };
                // The utility is committed before it becomes the application's utility.
                service.Insert(utility);
                service.SubmitChanges();
                ApplicationModel.Utility = utility;
            }
            // This is the default type; the theory overrides it for each case.
            ApplicationModel.ExerciseType = ExerciseType.Functional;
            ApplicationModel.ExerciseTitle = "Reservoir intrusion";
        }

        /// <summary>
        /// The participants step needs a team participant, and the documents step enables a role
        /// checklist for each participant in one of the FFS roles: these roles must be offered.
        /// </summary>
        [Theory]
        [InlineData(ExerciseType.Functional)]
        [InlineData(ExerciseType.FullScale)]
        public void ParticipantsStepOffersTheTeamEvaluatorAndTheRolesWithChecklists(ExerciseType type)
        {
            // The constructor's Functional is replaced before the model is created, so both
            // exercise types are checked.
            ApplicationModel.ExerciseType = type;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var model = new FfsService(unitOfWork).CreateModel();
                Assert.Contains(model.TeamRoles, r => r.Id == (int)Role.Evaluator);
                // Except keeps the listed ids that are not offered; an empty result means all
                // eight are offered, though others may be offered too.
                Assert.Empty(new[] { 92, 93, 94, 95, 96, 97, 99, 124 }.Except(model.UtilityCompSpecPersonnelRoles.Select(r => r.Id)));
                // Range(112, 12) covers the ids 112 through 123.
                Assert.Empty(Enumerable.Range(112, 12).Except(model.UtilityIncCmdSysPersonnelRoles.Select(r => r.Id)));
            }
        }

        /// <summary>
        /// A view that keeps the five flags last passed to ShowSections, in parameter order; its
        /// other members do nothing.
        /// </summary>
        private class ConsequenceManagementView : IConsequenceManagement
        {
            public bool[] Sections;
            public void ShowOtherResponseType() { }
            public void HideOtherResponseType() { }
            public void ShowSections(bool siteCharacterization, bool wqm, bool ccsOrPhs, bool responsePartner, bool laboratorySampleAnalysis)
            {
                Sections = new[] { siteCharacterization, wqm, ccsOrPhs, responsePartner, laboratorySampleAnalysis };
            }
            public void Dispose() { }
        }

        /// <summary>
        /// The consequence management step shows the site characterization and laboratory sample
        /// analysis sections of the objectives ticked.
        /// </summary>
        [Fact]
        public void ConsequenceManagementShowsTheSectionsOfTheTickedObjectives()
        {
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new FfsService(unitOfWork);
                var model = service.CreateModel();
                var view = new ConsequenceManagementView();
                // Only site characterization is ticked before the helper is built.
                model.Objectives.Single(o => o.Id == (int)Objective.FunctionalSiteCharacterization).IsChecked = true;
                // Building the helper is what calls ShowSections; the test reads the flags
                // straight after.
                new ConsequenceManagementHelper(view, model, service);
                Assert.Equal(new[] { true, false, false, false, false }, view.Sections);

                model.Objectives.Single(o => o.Id == (int)Objective.FunctionalLaboratorySampleAnalysis).IsChecked = true;
                // A second helper on the same view reflects the newly ticked objective: the fifth
                // flag turns on and the first stays on.
                new ConsequenceManagementHelper(view, model, service);
                Assert.Equal(new[] { true, false, false, false, true }, view.Sections);
            }
        }

        [Fact]
        public void TickedAlertsJoinTheAlertListsAndAnUntickedAlertTakesItsTimesAndDetailsWithIt()
        {
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new FfsService(unitOfWork);
                var model = service.CreateModel();
                var helper = new ComponentAlertHelper(null, model, service);

                // Other is not a checklist row; it is offered through OtherList instead.
                Assert.DoesNotContain(helper.CheckList, row => row.Id == (int)FfsComponentAlert.Other);
                helper.CheckList.First(row => row.Id == (int)FfsComponentAlert.Ccs).IsChecked = true;
                helper.CheckList.First(row => row.Id == (int)FfsComponentAlert.Sc).IsChecked = true;
                var other = helper.OtherList.Single();
                other.IsChecked = true;
                other.Name = "Tank level";

                // SC evidence is an alert of the exercise (timed from the full list) but never one to characterize.
                Assert.Equal(new[] { 20, 50, 60 }, model.PritavikFfsComponentAlerts.Select(a => a.ComponentAlertId).OrderBy(id => id));
                // Sc is missing from this list, and each entry's name comes from
                // ComponentAlertOther, with the Ccs row carrying "Ccs". Sorting makes the order
                // irrelevant.
                Assert.Equal(new[] { "Ccs", "Tank level" }, model.PritavikFfsComponentAlertsSelect.Select(a => a.ComponentAlertOther).OrderBy(n => n));

                // This gives Ccs (alert id 20) a time row and a detail, so unticking it can be
                // seen to remove both.
                model.ComponentAlertTimes = new ObservableCollection<ComponentAlertInfo> { new ComponentAlertInfo { AlertTypeId = 20, AlertType = "Ccs" } };
                model.CcsDetails.Add(new PritavikFfsCcsDetail { AlertNumber = 1 });
                // Unticking Ccs must clear its time row, its detail and its entry in both alert
                // lists.
                helper.CheckList.First(row => row.Id == (int)FfsComponentAlert.Ccs).IsChecked = false;

                Assert.Empty(model.ComponentAlertTimes);
                Assert.Empty(model.CcsDetails);
                Assert.DoesNotContain(model.PritavikFfsComponentAlerts, a => a.ComponentAlertId == 20);
                Assert.DoesNotContain(model.PritavikFfsComponentAlertsSelect, a => a.ComponentAlertId == 20);
            }
        }

        /// <summary>
        /// The times step lists the alerts of a reopened exercise from their details, in time order
        /// and numbered from it; deleting a row (the grid's Delete key) drops its detail and
        /// renumbers the rest, details included.
        /// </summary>
        [Fact]
        public void AlertTimesAreListedInTimeOrderAndADeletedOneTakesItsDetailAndRenumbersTheRest()
        {
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new FfsService(unitOfWork);
                var model = service.CreateModel();
                // The day only anchors the times; the assertions compare hours alone.
                var day = new DateTime(2024, 5, 6);
                model.PritavikFfsComponentAlerts.Add(new PritavikFfsComponentAlert { ComponentAlertId = (int)FfsComponentAlert.Ccs, ComponentAlertOther = "Ccs" });
                model.PritavikFfsComponentAlerts.Add(new PritavikFfsComponentAlert { ComponentAlertId = (int)FfsComponentAlert.Wqm, ComponentAlertOther = "Wqm" });
                // The stored alert numbers (Ccs 1 at 14:00, Wqm 2 at 9:00, Ccs 3 at 16:00) are
                // deliberately out of time order.
                model.CcsDetails.Add(new PritavikFfsCcsDetail { AlertNumber = 1, AlertTime = day.AddHours(14) });
                model.WqmDetails.Add(new PritavikFfsWqmDetail { AlertNumber = 2, AlertTime = day.AddHours(9) });
                model.CcsDetails.Add(new PritavikFfsCcsDetail { AlertNumber = 3, AlertTime = day.AddHours(16) });

                // Building the helper lists the alerts from their details, sorted by time and
                // renumbered from 1, so Wqm's stored 2 becomes 1.
                new ComponentAlertTimeHelper(null, model, service);

                Assert.Equal(new[] { "1 Wqm 09", "2 Ccs 14", "3 Ccs 16" },
                    model.ComponentAlertTimes.Select(t => t.AlertNumber + " " + t.AlertType + " " + t.AlertTime.Value.ToString("HH")));

                // Removing the first row, the 9:00 Wqm alert, is what the grid's Delete key does.
                model.ComponentAlertTimes.RemoveAt(0);

                Assert.Empty(model.WqmDetails);
                // The rows left are renumbered 1 and 2.
                Assert.Equal(new short[] { 1, 2 }, model.ComponentAlertTimes.Select(t => t.AlertNumber));
                // The Ccs details follow suit: stored number 3 becomes 2, while each keeps its own
                // time.
                Assert.Equal(new[] { "1 14", "2 16" }, model.CcsDetails.Select(d => d.AlertNumber + " " + d.AlertTime.Value.ToString("HH")));
            }
        }
    }
}

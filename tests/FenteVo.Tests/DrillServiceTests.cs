/*
 * Runs each of the five drill types through its service as the wizard would: CreateModel, shared
 * and type-specific steps filled, step validators checked, InsertModel, LoadModel in a new unit of
 * work, then changes, UpdateModel, and a further reload. Only the drill id passes between units of
 * work, so each check reads what was actually saved. The constructor rebuilds the database and
 * seeds one utility with one SOP and one CMP plan and three participants. Tests set the static
 * ApplicationModel.ExerciseTitle, and FillSharedSteps sets ExerciseType. The Errors helper loads
 * one step's rules into a validator before validating, like the wizard's Next.
 */
using System;
using System.Linq;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Validators;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Xunit;

namespace FenteVo.Tests
{
    /// <summary>
    /// The five drills through their services as the drill helpers call them: CreateModel, the
    /// wizard's steps filled, InsertModel, LoadModel in a new unit of work (as the helper's reload
    /// does), UpdateModel, and the step validators.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class DrillServiceTests
    {
        /// <summary>
        /// Every alert, alarm and complaint time uses this one value, so values that round-trip and
        /// values that are copied can be compared with Equal.
        /// </summary>
        private static readonly DateTime At = new DateTime(1900, 1, 1, 9, 30, 0);

        /// <summary>
        /// Both the ESM and PHS validators give this on step 1 when Alert Validation is checked
        /// without Alert Investigation.
        /// </summary>
        private const string ValidationObjectiveMessage = "Please choose Alert Investigation as well when Alert Validation is chosen.";

        public DrillServiceTests()
        {
            TestDatabase.Create();
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var repository = new Repository(unitOfWork);
                var utility = new PritavikUtility { UtilityName = "Lakeside Water" };
                repository.Insert(utility);
                // The utility is submitted first so that its Id exists for plan.UtilityId and for
                // the participants.
                repository.SubmitChanges();
                // Seeding one SOP and one CMP plan lets FillSharedSteps take the single SOP plan
                // and lets AssertSharedSteps check that the CMP list comes back with nothing
                // checked.
                foreach (var plan in new[] { new PritavikResponsePlan { PlanTitle = "Main break SOP", ResponsePlanTypeId = (int)ResponsePlanType.Sop },
                                             new PritavikResponsePlan { PlanTitle = "Contamination CMP", ResponsePlanTypeId = (int)ResponsePlanType.Cmp } })
                {
                    plan.UtilityId = utility.Id;
                    utility.PritavikUtilityResponsePlans.Add(new PritavikUtilityResponsePlan { ResponsePlan = plan });
                }
                foreach (var name in new[] { "Ann", "Ben", "Cy" })
                    repository.Insert(new PritavikUtilityParticipant { UtilityId = utility.Id, Participant = new PritavikParticipant { FirstName = name, LastName = "Smith" } });
                repository.SubmitChanges();
                // AssertSharedSteps compares the saved drill's UtilityId with this static.
                ApplicationModel.Utility = utility;
            }
        }

        /// <summary>
        /// The shared steps: objectives, the SOP plan, and a team member, a player and an observer
        /// from the utility's participants.
        /// </summary>
        private static void FillSharedSteps(DrillModel model, ExerciseType type, int[] objectiveIds, int playerRoleId)
        {
            // This is set after CreateModel and stays as static state for the validate, insert and
            // load calls that follow.
            ApplicationModel.ExerciseType = type;
            // Ids that are not among the model's objectives are skipped silently here; only
            // AssertSharedSteps would then notice that they are not checked.
            foreach (var objective in model.Objectives.Where(o => objectiveIds.Contains(o.Id)))
                objective.IsChecked = true;
            // Single throws unless the model lists exactly one SOP plan, which the constructor's
            // seed provides.
            model.SopResponsePlans.Single().IsChecked = true;
            model.TeamParticipants.Add(Participant(model, "Ann", 9));
            model.PlayerParticipants.Add(Participant(model, "Ben", playerRoleId));
            model.ObserverParticipants.Add(Participant(model, "Cy", 1));
            // This is set so that the reload can show the flag round-trips as true.
            model.AreResponseAgencyNotApplicable = true;
        }

        private static ParticipantRoleViewModel Participant(DrillModel model, string firstName, int roleId)
        {
            // Single throws if no participant, or more than one, has this first name; the role is
            // the only thing the caller chooses.
            var utilityParticipant = model.UtilityParticipants.Single(x => x.Participant.FirstName == firstName);
            return new ParticipantRoleViewModel { ParticipantId = utilityParticipant.ParticipantId, RoleId = roleId, FirstName = firstName, LastName = "Smith" };
        }

        private static void AssertSharedSteps(DrillModel model, string title, int[] objectiveIds, int playerRoleId)
        {
            Assert.Equal(title, model.Drill.Title);
            Assert.Equal(ApplicationModel.Utility.Id, model.Drill.UtilityId);
            // The checked ids are sorted, so callers must pass objectiveIds in ascending order.
            Assert.Equal(objectiveIds, model.Objectives.Where(o => o.IsChecked).Select(o => o.Id).OrderBy(id => id));
            Assert.Equal(new[] { "Main break SOP" }, model.SopResponsePlans.Where(p => p.IsChecked).Select(p => p.PlanTitle));
            Assert.DoesNotContain(model.CmpResponsePlans, p => p.IsChecked);
            // The helper that builds participants never sets RoleTypeName, so "Team" here must
            // come from LoadModel.
            Assert.Equal(new[] { "Ann Smith/9/Team" }, model.TeamParticipants.Select(p => p.FirstName + " " + p.LastName + "/" + p.RoleId + "/" + p.RoleTypeName));
            Assert.Equal(new[] { "Ben/" + playerRoleId }, model.PlayerParticipants.Select(p => p.FirstName + "/" + p.RoleId));
            Assert.Equal(new[] { "Cy/1" }, model.ObserverParticipants.Select(p => p.FirstName + "/" + p.RoleId));
            // An observer was added, so the reload is expected to leave ObserverNA false.
            Assert.False(model.ObserverNA);
            Assert.True(model.AreResponseAgencyNotApplicable);
        }

        /// <summary>The messages of the step's rules for the model, as the wizard's Next would ask.</summary>
        private static string[] Errors<TModel>(Modules.Shared.Validators.ExerciseModelValidator<TModel> validator, int step, TModel model)
            where TModel : Modules.Shared.Models.BaseExerciseModel
        {
            // The rules are built for this one step before Validate, so the messages cover only
            // that step.
            validator.CreateValidationRulesForStep(step);
            // Trim removes only the ends of each message, so a double space inside, as in the CCS
            // complaint message, stays in what is compared.
            return validator.Validate(model).Errors.Select(e => e.ErrorMessage.Trim()).ToArray();
        }

        [Fact]
        public void EsmDrillIsSavedLoadedUpdatedAndValidated()
        {
            int drillId;
            // Both alert objectives are checked; step 1 accepts this because Investigation is
            // among them.
            int[] objectives = { (int)Objective.EsmAlertInvestigation, (int)Objective.EsmAlertValidation };
            ApplicationModel.ExerciseTitle = "Night intrusion";
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new EsmDrillService(unitOfWork);
                var model = service.CreateModel();
                FillSharedSteps(model, ExerciseType.EsmDrill, objectives, 3);
                model.EsmDrillDetail.TerminationPointId = 5;
                model.EsmDrillDetail.TerminationPointOther = "Suspect caught";
                // The alarms are added as number 2 and then number 1; the reload expects 1, 2, so
                // the saved alarms come back ordered by AlarmNumber, not by insertion.
                model.EsmDrills.Add(new PritavikEsmDrill { AlarmNumber = 2, AlarmTypeId = 4, AlarmTypeOther = "Drone", FacilityTypeId = 7, FacilityTypeOther = "Tank", AlarmTime = At, IntroductionMethodId = 5, IntroductionMethodOther = "Radio" });
                model.EsmDrills.Add(new PritavikEsmDrill { AlarmNumber = 1, AlarmTypeId = 3, FacilityTypeId = 7, FacilityTypeOther = "Tank", FacilityLocation = "North tank", AlarmTime = At, IntroductionMethodId = 5, IntroductionMethodOther = "Phone", IsAlarmTypeNoVideo = false });
                Assert.Equal(new string[0], Errors(new EsmDrillModelValidator(), 31, model));
                // Only this id leaves the unit of work; every later phase starts from it.
                drillId = service.InsertModel(model);
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new EsmDrillService(unitOfWork);
                var model = service.LoadModel(drillId);
                AssertSharedSteps(model, "Night intrusion", objectives, 3);
                Assert.Equal("Suspect caught", model.EsmDrillDetail.TerminationPointOther);
                // The saved TerminationPointId comes back as the checked item in
                // TerminationPoints.
                Assert.True(model.TerminationPoints.Single(t => t.Id == 5).IsChecked);
                Assert.Equal(new short?[] { 1, 2 }, model.EsmDrills.Select(a => a.AlarmNumber));
                Assert.Equal("North tank", model.EsmDrills[0].FacilityLocation);

                // The copy is a separate object that keeps the source's values, including its
                // AlarmNumber of 2, which is why the test renumbers it to 3.
                var copy = service.CopyEsmDrillAlert(model.EsmDrills[1]);
                Assert.NotSame(model.EsmDrills[1], copy);
                Assert.Equal(new object[] { (short?)2, 4, "Drone", "Tank", At }, new object[] { copy.AlarmNumber, copy.AlarmTypeId, copy.AlarmTypeOther, copy.FacilityTypeOther, copy.AlarmTime });

                copy.AlarmNumber = 3;
                // Alarm 1 is removed and the copy is added as 3, so after the update the reload
                // expects only 2 and 3: UpdateModel deletes the removed alert.
                model.EsmDrills.RemoveAt(0);
                model.EsmDrills.Add(copy);
                // With Investigation unchecked and Validation still checked, step 1 gives the
                // rule's message; the changed DrillStep must also survive the update.
                model.Objectives.Single(o => o.Id == (int)Objective.EsmAlertInvestigation).IsChecked = false;
                model.Drill.DrillStep = 4;
                Assert.Equal(new[] { ValidationObjectiveMessage }, Errors(new EsmDrillModelValidator(), 1, model));
                model.Objectives.Single(o => o.Id == (int)Objective.EsmAlertValidation).IsChecked = false;
                // The objectives saved by the update are reduced to id 1 alone, which the reload
                // checks.
                model.Objectives.Single(o => o.Id == 1).IsChecked = true;
                service.UpdateModel(model);
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var model = new EsmDrillService(unitOfWork).LoadModel(drillId);
                // The new-drill popup refuses a title a drill already has.
                Assert.True(new DrillService(unitOfWork).ExistsExerciseWithTitle("Night intrusion"));
                // A title no drill has is reported as free.
                Assert.False(new DrillService(unitOfWork).ExistsExerciseWithTitle("Day intrusion"));
                Assert.Equal(new short?[] { 2, 3 }, model.EsmDrills.Select(a => a.AlarmNumber));
                Assert.Equal(new[] { 1 }, model.Objectives.Where(o => o.IsChecked).Select(o => o.Id));
                Assert.Equal(4, model.Drill.DrillStep);
                // The update must not have added the team member a second time.
                Assert.Single(model.TeamParticipants);

                // The first alert here is alarm 2, yet the message says "Alert 1", so the
                // validator numbers alerts by their position in the list rather than by
                // AlarmNumber.
                model.EsmDrills[0].AlarmTime = null;
                Assert.Equal(new[] { "Alert 1: Alert Time can not be empty" }, Errors(new EsmDrillModelValidator(), 31, model));
                model.EsmDrills.Clear();
                // With no alerts at all, step 31 gives only this message.
                Assert.Equal(new[] { "Please add alerts before continuing." }, Errors(new EsmDrillModelValidator(), 31, model));
                model.ObserverParticipants.Clear();
                // Step 40 requires an observer unless ObserverNA is set, as the next check shows.
                Assert.Equal(new[] { "Please add an observer before continuing." }, Errors(new EsmDrillModelValidator(), 40, model));
                model.ObserverNA = true;
                Assert.Equal(new string[0], Errors(new EsmDrillModelValidator(), 40, model));
            }
        }

        [Fact]
        public void CcsDrillIsSavedLoadedUpdatedAndValidated()
        {
            int drillId;
            int[] objectives = { (int)Objective.CcsAlertInvestigation, (int)Objective.CcsAlertValidation };
            ApplicationModel.ExerciseTitle = "Odd taste";
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new CcsDrillService(unitOfWork);
                var model = service.CreateModel();
                FillSharedSteps(model, ExerciseType.CcsDrill, objectives, 22);
                // The detail holds the method object taken from the model's own list; the reload
                // shows the same choice as a checked flag.
                model.CcsDrillDetail.IntroductionMethod = model.IntroductionMethods.Single(m => m.Id == 9);
                model.CcsDrillDetail.IntroductionMethodOther = "Social media";
                model.CcsDrillDetail.TerminationPoint = model.TerminationPoints.Single(t => t.Id == 16);
                model.CcsDrillDetail.TerminationPointOther = "Source found";
                // The selection holds the item from AestheticQualities itself, not a new object.
                model.SelectedAestheticQualities.Add(model.AestheticQualities.Single(q => q.Id == 4));
                model.OtherAestheticQuality = "Metallic";
                var alert = new PritavikCcsDrill { AlarmNumber = 1, AlarmTypeId = 41, AlarmTypeOther = "Hotline", AlarmNotificationTime = At, NumberOfComplaints = "2" };
                // Complaint numbers 4 and 7 are saved as given and come back unchanged.
                alert.PritavikCcsDrillComplains.Add(new PritavikCcsDrillComplain { ComplainNumber = 4, Problem = "Bitter", Location = "Elm St", Time = At });
                alert.PritavikCcsDrillComplains.Add(new PritavikCcsDrillComplain { ComplainNumber = 7, Problem = "Cloudy", Location = "Oak St", Time = At });
                model.CcsDrills.Add(alert);
                Assert.Equal(new string[0], Errors(new CcsDrillModelValidator(), 31, model));
                drillId = service.InsertModel(model);
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new CcsDrillService(unitOfWork);
                var model = service.LoadModel(drillId);
                AssertSharedSteps(model, "Odd taste", objectives, 22);
                Assert.True(model.IntroductionMethods.Single(m => m.Id == 9).IsChecked);
                Assert.True(model.TerminationPoints.Single(t => t.Id == 16).IsChecked);
                Assert.Equal("Social media", model.CcsDrillDetail.IntroductionMethodOther);
                Assert.Equal(new[] { 4 }, model.SelectedAestheticQualities.Select(q => q.Id));
                // LoadModel fills the selection with the very objects of AestheticQualities, so
                // the check is for identity rather than equality.
                Assert.Same(model.AestheticQualities.Single(q => q.Id == 4), model.SelectedAestheticQualities[0]);
                Assert.Equal("Metallic", model.OtherAestheticQuality);
                Assert.Equal(new[] { "4 Bitter Elm St", "7 Cloudy Oak St" }, model.CcsDrills.Single().PritavikCcsDrillComplains.Select(c => c.ComplainNumber + " " + c.Problem + " " + c.Location));

                var copy = service.CopyCcsDrillAlert(model.CcsDrills[0]);
                // The copy renumbers its complaints from 1 in order: 4 and 7 become 1 and 2. It
                // keeps the alarm type's other text.
                Assert.Equal(new[] { "1 Bitter", "2 Cloudy" }, copy.PritavikCcsDrillComplains.Select(c => c.ComplainNumber + " " + c.Problem));
                Assert.Equal("Hotline", copy.AlarmTypeOther);

                copy.AlarmNumber = 2;
                copy.NumberOfComplaints = "3";
                model.CcsDrills.Add(copy);
                // With "3" declared but two complaints present, step 31 refuses the alert; setting
                // the count back to "2" lets the update save it.
                Assert.Equal(new[] { "Alert 2:  Please enter complaint details." }, Errors(new CcsDrillModelValidator(), 31, model));
                copy.NumberOfComplaints = "2";
                // Changing the other text must update the saved value without adding a second
                // selected quality, as the reload checks.
                model.OtherAestheticQuality = "Earthy";
                service.UpdateModel(model);
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var model = new CcsDrillService(unitOfWork).LoadModel(drillId);
                Assert.Equal(new short?[] { 1, 2 }, model.CcsDrills.Select(a => a.AlarmNumber));
                // The new alert is saved with its renumbered complaints 1 and 2.
                Assert.Equal(new short[] { 1, 2 }, model.CcsDrills[1].PritavikCcsDrillComplains.Select(c => c.ComplainNumber));
                Assert.Equal("Earthy", model.OtherAestheticQuality);
                Assert.Single(model.SelectedAestheticQualities);
            }
        }

        [Fact]
        public void PhsDrillIsSavedLoadedUpdatedAndValidated()
        {
            int drillId;
            int[] objectives = { (int)Objective.PhsAlertValidation };
            ApplicationModel.ExerciseTitle = "Clinic cluster";
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new PhsDrillService(unitOfWork);
                var model = service.CreateModel();
                FillSharedSteps(model, ExerciseType.PhsDrill, objectives, 25);
                // With only Validation checked, step 1 gives the shared objective message.
                // Checking Investigation next means the expected ids are rebuilt for the reload.
                Assert.Equal(new[] { ValidationObjectiveMessage }, Errors(new PhsDrillModelValidator(), 1, model));
                model.Objectives.Single(o => o.Id == (int)Objective.PhsAlertInvestigation).IsChecked = true;
                objectives = new[] { (int)Objective.PhsAlertInvestigation, (int)Objective.PhsAlertValidation };
                // Step 31 requires at least one event detection system to be selected.
                Assert.Equal(new[] { "Please choose an event detection system before continuing." }, Errors(new PhsDrillModelValidator(), 31, model));
                foreach (var system in model.EventDetectionSystems.Where(s => s.Id == 1 || s.Id == 2))
                {
                    // A system counts as chosen only when it is both checked and in the selection,
                    // so the test sets both.
                    system.IsChecked = true;
                    model.SelectedEventDetectionSystems.Add(system);
                }
                model.PhsDrillDetail.TerminationPointId = 27;
                model.PhsDrillDetail.IntroductionMethodId = 17;
                model.PhsDrillDetail.Contaminant = "Arsenic";
                var alert = new PritavikPhsDrillAlert { EventDetectionSystemId = 1, AlertNumber = 1, AlertLocation = "Clinic", AlertTime = At, NumberOfCases = 2 };
                // Case numbers 5 and 9 are saved here, but the reload expects 1 and 2. Unlike CCS
                // complaints, which keep 4 and 7, PHS cases come back renumbered from 1.
                alert.PritavikPhsDrillComplains.Add(new PritavikPhsDrillComplain { CaseNumber = 5, Symptom = "Nausea", Location = "Ward A", Time = At });
                alert.PritavikPhsDrillComplains.Add(new PritavikPhsDrillComplain { CaseNumber = 9, Symptom = "Rash", Location = "Ward B", Time = At });
                model.PhsDrillAlerts.Add(alert);
                drillId = service.InsertModel(model);
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new PhsDrillService(unitOfWork);
                var model = service.LoadModel(drillId);
                AssertSharedSteps(model, "Clinic cluster", objectives, 25);
                Assert.Equal(new[] { 1, 2 }, model.EventDetectionSystems.Where(s => s.IsChecked).Select(s => s.Id));
                Assert.True(model.TerminationPoints.Single(t => t.Id == 27).IsChecked);
                Assert.True(model.IntroductionMethods.Single(m => m.Id == 17).IsChecked);
                Assert.Equal("Arsenic", model.PhsDrillDetail.Contaminant);
                Assert.Equal(new[] { "1 Nausea Ward A", "2 Rash Ward B" }, model.PhsDrillAlerts.Single().PritavikPhsDrillComplains.Select(c => c.CaseNumber + " " + c.Symptom + " " + c.Location));

                var copy = service.CopyPhsDrillAlert(model.PhsDrillAlerts[0]);
                Assert.NotSame(model.PhsDrillAlerts[0], copy);
                // The copy keeps the alert's location and both of its cases.
                Assert.Equal("Clinic 2", copy.AlertLocation + " " + copy.PritavikPhsDrillComplains.Count);
                copy.AlertNumber = 2;
                copy.AlertTime = null;
                model.PhsDrillAlerts.Add(copy);
                // Step 34 requires each alert's time; the alert is named by its position, 2.
                Assert.Equal(new[] { "Alert 2: Alert time is required." }, Errors(new PhsDrillModelValidator(), 34, model));
                copy.AlertTime = At;

                // The data stream step puts the saved systems back in the selection; only system 1 stays.
                model.SelectedEventDetectionSystems.Add(model.EventDetectionSystems.Single(s => s.Id == 1));
                service.UpdateModel(model);
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new PhsDrillService(unitOfWork);
                var model = service.LoadModel(drillId);
                // The copied alert is saved as number 2 alongside the first.
                Assert.Equal(new short?[] { 1, 2 }, model.PhsDrillAlerts.Select(a => a.AlertNumber));
                Assert.Equal(new[] { 1 }, model.EventDetectionSystems.Where(s => s.IsChecked).Select(s => s.Id));

                // The toxidrome step lists the toxidromes of the chosen systems.
                var repository = new Repository(unitOfWork);
                // The toxidromes are inserted after the update, in this unit of work: Cholinergic
                // is linked to system 1 and Corrosive to system 3.
                foreach (var (name, system) in new[] { ("Cholinergic", 1), ("Corrosive", 3) })
                    repository.Insert(new PritavikPhsToxidromeEventDetection { EventDetectionSystemId = system, Toxidrome = new PritavikPhsToxidrome { Name = name } });
                repository.SubmitChanges();
                // Given systems 1 and 2, only Cholinergic matches, since Corrosive belongs to
                // system 3. Without arguments, both are returned, which the count of 2 shows the
                // seeded database held no others.
                Assert.Equal(new[] { "Cholinergic" }, service.GetToxidromes(new[] { 1, 2 }).Select(t => t.Name));
                Assert.Equal(2, service.GetToxidromes().Count);
            }
        }

        [Fact]
        public void WqmDrillIsSavedLoadedUpdatedAndValidated()
        {
            int drillId;
            int[] objectives = { (int)Objective.WqmAlertInvestigation };
            ApplicationModel.ExerciseTitle = "Chlorine drop";
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new WqmDrillService(unitOfWork);
                var model = service.CreateModel();
                FillSharedSteps(model, ExerciseType.WqmDrill, objectives, 21);
                model.WqmDrillDetail.AlarmTriggerId = 1;
                model.WqmDrillDetail.IntroductionMethod = model.IntroductionMethods.Single(m => m.Id == 13);
                model.WqmDrillDetail.TerminationPoint = model.TerminationPoints.Single(t => t.Id == 20);
                // Step 33's validator reports nothing, yet the model's own Errors already hold the
                // two "Other" messages for method 13 and termination point 20; the next two fields
                // fill them.
                Assert.Equal(new string[0], Errors(new WqmDrillModelValidator(), 33, model));
                Assert.Equal(new[] { "'Other Introduction Method' must not be empty.", "'Other Termination Point' must not be empty." }, model.Errors.Select(e => e.ErrorMessage));
                model.WqmDrillDetail.IntroductionMethodOther = "Sensor";
                model.WqmDrillDetail.TerminationPointOther = "Flushed";
                model.NewAlarmParameter.AlarmParameterId = 8;
                // The alert carries alarm parameter 8 with its own other text, which is the same
                // id as NewAlarmParameter.
                var alert = new PritavikWqmDrill { AlarmNumber = 1, Location = "Main St", WqmStation = "Station 4", AlarmDetectionTime = At, Parameters = "Other" };
                alert.PritavikWqmDrillAlarmParameters.Add(new PritavikWqmDrillAlarmParameter { AlarmParameterId = 8, AlarmParameterOther = "Turbidity" });
                model.WqmDrills.Add(alert);
                drillId = service.InsertModel(model);
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new WqmDrillService(unitOfWork);
                var model = service.LoadModel(drillId);
                AssertSharedSteps(model, "Chlorine drop", objectives, 21);
                // The reloaded model reports IsSingleAlert when it has one alert.
                Assert.True(model.IsSingleAlert);
                Assert.True(model.IntroductionMethods.Single(m => m.Id == 13).IsChecked);
                Assert.True(model.TerminationPoints.Single(t => t.Id == 20).IsChecked);
                Assert.Equal("Flushed", model.WqmDrillDetail.TerminationPointOther);
                Assert.Equal(new[] { "8 Turbidity" }, model.WqmDrills.Single().PritavikWqmDrillAlarmParameters.Select(p => p.AlarmParameterId + " " + p.AlarmParameterOther));
                // The alert's parameter is stored as exactly one row.
                Assert.Equal(1, new Repository(unitOfWork).Count<PritavikWqmDrillAlarmParameter>());

                // The copy takes the alert's station and its parameter along with it.
                var copy = service.CopyWqmDetail(model.WqmDrills[0]);
                Assert.NotSame(model.WqmDrills[0], copy);
                Assert.Equal("Station 4 Turbidity", copy.WqmStation + " " + copy.PritavikWqmDrillAlarmParameters.Single().AlarmParameterOther);
                copy.AlarmNumber = 2;
                copy.WqmStation = "";
                model.WqmDrills.Add(copy);
                // An empty station breaks step 31 for the alert in position 2; a station is then
                // given so the update can save it.
                Assert.Equal(new[] { "Alert 2: 'Wqm Station' must not be empty." }, Errors(new WqmDrillModelValidator(), 31, model));
                copy.WqmStation = "Station 9";
                service.UpdateModel(model);
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var model = new WqmDrillService(unitOfWork).LoadModel(drillId);
                Assert.Equal(new[] { "Station 4", "Station 9" }, model.WqmDrills.Select(a => a.WqmStation));
                // Both alerts come back with a Turbidity parameter, so the copy's parameter is
                // saved with the new alert.
                Assert.Equal(new[] { "Turbidity", "Turbidity" }, model.WqmDrills.Select(a => a.PritavikWqmDrillAlarmParameters.Single().AlarmParameterOther));
            }
        }

        [Fact]
        public void ScDrillIsSavedLoadedUpdatedAndValidated()
        {
            int drillId;
            // The SC objective is given by its id, 17.
            int[] objectives = { 17 };
            ApplicationModel.ExerciseTitle = "Reservoir sampling";
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new ScDrillService(unitOfWork);
                var model = service.CreateModel();
                FillSharedSteps(model, ExerciseType.ScDrill, objectives, 10);
                // Scope 4: utility site characterization and laboratory sample analysis.
                model.ScDrillDetail.ScScopeId = 4;
                // The detail gets the scope object from GetScope as well as its id, and the scopes
                // are then set for scope 4.
                model.ScDrillDetail.ScScope = service.GetScope(4);
                model.SetScScopesEnabledDisabled(4);
                // With a scope that includes laboratory analysis, step 12 requires a lab
                // objective.
                Assert.Equal(new[] { "Please choose your lab objectives before continuing." }, Errors(new ScDrillModelValidator(), 12, model));
                model.LabObjectives.Single(o => o.Id == 2).IsChecked = true;
                model.ScDrillDetail.AlarmTypeId = 14;
                model.ScDrillDetail.Location = "Reservoir 2";
                // Once an alarm type and location are given, step 31 still requires the WQM
                // station.
                Assert.Equal(new[] { "WQM Station cannot be empty." }, Errors(new ScDrillModelValidator(), 31, model));
                model.ScDrillDetail.WqmStationName = "Station 7";
                // The parameter points at the model's ScDrillDetail by its Id; the reload expects
                // its alarm type 25 to show as the checked sub alarm type.
                model.ScParameters.Add(new PritavikDrillScParameter { AlarmTypeId = 25, ScDrillDetailId = model.ScDrillDetail.Id, AlarmTypeOther = "Chlorine" });
                model.ScDrillDetail.HazardConditionId = 1;
                // Contaminant 47 is looked up through the service's Find, so the seeded reference
                // data has to contain it.
                model.SelectedContaminats.Add(service.Find<PritavikContaminant, int>(47));
                model.SelectedResponsePartners.Add(model.ResponsePartners.Single(r => r.Id == 3));
                model.OtherResponsePartner = "County lab";
                model.ScDrillDetail.TerminationPointId = 10;
                model.NewLaboratory.LaboratoryId = 6;
                model.NewLaboratory.LaboratoryOther = "State lab";
                model.NewLaboratory.Location = "Capital";
                // NewLaboratory itself goes into the selection, carrying its id, its other text
                // and its location.
                model.SelectedLaboratories.Add(model.NewLaboratory);
                model.ScDrillDetail.ScLabTerminationPointId = 4;
                model.ScDrillDetail.ScLabTerminationPointOther = "Results sent";
                drillId = service.InsertModel(model);
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new ScDrillService(unitOfWork);
                var model = service.LoadModel(drillId);
                AssertSharedSteps(model, "Reservoir sampling", objectives, 10);
                Assert.Equal("Utility Site Characterization and Laboratory Sample Analysis", model.ScDrillDetail.ScScope.Description);
                // The seven saved detail values are compared as one array, so a failure shows all
                // of them at once.
                Assert.Equal(new object[] { 14, "Station 7", "Reservoir 2", 1, 10, 4, "Results sent" }, new object[] { model.ScDrillDetail.AlarmTypeId, model.ScDrillDetail.WqmStationName, model.ScDrillDetail.Location, model.ScDrillDetail.HazardConditionId, model.ScDrillDetail.TerminationPointId, model.ScDrillDetail.ScLabTerminationPointId, model.ScDrillDetail.ScLabTerminationPointOther });
                Assert.Equal(new[] { "25 Chlorine" }, model.ScParameters.Select(p => p.AlarmTypeId + " " + p.AlarmTypeOther));
                Assert.Equal(new[] { 25 }, model.SubAlarmTypes.Where(t => t.IsChecked).Select(t => t.Id));
                Assert.Equal(new[] { 2 }, model.LabObjectives.Where(o => o.IsChecked).Select(o => o.Id));
                Assert.Equal(new[] { "6 State lab Capital" }, model.SelectedLaboratories.Select(l => l.LaboratoryId + " " + l.LaboratoryOther + " " + l.Location));
                Assert.Equal(new[] { 3 }, model.SelectedResponsePartners.Select(r => r.Id));
                Assert.Equal("County lab", model.OtherResponsePartner);
                Assert.Equal(new[] { 47 }, model.SelectedContaminats.Select(c => c.Id));
                // The reloaded model lists four lab termination points from the reference data.
                Assert.Equal(4, model.LabTerminationPoints.Count);

                model.LabObjectives.Single(o => o.Id == 2).IsChecked = false;
                model.LabObjectives.Single(o => o.Id == 3).IsChecked = true;
                model.SelectedLaboratories.Clear();
                model.ScParameters[0].AlarmTypeOther = "Chloramine";
                model.ScDrillDetail.Location = "Reservoir 3";
                // The scopes are set again after the edits, before the step is validated.
                model.SetScScopesEnabledDisabled(4);
                // Step 35 refuses the model once the laboratories are cleared, yet the update
                // below still saves it, so UpdateModel does not run the step rules.
                Assert.Equal(new[] { "Please add laboratories before continuing." }, Errors(new ScDrillModelValidator(), 35, model));
                service.UpdateModel(model);
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var model = new ScDrillService(unitOfWork).LoadModel(drillId);
                // The changed lab objective replaces the old one rather than being added beside
                // it.
                Assert.Equal(new[] { 3 }, model.LabObjectives.Where(o => o.IsChecked).Select(o => o.Id));
                Assert.Empty(model.SelectedLaboratories);
                // The parameter was edited in place, so it keeps alarm type 25 and only its text
                // changes.
                Assert.Equal(new[] { "25 Chloramine" }, model.ScParameters.Select(p => p.AlarmTypeId + " " + p.AlarmTypeOther));
                Assert.Equal("Reservoir 3", model.ScDrillDetail.Location);
                // The response partners were not touched by the update, and they still come back
                // as saved.
                Assert.Equal(new[] { 3 }, model.SelectedResponsePartners.Select(r => r.Id));
            }
        }
    }
}

/*
 * Drives each tabletop service through the path its wizard takes, checks what survives a reload
 * and an update, and then checks the step rules of the TTX validators. Create and Reopen hold the
 * shared path. Create sets the static exercise type and title, builds the service by reflection on
 * a new unit of work and inserts the model. Reopen loads the model on another unit of work, checks
 * what every type shares, runs the test's own checks and, when asked, saves changes. Rows counts a
 * table afterwards, so a test can tell an update that edited rows from one that added rows or left
 * them behind.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Validators;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Validators;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Xunit;

namespace FenteVo.Tests
{
    /// <summary>
    /// Each TTX type saved as its wizard saves it: the service made on a unit of work, CreateModel,
    /// the steps filling the model, InsertModel; then reopened (LoadModel on a new unit of work),
    /// changed and saved with UpdateModel, and reopened again.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class TableTopServiceTests
    {
        /// <summary>
        /// Fixed noon timestamp used for alert, complaint and case times; the ESM test compares
        /// only its time of day.
        /// </summary>
        private static readonly DateTime Noon = new DateTime(2024, 5, 6, 12, 0, 0);
        /// <summary>
        /// The participant stored by the constructor, which Create adds as a team member to every
        /// model.
        /// </summary>
        private readonly int participantId;

        /// <summary>
        /// Before each test, TestDatabase.Create runs, and a utility with one participant is stored
        /// in its own unit of work.
        /// </summary>
        public TableTopServiceTests()
        {
            TestDatabase.Create();
            // The utility and a participant of it, stored as the utility profile and participant screens store them.
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new ExerciseService(unitOfWork);
                var utility = new PritavikUtility { UtilityName = "Lakeside Water" };
                service.Insert(utility);
                // Submitting first gives the utility an id for the participant's link row.
                service.SubmitChanges();
                var participant = new PritavikParticipant { FirstName = "Ann", LastName = "Lee", Title = "Operator" };
                participant.PritavikUtilityParticipants.Add(new PritavikUtilityParticipant { UtilityId = utility.Id });
                service.Insert(participant);
                service.SubmitChanges();
                // ApplicationModel.Utility now refers to the saved utility, complete with its id.
                ApplicationModel.Utility = utility;
                participantId = participant.Id;
            }
        }

        /// <summary>
        /// The service is made with Activator.CreateInstance and passed the unit of work, so each
        /// TService needs a public constructor that takes it; a missing one throws at run time. The
        /// title is the enum name plus " exercise", for example "EsmTtx exercise". Create returns
        /// InsertModel's id, and the unit of work is disposed on return.
        /// </summary>
        private int Create<TService, TModel>(ExerciseType type, Action<TModel, TService> fill) where TService : IExerciseModelService<TModel> where TModel : TtxModel
        {
            ApplicationModel.ExerciseType = type;
            ApplicationModel.ExerciseTitle = type + " exercise";
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = (TService)Activator.CreateInstance(typeof(TService), unitOfWork);
                TModel model = service.CreateModel();
                // Step "Identify Participants": the utility's participant as a team member.
                model.TeamParticipants.Add(new ParticipantRoleViewModel { ParticipantId = participantId, RoleId = (int)Role.Evaluator, FirstName = "Ann", LastName = "Lee" });
                fill(model, service);
                return service.InsertModel(model);
            }
        }

        /// <summary>
        /// Loads on a fresh unit of work, so nothing from the insert's session is reused. Each
        /// reload must show the title from the last Create, the single evaluator team member, and
        /// observers marked not applicable, although Create never sets that flag. When change is
        /// given, it edits the loaded model and UpdateModel saves it before the unit of work
        /// closes.
        /// </summary>
        private void Reopen<TService, TModel>(int id, Action<TModel, TService> check, Action<TModel, TService> change = null) where TService : IExerciseModelService<TModel> where TModel : TtxModel
        {
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = (TService)Activator.CreateInstance(typeof(TService), unitOfWork);
                TModel model = service.LoadModel(id);
                // ApplicationModel.ExerciseTitle still holds the value that Create set, because
                // nothing between the two calls changes it.
                Assert.Equal(ApplicationModel.ExerciseTitle, model.Ttx.Title);
                var member = Assert.Single(model.TeamParticipants);
                Assert.Equal(("Ann", (int)Role.Evaluator), (member.FirstName, member.RoleId));
                Assert.True(model.AreObserversNotApplicable);
                check(model, service);
                if (change != null)
                {
                    change(model, service);
                    service.UpdateModel(model);
                }
            }
        }

        /// <summary>
        /// Counts all rows of one entity table through its own unit of work, independent of any
        /// service.
        /// </summary>
        private static int Rows<T>() where T : Mindscape.LightSpeed.Entity
        {
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                return unitOfWork.Find<T>().Count;
        }

        [Fact]
        public void EsmTtxSavesItsScenariosAndParticipants()
        {
            // A single scenario; the update later edits it and adds a second scenario, number 2.
            int id = Create<EsmTtxService, EsmTtxModel>(ExerciseType.EsmTtx, (m, s) =>
                m.EsmTtxs.Add(new PritavikTtxEsm { ScenarioNumber = 1, AlarmTypeId = 100, FacilityTypeId = 7, FacilityTypeOther = "Pump house", AlertLocation = "North tank", AlertTime = Noon }));

            Reopen<EsmTtxService, EsmTtxModel>(id, (m, s) =>
            {
                Assert.True(s.ExistsExerciseWithTitle("EsmTtx exercise"));
                // The stored title is found and an unused title is not.
                Assert.False(s.ExistsExerciseWithTitle("Another exercise"));
                var esm = Assert.Single(m.EsmTtxs);
                // The alert keeps its time of day only.
                Assert.Equal(("North tank", "Pump house", Noon.TimeOfDay), (esm.AlertLocation, esm.FacilityTypeOther, esm.AlertTime.Value.TimeOfDay));
            }, (m, s) =>
            {
                // The edit to the loaded first scenario and the new second scenario must both
                // reach the store through UpdateModel.
                m.EsmTtxs[0].AlertLocation = "South tank";
                m.EsmTtxs.Add(new PritavikTtxEsm { ScenarioNumber = 2, AlarmTypeId = 100, FacilityTypeId = 7, FacilityTypeOther = "Well", AlertLocation = "Well 4", AlertTime = Noon });
            });

            // The reload returns the scenarios in order: the edited one first, the new one second.
            Reopen<EsmTtxService, EsmTtxModel>(id, (m, s) =>
                Assert.Equal(new[] { "South tank", "Well 4" }, m.EsmTtxs.Select(e => e.AlertLocation)));
            // Two ESM rows means the edit changed the first row instead of adding a copy. One
            // participant row means the update did not insert the team member again.
            Assert.Equal(2, Rows<PritavikTtxEsm>());
            Assert.Equal(1, Rows<PritavikTtxParticipant>());
        }

        [Fact]
        public void CcsTtxSavesScenariosWithComplaintsAndQualities()
        {
            int id = Create<CcsTtxService, CcsTtxModel>(ExerciseType.CcsTtx, (m, s) =>
            {
                // NumberOfComplaints is 2 and the complaints carry numbers 5 and 9. After reload
                // they come back as 1 and 2, so saving renumbers them in list order.
                var ccs = new PritavikTtxCcs { ScenarioNumber = 1, AlertCauseId = 6, AlertCauseOther = "Main break", IsReal = true, IsValid = false, NumberOfComplaints = 2, AlertTime = Noon };
                ccs.PritavikTtxCcsComplaints.Add(new PritavikTtxCcsComplaint { Number = 5, Complaint = "Brown water", Location = "Elm St", Time = Noon });
                ccs.PritavikTtxCcsComplaints.Add(new PritavikTtxCcsComplaint { Number = 9, Complaint = "Odor", Location = "Oak St", Time = Noon });
                ccs.PritavikTtxCcsAestheticQualities.Add(new PritavikTtxCcsAestheticQuality { AestheticQualityId = 4, Other = "Metallic" });
                m.CcsTtxs.Add(ccs);
            });

            // The change removes the second complaint, and the next reload expects only the first
            // one.
            Reopen<CcsTtxService, CcsTtxModel>(id, (m, s) =>
            {
                var ccs = Assert.Single(m.CcsTtxs);
                // The display strings follow the flags: IsReal true gives "Real" and IsValid false
                // gives "Invalid". The quality text is " Other", including the leading space.
                Assert.Equal(("Main break", "Real", "Invalid", " Other"), (ccs.AlertCauseOther, ccs.RealSimulated, ccs.ValidInvalid, ccs.AestheticQualitys));
                Assert.Equal(new[] { (1, "Brown water"), (2, "Odor") }, ccs.PritavikTtxCcsComplaints.Select(c => ((int)c.Number, c.Complaint)));
                Assert.Equal("Metallic", Assert.Single(ccs.PritavikTtxCcsAestheticQualities).Other);
            }, (m, s) => m.CcsTtxs[0].PritavikTtxCcsComplaints.RemoveAt(1));

            Reopen<CcsTtxService, CcsTtxModel>(id, (m, s) =>
                Assert.Equal("Brown water", Assert.Single(Assert.Single(m.CcsTtxs).PritavikTtxCcsComplaints).Complaint));
            // One complaint row is left, so removing a complaint from the list deletes its row.
            Assert.Equal(1, Rows<PritavikTtxCcsComplaint>());
        }

        [Fact]
        public void PhsTtxSavesDataStreamsAlertsAndCases()
        {
            int systemId;
            // A data stream of the user's own, as the add-detection-system screen stores it.
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                // A user-defined detection system is saved before the exercise exists, and the
                // model built later must list it.
                var system = new PritavikPhsTtxEventDetectionSystem { EventDetectionSystem = "School nurses", Abbreviation = "SN", IsUserDefined = true };
                new ExerciseService(unitOfWork).Insert(system);
                unitOfWork.SaveChanges();
                systemId = system.Id;
            }

            int id = Create<PhsTtxService, PhsTtxModel>(ExerciseType.PhsTtx, (m, s) =>
            {
                // The stored system is looked up in the model's list, ticked and put in the
                // selected list, as the data stream step does.
                var system = m.EventDetectionSystems.Single(x => x.Id == systemId);
                system.IsChecked = true;
                m.SelectedEventDetectionSystems.Add(system);
                // PhsTtx is both the current alert set and the only entry of PhsTtxs.
                m.PhsTtx = new PritavikTtxPhs { AlertCauseId = 24, Contaminant = "Arsenic", IsReal = true, IsValid = true };
                // The detail refers to the user's system by id.
                var detail = new PritavikTtxPhsDetail { AlertNumber = 1, AlertLocation = "Clinic", AlertTime = Noon, NumberOfCases = 1, PhsTtxEventDetectionSystemId = systemId };
                detail.PritavikTtxPhsDetailComplains.Add(new PritavikTtxPhsDetailComplain { CaseNumber = 1, Symptom = "Nausea", Location = "Clinic", Time = Noon });
                m.PhsTtx.PritavikTtxPhsDetails.Add(detail);
                m.PhsTtxs.Add(m.PhsTtx);
            });

            Reopen<PhsTtxService, PhsTtxModel>(id, (m, s) =>
            {
                // One link row joins the tabletop to the system and carries the system's id.
                Assert.Equal(systemId, Assert.Single(m.Ttx.PritavikTtxPhsEventDetectionSystems).PhsTtxEventDetectionSystemId);
                var phs = Assert.Single(m.PhsTtxs);
                Assert.Equal(("Arsenic", "Real", "Valid"), (phs.Contaminant, phs.RealSimulated, phs.ValidInvalid));
                var detail = Assert.Single(phs.PritavikTtxPhsDetails);
                Assert.Equal(("Clinic", systemId, "Nausea"), (detail.AlertLocation, detail.PhsTtxEventDetectionSystemId, Assert.Single(detail.PritavikTtxPhsDetailComplains).Symptom));
            }, (m, s) =>
            {
                // The data stream step selects the stored streams again, as copies.
                m.SelectedEventDetectionSystems.Add(new PritavikPhsTtxEventDetectionSystem { Id = systemId, IsChecked = true });
                m.PhsTtxs[0].PritavikTtxPhsDetails[0].AlertLocation = "School";
            });

            Reopen<PhsTtxService, PhsTtxModel>(id, (m, s) =>
            {
                // Still one link row: selecting the same system again, through a copy with its id,
                // does not add a second link.
                Assert.Single(m.Ttx.PritavikTtxPhsEventDetectionSystems);
                Assert.Equal("School", Assert.Single(Assert.Single(m.PhsTtxs).PritavikTtxPhsDetails).AlertLocation);
            });
            // One case row remains after the update.
            Assert.Equal(1, Rows<PritavikTtxPhsDetailComplain>());
        }

        [Fact]
        public void WqmTtxSavesScenariosAlertsAndParameters()
        {
            int id = Create<WqmTtxService, WqmTtxModel>(ExerciseType.WqmTtx, (m, s) =>
            {
                // WqmTtx is both the current scenario and the only entry of WqmTtxs.
                m.WqmTtx = new PritavikTtxWqm { ScenarioNumber = 1, AlertCauseId = 19, Contaminant = "Chlorine", IsReal = true, IsValid = true };
                var detail = new PritavikTtxWqmDetail { AlertNumber = 1, Location = "Reservoir", WqmStation = "S1", AlertTime = Noon };
                // The alarm parameter is the Other one, carried with its text.
                detail.PritavikTtxWqmAlarmParameters.Add(new PritavikTtxWqmAlarmParameter { AlarmParameterId = (int)AlarmParameter.Other, AlarmParameterOther = "Taste" });
                m.WqmTtx.PritavikTtxWqmDetails.Add(detail);
                m.WqmTtxs.Add(m.WqmTtx);
            });

            Reopen<WqmTtxService, WqmTtxModel>(id, (m, s) =>
            {
                var wqm = Assert.Single(m.WqmTtxs);
                Assert.Equal(("Chlorine", "Real", "Valid"), (wqm.Contaminant, wqm.RealSimulated, wqm.ValidInvalid));
                var detail = Assert.Single(wqm.PritavikTtxWqmDetails);
                // The detail never set ScenarioNumber, yet it loads as 1, the number of its
                // scenario.
                Assert.Equal(("S1", (short)1, "Taste"), (detail.WqmStation, detail.ScenarioNumber, Assert.Single(detail.PritavikTtxWqmAlarmParameters).AlarmParameterOther));
                // The parameter list offered by the model includes the Other parameter.
                Assert.Contains(m.WqmAlarmParameters, p => p.Id == (int)AlarmParameter.Other);
            }, (m, s) => m.WqmTtxs[0].PritavikTtxWqmDetails[0].WqmStation = "S2");

            Reopen<WqmTtxService, WqmTtxModel>(id, (m, s) =>
                Assert.Equal("S2", Assert.Single(Assert.Single(m.WqmTtxs).PritavikTtxWqmDetails).WqmStation));
            // Changing the station left exactly one parameter row.
            Assert.Equal(1, Rows<PritavikTtxWqmAlarmParameter>());
        }

        [Fact]
        public void ScTtxSavesItsScopeAlarmParametersAndActivities()
        {
            // A scenario and a lab activity of the user's own, as the add-activity screen stores them.
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new ScTtxService(unitOfWork);
                // One ordinary activity and one lab activity; the model puts them into separate
                // lists.
                service.Insert(new PritavikTtxActivity { Title = "Walk the site", Description = "Look around", IsLabActivity = false });
                service.Insert(new PritavikTtxActivity { Title = "Run the assay", Description = "In the lab", IsLabActivity = true });
                service.SubmitChanges();
            }

            int id = Create<ScTtxService, ScTtxModel>(ExerciseType.ScTtx, (m, s) =>
            {
                // Step "1a. Identify Scope": scope 4, site characterization and lab analysis.
                m.SetScScopesEnabledDisabled(4);
                // The scope is set in four ways: the enabling flags, ScopeId, the scenario's
                // TtxScopeId and the scope row from GetScope.
                m.ScopeId = 4;
                m.ScTtx.TtxScopeId = 4;
                m.TtxScope = s.GetScope(4);
                // Component alert: WQM with its "Other" parameter checked.
                m.ScTtx.AlarmTypeId = 159;
                m.ScTtx.WqmStation = "S1";
                m.ScTtx.Location = "Reservoir";
                // The sub-types of alarm type 159 are loaded into the model; sub-type 170 is
                // ticked, and its text goes in OtherAlarmParameter.
                foreach (var subAlarmType in s.GetSubAlarmTypes(159))
                    m.SubAlarmTypes.Add(subAlarmType);
                m.SubAlarmTypes.Single(x => x.Id == 170).IsChecked = true;
                m.OtherAlarmParameter = "Odd taste";
                m.ScTtx.HazardConditionId = (int)HazardCondition.SuspiciousActivity;
                // The ordinary activity is the only entry here; the lab activity sits in
                // LabActivities.
                Assert.Equal("Walk the site", Assert.Single(m.ScActivities).Title);
                m.ScActivities[0].IsChecked = true;
                m.LabActivities.Single().IsChecked = true;
            });

            Reopen<ScTtxService, ScTtxModel>(id, (m, s) =>
            {
                Assert.Equal((4, "Utility Site Characterization and Laboratory Sample Analysis"), (m.ScopeId.Value, m.TtxScope.Title));
                // Scope 4 enables the SC-or-RP part and the lab part, but not the RP part on its
                // own.
                Assert.True(m.IsScOrRpScopeEnabled && m.IsLabScopeEnabled && !m.IsRpScopeEnabled);
                Assert.Equal(("S1", 159), (m.ScTtx.WqmStation, m.ScTtx.AlarmTypeId.Value));
                // The ticked sub-type is restored on load from the stored parameter row.
                Assert.Equal(new[] { 170 }, m.SubAlarmTypes.Where(x => x.IsChecked).Select(x => x.Id));
                Assert.Equal("Odd taste", m.OtherAlarmParameter);
                Assert.True(m.HazardConditions.Single(x => x.IsChecked).Id == (int)HazardCondition.SuspiciousActivity);
                Assert.True(m.ScActivities.Single().IsChecked && m.LabActivities.Single().IsChecked);
            }, (m, s) =>
            {
                m.ScTtx.WqmStation = "S2";
                // The lab activity is unticked, and the counts below expect its row to be gone.
                m.LabActivities.Single().IsChecked = false;
            });

            Reopen<ScTtxService, ScTtxModel>(id, (m, s) =>
            {
                Assert.Equal("S2", m.ScTtx.WqmStation);
                Assert.True(m.ScActivities.Single().IsChecked);
                Assert.False(m.LabActivities.Single().IsChecked);
                Assert.Equal(new[] { 170 }, m.SubAlarmTypes.Where(x => x.IsChecked).Select(x => x.Id));
            });
            // One SC row, one parameter row and no lab activity row.
            Assert.Equal((1, 1, 0), (Rows<PritavikTtxSc>(), Rows<PritavikTtxScParameter>(), Rows<PritavikTtxScLabActivity>()));
        }

        /// <summary>
        /// The component alert selection as its step makes it: a row per ticked alert, "Other" ones by their name.
        /// </summary>
        private static PritavikTtxCmComponentAlert SelectAlert(CmpTtxModel model, int alertId, string name)
        {
            // The alert belongs to the model's first CM row, whose Id is read at selection time.
            // The same instance goes into both the full list and the selectable list.
            var alert = new PritavikTtxCmComponentAlert { ComponentAlertId = alertId, TtxCmId = model.Ttx.PritavikTtxCms[0].Id, ComponentAlertOther = name };
            model.PritavikTtxCmComponentAlerts.Add(alert);
            model.PritavikTtxCmComponentAlertsSelect.Add(alert);
            return alert;
        }

        [Fact]
        public void CmpTtxSavesTheSelectedComponentAlertsWithTheirDetailRows()
        {
            int id = Create<CmpTtxService, CmpTtxModel>(ExerciseType.CmpTtx, (m, s) =>
            {
                // Only objective 245 is ticked, and the reload expects exactly that list back.
                m.Objectives.Single(o => o.Id == 245).IsChecked = true;
                m.Ttx.PritavikTtxCms[0].Contaminant = "Arsenic";
                // Two component alerts: one named Wqm, and one of an Other component named by its
                // own text.
                var wqm = SelectAlert(m, 10, "Wqm");
                var other = SelectAlert(m, 60, "Lab spill");
                // The alert information steps: a WQM alert with its parameter, an alert of the "Other" component.
                var wqmDetail = new PritavikTtxCmWqmDetail { AlertNumber = 1, AlertTime = Noon, AlertLocation = "Reservoir", AlertStation = "S1" };
                m.WqmDetails.Add(wqmDetail);
                // The parameter is tied to its detail by object reference rather than by id, since
                // the detail is not yet stored.
                m.SelectedWaterQualityParameters.Add(new PritavikTtxCmWqmWaterQualityParameter { TtxCmWqmDetail = wqmDetail, WqmWaterQualityParameterId = 7, WaterQualityParameterOther = "Turbidity" });
                // The Other detail is attached to its alert object in the same way.
                m.OtherDetails.Add(new PritavikTtxCmOtherDetail { AlertNumber = 1, AlertTime = Noon, AlertLocation = "Lab 2", TtxCmComponentAlert = other });
                // Site characterization (objective 245) at the WQM alert's station.
                m.TtxCmSc.TtxCmComponentAlert = wqm;
                // The site characterization refers to the WQM alert object chosen above.
                m.TtxCmSc.Station = "S1";
                m.TtxCmSc.Location = "Reservoir";
            });

            Reopen<CmpTtxService, CmpTtxModel>(id, (m, s) =>
            {
                Assert.Equal(new[] { 245 }, m.Objectives.Where(o => o.IsChecked).Select(o => o.Id));
                Assert.Equal("Arsenic", m.Ttx.PritavikTtxCms[0].Contaminant);
                // Ordered by component id, because only the set of pairs is checked. The next
                // check expects only the Wqm alert to be ticked in the selectable list after
                // reload.
                Assert.Equal(new[] { (10, "Wqm"), (60, "Lab spill") }, m.PritavikTtxCmComponentAlerts.Select(a => (a.ComponentAlertId, a.ComponentAlertOther)).OrderBy(a => a.Item1));
                // The alert that carries the site characterization is the one ticked in the selectable list.
                Assert.Equal(new[] { "Wqm" }, m.PritavikTtxCmComponentAlertsSelect.Where(a => a.IsChecked).Select(a => a.ComponentAlertOther));
                Assert.Equal(("S1", "Reservoir", "Wqm"), (m.TtxCmSc.Station, m.TtxCmSc.Location, m.TtxCmSc.TtxCmComponentAlert.ComponentAlertOther));
                var wqmDetail = Assert.Single(m.WqmDetails);
                var parameter = Assert.Single(m.SelectedWaterQualityParameters);
                Assert.Equal(("S1", "Turbidity"), (wqmDetail.AlertStation, parameter.WaterQualityParameterOther));
                // Same instance: after load, the parameter's detail is the very detail held in
                // WqmDetails.
                Assert.Same(wqmDetail, parameter.TtxCmWqmDetail);
                var otherDetail = Assert.Single(m.OtherDetails);
                Assert.Equal(("Lab 2", "Lab spill"), (otherDetail.AlertLocation, otherDetail.TtxCmComponentAlert.ComponentAlertOther));
            }, (m, s) => m.OtherDetails[0].AlertLocation = "Lab 3");

            Reopen<CmpTtxService, CmpTtxModel>(id, (m, s) =>
            {
                Assert.Equal("Lab 3", Assert.Single(m.OtherDetails).AlertLocation);
                Assert.Equal("Turbidity", Assert.Single(m.SelectedWaterQualityParameters).WaterQualityParameterOther);
                Assert.Equal("Reservoir", m.TtxCmSc.Location);
            });
            // Two alert rows, one Other detail row and one site characterization row remain after
            // the update.
            Assert.Equal((2, 1, 1), (Rows<PritavikTtxCmComponentAlert>(), Rows<PritavikTtxCmOtherDetail>(), Rows<PritavikTtxCmScDetail>()));
        }

        /// <summary>
        /// Builds one step's rules into the given validator and returns its trimmed messages. Each
        /// caller passes a new validator, so no other step's rules are present.
        /// </summary>
        private static string[] StepErrors<TModel>(ExerciseModelValidator<TModel> validator, TModel model, int step) where TModel : TtxModel
        {
            validator.CreateValidationRulesForStep(step);
            return validator.Validate(model).Errors.Select(e => e.ErrorMessage.Trim()).ToArray();
        }

        [Fact]
        public void TtxStepRulesReportWhatTheStepLacks()
        {
            ApplicationModel.ExerciseType = ExerciseType.EsmTtx;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                EsmTtxModel esm = new EsmTtxService(unitOfWork).CreateModel();
                // A new, empty model fails step 31 with the single scenario message.
                Assert.Equal(new[] { "Please add scenario/alert details before continuing." }, StepErrors(new EsmTtxModelValidator(), esm, 31));
                // Step 50 reports four missing groups, in this order.
                Assert.Equal(new[] { "Please add a team participant before continuing.", "Please add an observer before continuing.", "Please add a utility personnel before continuing.", "Please add a reponse partner before continuing." },
                    StepErrors(new EsmTtxModelValidator(), esm, 50));
                // Marking three groups not applicable and adding a team member clears all four
                // messages.
                esm.AreObserversNotApplicable = esm.AreUtilityNotApplicable = esm.AreResponseAgencyNotApplicable = true;
                esm.TeamParticipants.Add(new ParticipantRoleViewModel { FirstName = "Ann", LastName = "Lee", RoleId = (int)Role.Evaluator });
                Assert.Empty(StepErrors(new EsmTtxModelValidator(), esm, 50));
                // Steps with no rules of their own pass.
                Assert.Empty(StepErrors(new EsmTtxModelValidator(), esm, 60));
            }

            ApplicationModel.ExerciseType = ExerciseType.ScTtx;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                ScTtxModel sc = new ScTtxService(unitOfWork).CreateModel();
                // Scope 1 with alarm type 159 asks for both a WQM station and a location, reported
                // as one message joined by Environment.NewLine.
                sc.SetScScopesEnabledDisabled(1);
                sc.ScTtx.AlarmTypeId = 159;
                Assert.Equal(new[] { "WQM Station cannot be empty." + Environment.NewLine + "WQM Location cannot be empty." }, StepErrors(new ScTtxModelValidator(), sc, 31));
                // A lab-only scope (3) asks for no location.
                sc.SetScScopesEnabledDisabled(3);
                // With scope 3, step 31 passes, although station and location are still empty.
                Assert.Empty(StepErrors(new ScTtxModelValidator(), sc, 31));
            }
        }

        [Fact]
        public void CmpValidatorReportsAMissingComponentAlertAndSiteMap()
        {
            ApplicationModel.ExerciseType = ExerciseType.CmpTtx;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                CmpTtxModel model = new CmpTtxService(unitOfWork).CreateModel();
                // The check starts from an empty alert time list.
                model.ComponentAlertTimes = new ObservableCollection<ComponentAlertInfo>();
                Assert.Contains("Please select a component alert.", StepErrors(new CmpTtxModelValidator(), model, 31));
                Assert.Contains("Please provide a site map.", StepErrors(new CmpTtxModelValidator(), model, 40));

                // Selecting an alert and naming a site map clears both messages. Step 34 then asks
                // for details of the selected alert.
                SelectAlert(model, 10, "Wqm");
                model.SiteMap = "site-map.pdf";
                Assert.DoesNotContain("Please select a component alert.", StepErrors(new CmpTtxModelValidator(), model, 31));
                Assert.DoesNotContain("Please provide a site map.", StepErrors(new CmpTtxModelValidator(), model, 40));
                var messages = StepErrors(new CmpTtxModelValidator(), model, 34);
                Assert.Contains("Please add alert details before continuing.", messages);
            }
        }
    }
}

/*
 * Tests FfsService's round trip of a Functional exercise on a fresh database. The constructor
 * seeds a utility and four linked participants and sets the static ApplicationModel exercise type
 * and title. Each test builds a model with CreateModel, saves it with InsertModel in one unit of
 * work, and reads it back with LoadModel in a new one, so assertions see what was stored rather
 * than the objects that were built. One test also edits the loaded model and saves it with
 * UpdateModel before a third load. The last test runs FfsModelValidator one step at a time against
 * an unsaved model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Validators;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Xunit;

namespace FenteVo.Tests
{
    /// <summary>
    /// Sharing the TestDatabase collection keeps xUnit from running these tests in parallel with
    /// the other database tests, since the constructor recreates the database before every test.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class FfsServiceTests
    {
        /// <summary>
        /// Maps each seeded last name to the id the database gave that participant, so Person can
        /// build role entries that point at real participant rows.
        /// </summary>
        private readonly Dictionary<string, int> people = new Dictionary<string, int>();

        /// <summary>
        /// A utility and its people, each inserted with its utility link as the participant form
        /// does; the program then works on a Functional exercise for this utility.
        /// </summary>
        public FfsServiceTests()
        {
            // Resets the database first, so each test starts from the seed data plus only what
            // this constructor adds.
            TestDatabase.Create();
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new ExerciseService(unitOfWork);
                var utility = new PritavikUtility { UtilityName = "Lakeside Water" };
                service.Insert(utility);
                // Submitted right after Insert so that utility.Id is filled in before the
                // participants' utility links below use it.
                service.SubmitChanges();
                // The loaded exercise's type and title asserted later come only from these static
                // values, which are set before any FfsService model is created.
                ApplicationModel.Utility = utility;
                foreach (var name in new[] { "Evans", "Scada", "Ince", "Oberst" })
                {
                    var participant = new PritavikParticipant { FirstName = "Pat", LastName = name };
                    participant.PritavikUtilityParticipants.Add(new PritavikUtilityParticipant { UtilityId = utility.Id });
                    service.Insert(participant);
                    // Submitted once per participant so that participant.Id is assigned before it
                    // is recorded in the dictionary.
                    service.SubmitChanges();
                    people[name] = participant.Id;
                }
            }
            ApplicationModel.ExerciseType = ExerciseType.Functional;
            ApplicationModel.ExerciseTitle = "Reservoir intrusion";
        }

        /// <summary>
        /// Builds a role entry for one seeded person; a name that was not seeded throws
        /// KeyNotFoundException from the dictionary lookup.
        /// </summary>
        private ParticipantRoleViewModel Person(string name, Role role)
        {
            return new ParticipantRoleViewModel { ParticipantId = people[name], RoleId = (int)role, FirstName = "Pat", LastName = name };
        }

        /// <summary>
        /// Uses three separate units of work, so each load reads from the database and the update
        /// is applied to a model that was itself loaded.
        /// </summary>
        [Fact]
        public void FunctionalExerciseWithAlertsAndConsequenceManagementIsInsertedLoadedAndUpdated()
        {
            var start = new DateTime(2024, 5, 6, 9, 0, 0);
            int id;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new FfsService(unitOfWork);
                var model = service.CreateModel();
                model.Objectives.First(o => o.Id == (int)Objective.FunctionalSiteCharacterization).IsChecked = true;

                // The alerts as the component alert step adds them, and their details as the alert steps fill them.
                var wqm = new PritavikFfsComponentAlert { ComponentAlertId = (int)FfsComponentAlert.Wqm, ComponentAlertOther = "Wqm" };
                var other = new PritavikFfsComponentAlert { ComponentAlertId = (int)FfsComponentAlert.Other, ComponentAlertOther = "Tank level" };
                var sc = new PritavikFfsComponentAlert { ComponentAlertId = (int)FfsComponentAlert.Sc, ComponentAlertOther = "Sc" };
                foreach (var alert in new[] { wqm, other, sc })
                {
                    model.PritavikFfsComponentAlerts.Add(alert);
                    // The Sc alert goes only into the full list, so the load can show the two
                    // lists are kept apart: three alerts against two.
                    if (alert != sc)
                        model.PritavikFfsComponentAlertsSelect.Add(alert);
                }
                var wqmDetail = new PritavikFfsWqmDetail { AlertNumber = 1, AlertTime = start, AlertStation = "WQ-7", AlertLocation = "North main" };
                model.WqmDetails.Add(wqmDetail);
                // The parameter is tied to its detail only by object reference; the load asserts
                // that it comes back pointing at the loaded detail instance itself.
                model.SelectedWaterQualityParameters.Add(new PritavikFfsWaterQualityParameter { FfsWqmDetail = wqmDetail, WqmWaterQualityParameterId = 7, WaterQualityParameterOther = "Chlorine" });
                // This detail points at the Other alert object, so the load must map it back to
                // that same alert in the loaded alert list.
                model.OtherDetails.Add(new PritavikFfsOtherDetail { AlertNumber = 2, AlertTime = start.AddMinutes(20), AlertLocation = "Tank 3", OtherAlertType = "Level drop", FfsComponentAlert = other });
                // Only the evidence id is stored here; after loading it must come back as the one
                // checked entry of SiteCharacterizations.
                model.SceDetail.FfsScEvidenceId = (int)FfsScEvidence.SuspiciousActivity;
                model.SceDetail.ScEvidenceType = "Open hatch";
                model.SceDetail.AlertNumber = 3;
                // Id 25 is set only on FfsPhs; the load expects the IntroductionMethods entry with
                // that id to come back checked.
                model.FfsPhs.IntroductionMethodId = 25;
                model.FfsPhs.IntroductionMethodOther = "Hydrant";

                // Site characterization, response partners, laboratories and contaminants.
                model.FfsSc.FfsComponentAlert = wqm;
                model.FfsSc.Station = "WQ-7";
                model.FfsSc.Location = "North main";
                // Taken from the model's own ResponsePartners list, so the selected entry is an
                // item of that list.
                model.SelectedResponsePartners.Add(model.ResponsePartners.Single(p => p.Id == (int)ResponsePartner.Other));
                model.OtherResponsePartner = "County health";
                model.NewLaboratory.LaboratoryId = (int)Laboratory.Other;
                model.NewLaboratory.LaboratoryOther = "State lab";
                model.NewLaboratory.Location = "Capital";
                // NewLaboratory itself becomes the selected laboratory; the edit later reaches it
                // through SelectedLaboratories[0].
                model.SelectedLaboratories.Add(model.NewLaboratory);
                // Any stored contaminant will do, because only a count of one is asserted after
                // each load.
                model.SelectedContaminants.Add(service.Find<PritavikContaminant>().First());

                model.TeamParticipants.Add(Person("Evans", Role.Evaluator));
                model.UtilityCompSpecPersonnels.Add(Person("Scada", Role.FfsSCADAOperator));
                model.UtilityIncCmdSysPersonnels.Add(Person("Ince", Role.FfsIncidentCommander));
                model.Observers.Add(Person("Oberst", Role.Observers));

                // InsertModel returns the new exercise id, and both later units of work load by
                // it.
                id = service.InsertModel(model);
                Assert.True(service.ExistsExerciseWithTitle("Reservoir intrusion"));
                Assert.False(service.ExistsExerciseWithTitle("Main break"));
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new FfsService(unitOfWork);
                var model = service.LoadModel(id);
                Assert.Equal("Reservoir intrusion", model.Ffs.FfsTitle);
                Assert.Equal((int)ExerciseType.Functional, model.Ffs.ExerciseTypeId);
                Assert.Equal(new[] { (int)Objective.FunctionalSiteCharacterization }, model.Objectives.Where(o => o.IsChecked).Select(o => o.Id));
                // Names are sorted before comparing, so the check does not depend on the order in
                // which the alerts come back.
                Assert.Equal(new[] { "Sc", "Tank level", "Wqm" }, model.PritavikFfsComponentAlerts.Select(a => a.ComponentAlertOther).OrderBy(n => n));
                Assert.Equal(new[] { "Tank level", "Wqm" }, model.PritavikFfsComponentAlertsSelect.Select(a => a.ComponentAlertOther).OrderBy(n => n));
                var wqmDetail = Assert.Single(model.WqmDetails);
                // The expected AlertNumber is cast to short because boxed values are compared: a
                // boxed int 1 does not equal a boxed short 1.
                Assert.Equal(new object[] { (short)1, start, "WQ-7", "North main" }, new object[] { wqmDetail.AlertNumber, wqmDetail.AlertTime, wqmDetail.AlertStation, wqmDetail.AlertLocation });
                var parameter = Assert.Single(model.SelectedWaterQualityParameters);
                Assert.Same(wqmDetail, parameter.FfsWqmDetail);
                Assert.Equal("Chlorine", parameter.WaterQualityParameterOther);
                var otherDetail = Assert.Single(model.OtherDetails);
                Assert.Equal("Level drop", otherDetail.OtherAlertType);
                // Assert.Same, not Equal: the loaded detail must share the alert object held in
                // the alert list.
                Assert.Same(model.PritavikFfsComponentAlerts.Single(a => a.ComponentAlertOther == "Tank level"), otherDetail.FfsComponentAlert);
                Assert.Equal(new[] { (int)FfsScEvidence.SuspiciousActivity }, model.SiteCharacterizations.Where(s => s.IsChecked).Select(s => s.Id));
                Assert.Equal("Open hatch", model.SceDetail.ScEvidenceType);
                Assert.Equal("Hydrant", model.FfsPhs.IntroductionMethodOther);
                Assert.True(model.IntroductionMethods.Single(m => m.Id == 25).IsChecked);
                Assert.Equal("North main", model.FfsSc.Location);
                Assert.Same(model.PritavikFfsComponentAlerts.Single(a => a.ComponentAlertOther == "Wqm"), model.FfsSc.FfsComponentAlert);
                Assert.Equal(new[] { (int)ResponsePartner.Other }, model.SelectedResponsePartners.Select(p => p.Id));
                Assert.Equal("County health", model.OtherResponsePartner);
                var laboratory = Assert.Single(model.SelectedLaboratories);
                Assert.Equal(new[] { "State lab", "Capital" }, new[] { laboratory.LaboratoryOther, laboratory.Location });
                Assert.Single(model.SelectedContaminants);
                Assert.Equal(new[] { "Evans" }, model.TeamParticipants.Select(p => p.LastName));
                Assert.Equal(new[] { (int)Role.FfsSCADAOperator }, model.UtilityCompSpecPersonnels.Select(p => p.RoleId));
                Assert.Equal(new[] { "Ince" }, model.UtilityIncCmdSysPersonnels.Select(p => p.LastName));
                Assert.Equal(new[] { "Oberst" }, model.Observers.Select(p => p.LastName));
                // No response agency was added, so the loaded model marks that group as not
                // applicable.
                Assert.True(model.AreResponseAgencyNotApplicable);

                // The edit: the Other alert and its detail go, the WQM alert moves, the laboratory and observers change.
                var other = model.PritavikFfsComponentAlerts.Single(a => a.ComponentAlertOther == "Tank level");
                // The detail's alert link is cleared before the detail and the alert are removed,
                // so nothing left in the model points at the alert being deleted.
                model.OtherDetails.Single().FfsComponentAlert = null;
                model.OtherDetails.Clear();
                model.PritavikFfsComponentAlerts.Remove(other);
                // The Select list entry is looked up by name in that list and removed as well, so
                // both lists drop the Other alert.
                model.PritavikFfsComponentAlertsSelect.Remove(model.PritavikFfsComponentAlertsSelect.Single(a => a.ComponentAlertOther == "Tank level"));
                // The WQM detail is edited in place; the reload checks both its new location and
                // that its parameter survived.
                model.WqmDetails[0].AlertLocation = "South main";
                model.SelectedLaboratories[0].Location = "Harbor";
                model.Observers.Clear();
                // A plain field of Ffs changed before UpdateModel; the reload reads 5 back.
                model.Ffs.FfsStep = 5;
                service.UpdateModel(model);
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new FfsService(unitOfWork);
                var model = service.LoadModel(id);
                Assert.Equal(5, model.Ffs.FfsStep);
                Assert.Equal(new[] { "Sc", "Wqm" }, model.PritavikFfsComponentAlerts.Select(a => a.ComponentAlertOther).OrderBy(n => n));
                Assert.Empty(model.OtherDetails);
                Assert.Equal("South main", Assert.Single(model.WqmDetails).AlertLocation);
                Assert.Single(model.SelectedWaterQualityParameters);
                Assert.Equal("Harbor", Assert.Single(model.SelectedLaboratories).Location);
                // Not touched by the edit, so its unchanged location shows the update left site
                // characterization as it was.
                Assert.Equal("North main", model.FfsSc.Location);
                Assert.Single(model.SelectedContaminants);
                Assert.Empty(model.Observers);
                // Emptying the observers turns on that group's not-applicable flag after the
                // reload.
                Assert.True(model.AreObserversNotApplicable);
                Assert.Equal(new[] { "Evans" }, model.TeamParticipants.Select(p => p.LastName));
                // Checks the stored table itself and not just the model, so the removed Other
                // detail must be deleted from the database.
                Assert.Empty(unitOfWork.PritavikFfsOtherDetails);
            }
        }

        /// <summary>
        /// Alert details stored out of number order get back their own water quality parameters.
        /// </summary>
        [Fact]
        public void ReopenedWqmDetailsKeepTheirOwnParameters()
        {
            int id;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new FfsService(unitOfWork);
                var model = service.CreateModel();
                // Number 2 is added before number 1, so a load ordered by number differs from
                // insert order; each parameter's Other text equals its station, so any mixed-up
                // link fails the check below.
                foreach (var (number, station) in new[] { (2, "WQ-2"), (1, "WQ-1") })
                {
                    var detail = new PritavikFfsWqmDetail { AlertNumber = (short)number, AlertStation = station };
                    model.WqmDetails.Add(detail);
                    model.SelectedWaterQualityParameters.Add(new PritavikFfsWaterQualityParameter { FfsWqmDetail = detail, WqmWaterQualityParameterId = 7, WaterQualityParameterOther = station });
                }
                id = service.InsertModel(model);
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var model = new FfsService(unitOfWork).LoadModel(id);
                Assert.All(model.SelectedWaterQualityParameters, p => Assert.Equal(p.WaterQualityParameterOther, p.FfsWqmDetail.AlertStation));
            }
        }

        [Fact]
        public void StepRulesRefuseTheLaboratoryPageUntilItIsFilledAndALoneScAlert()
        {
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var model = new FfsService(unitOfWork).CreateModel();
                // Builds a fresh validator for each call holding only the given step's rules, and
                // splits every message on newlines because one error can carry several lines.
                Func<int, string[]> errors = step =>
                {
                    var validator = new FfsModelValidator();
                    validator.CreateValidationRulesForStep(step);
                    return validator.Validate(model).Errors.SelectMany(e => e.ErrorMessage.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)).ToArray();
                };

                // With nothing filled in, step 41 reports both the missing laboratories and the
                // missing contaminants.
                Assert.Equal(new[] { "Please add one or more laboratories.", "Please select one or more contaminants." }, errors(41));
                model.SelectedLaboratories.Add(new PritavikFfsLaboratory { LaboratoryId = (int)Laboratory.Other, Location = "Capital" });
                model.SelectedContaminants.Add(new PritavikContaminant());
                // An Other laboratory without its name gives one error, prefixed with the
                // laboratory's position counted from 1.
                Assert.StartsWith("Laboratory 1: ", Assert.Single(errors(41)));
                model.SelectedLaboratories[0].LaboratoryOther = "State lab";
                Assert.Empty(errors(41));

                // A lone Sc alert fails step 31, which wants another component beside it.
                model.PritavikFfsComponentAlerts.Add(new PritavikFfsComponentAlert { ComponentAlertId = (int)FfsComponentAlert.Sc, ComponentAlertOther = "Sc" });
                Assert.Equal(new[] { "Please select an additional component with Site Characterization Evidence alert." }, errors(31));
            }
        }
    }
}

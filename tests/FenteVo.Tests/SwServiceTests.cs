/*
 * Runs the seminar and workshop service through create, insert, load, update and reload, each
 * phase on its own unit of work. It also covers removing a participant and the step rules of
 * SwModelValidator. The constructor stores one utility, two roles of different role types and one
 * person per role. It keeps those people as view models, which the tests add to the model's
 * participant lists.
 */
using System;
using System.Linq;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Modules.SeminarWorkshops.Validators;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Xunit;

namespace FenteVo.Tests
{
    [Collection(TestDatabase.Collection)]
    public class SwServiceTests
    {
        /// <summary>
        /// Built in the constructor, so each test gets a fresh pair, because xUnit constructs the
        /// class once per test.
        /// </summary>
        private readonly ParticipantRoleViewModel operatorPerson;
        private readonly ParticipantRoleViewModel firePerson;

        /// <summary>
        /// A utility, a utility personnel role and a local response partner role as the role
        /// popup adds them, and one person in each, inserted with its utility link as the
        /// participant form does.
        /// </summary>
        public SwServiceTests()
        {
            TestDatabase.Create();
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new ExerciseService(unitOfWork);
                var utility = new PritavikUtility { UtilityName = "Lakeside Water" };
                var operatorRole = new PritavikRole { RoleName = "Plant operator", RoleTypeId = (int)RoleType.UtilityPersonnel };
                var fireRole = new PritavikRole { RoleName = "Fire department", RoleTypeId = (int)RoleType.LocalResponsePartnerAgency };
                service.Insert(utility);
                service.Insert(operatorRole);
                service.Insert(fireRole);
                // Submitting here gives the utility and roles their ids before AddPerson and the
                // view models use them.
                service.SubmitChanges();
                // The test of a person of two utilities reads ApplicationModel.Utility.Id to link
                // the person to this utility.
                ApplicationModel.Utility = utility;
                operatorPerson = AddPerson(service, utility, "Udall", operatorRole);
                firePerson = AddPerson(service, utility, "Rios", fireRole);
            }
        }

        private static ParticipantRoleViewModel AddPerson(ExerciseService service, PritavikUtility utility, string lastName, PritavikRole role)
        {
            var participant = new PritavikParticipant { FirstName = "Pat", LastName = lastName };
            // The utility link is added to the participant before insert, so both are saved by one
            // submit.
            participant.PritavikUtilityParticipants.Add(new PritavikUtilityParticipant { UtilityId = utility.Id });
            service.Insert(participant);
            // Submitting at once means participant.Id is set when the view model is built from it.
            service.SubmitChanges();
            return new ParticipantRoleViewModel { ParticipantId = participant.Id, RoleId = role.Id, FirstName = "Pat", LastName = lastName };
        }

        [Theory]
        [InlineData(ExerciseType.CmSeminar)]
        [InlineData(ExerciseType.OsWorkshop)]
        public void SeminarOrWorkshopIsInsertedLoadedAndUpdated(ExerciseType type)
        {
            ApplicationModel.ExerciseType = type;
            ApplicationModel.ExerciseTitle = "Operators " + type;
            int id;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new SwService(unitOfWork);
                var model = service.CreateModel();
                // The OS workshop takes a listed objective; the CM seminar gets free text in
                // AlternateObjective instead.
                if (type == ExerciseType.OsWorkshop)
                    model.Sw.ObjectiveId = model.OsObjectives.Single(o => o.Title == "Water Quality Monitoring").Id;
                else
                    model.Sw.AlternateObjective = "Walk through the consequence management plan";
                model.Speakers.Add(new PritavikSwSpeaker { FirstName = "Sam", LastName = "Speer" });
                // A speaker with no names. After reload only one speaker is expected, so the blank
                // entry is not stored.
                model.Speakers.Add(new PritavikSwSpeaker());
                model.NewFacilitators.Add(new PritavikSwFacilitator { FirstName = "Fay", LastName = "Cole", IsLeader = true });
                model.UtilPersonParticipants.Add(operatorPerson);
                model.RespPartnerAgencyParticipants.Add(firePerson);
                // InsertModel returns the new exercise id, and the title lookup then finds the
                // exercise under the title set above.
                id = service.InsertModel(model);
                Assert.True(service.ExistsExerciseWithTitle("Operators " + type));
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new SwService(unitOfWork);
                var model = service.LoadModel(id);
                if (type == ExerciseType.OsWorkshop)
                    Assert.Equal("Water Quality Monitoring", Assert.Single(model.OsObjectives, o => o.IsChecked).Title);
                else
                    Assert.Equal("Walk through the consequence management plan", model.Sw.AlternateObjective);
                Assert.Equal("Speer", Assert.Single(model.Speakers).LastName);
                var facilitator = Assert.Single(model.NewFacilitators);
                Assert.True(facilitator.IsLeader);
                // RoleName is filled from the stored role, although the view model was added with
                // only RoleId.
                Assert.Equal(new[] { "Udall", "Plant operator" }, model.UtilPersonParticipants.Select(p => new[] { p.LastName, p.RoleName }).Single());
                Assert.Equal(new[] { "Rios", "Fire department" }, model.RespPartnerAgencyParticipants.Select(p => new[] { p.LastName, p.RoleName }).Single());

                model.Speakers[0].LastName = "Spears";
                // The lists are cleared and UpdateModel is called; the reload expects the matching
                // facilitator and participant rows to be gone.
                model.NewFacilitators.Clear();
                model.RespPartnerAgencyParticipants.Clear();
                model.Sw.SwLocation = "Training room";
                service.UpdateModel(model);
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var model = new SwService(unitOfWork).LoadModel(id);
                Assert.Equal("Training room", model.Sw.SwLocation);
                Assert.Equal("Spears", Assert.Single(model.Speakers).LastName);
                Assert.Empty(model.NewFacilitators);
                Assert.Equal("Udall", Assert.Single(model.UtilPersonParticipants).LastName);
                Assert.Empty(model.RespPartnerAgencyParticipants);
                // Counting the tables directly shows that the renamed speaker was updated in place
                // rather than added, and that only the utility person's participant row is left.
                Assert.Single(unitOfWork.PritavikSwSpeakers);
                Assert.Single(unitOfWork.PritavikSwParticipants);
            }
        }

        /// <summary>
        /// A person who also works for another utility, listed there first, is removed from the
        /// seminar's role.
        /// </summary>
        [Fact]
        public void APersonOfTwoUtilitiesIsRemovedFromTheRole()
        {
            ApplicationModel.ExerciseType = ExerciseType.CmSeminar;
            ApplicationModel.ExerciseTitle = "Shared staff";
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new SwService(unitOfWork);
                var hillside = new PritavikUtility { UtilityName = "Hillside Water" };
                service.Insert(hillside);
                service.SubmitChanges();
                var participant = new PritavikParticipant { FirstName = "Pat", LastName = "Hale" };
                participant.PritavikUtilityParticipants.Add(new PritavikUtilityParticipant { UtilityId = hillside.Id });
                // The person is linked to both utilities and reuses the operator's RoleId, so no
                // new role is needed.
                participant.PritavikUtilityParticipants.Add(new PritavikUtilityParticipant { UtilityId = ApplicationModel.Utility.Id });
                service.Insert(participant);
                service.SubmitChanges();
                var person = new ParticipantRoleViewModel { ParticipantId = participant.Id, RoleId = operatorPerson.RoleId, FirstName = "Pat", LastName = "Hale" };

                var model = service.CreateModel();
                model.UtilPersonParticipants.Add(person);
                int id = service.InsertModel(model);
                // Removal takes the exercise id and the person's participant and role ids;
                // afterwards the participant table must be empty.
                service.DeleteSwParticipant(id, person);
                Assert.Empty(unitOfWork.PritavikSwParticipants);
            }
        }

        [Fact]
        public void StepRulesRefuseASpeakerWithoutLastNameAndAnOsWorkshopWithoutObjective()
        {
            ApplicationModel.ExerciseType = ExerciseType.OsWorkshop;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var model = new SwService(unitOfWork).CreateModel();
                model.Speakers.Add(new PritavikSwSpeaker { FirstName = "Sam", LastName = "Speer" });
                model.Speakers.Add(new PritavikSwSpeaker { FirstName = "Lee" });
                // A new validator is made for each call, so each result holds only the rules of
                // the step asked for. Messages are trimmed and joined with "|" so that several can
                // be matched in one string.
                Func<int, string> errors = step =>
                {
                    var validator = new SwModelValidator();
                    validator.CreateValidationRulesForStep(step);
                    return string.Join("|", validator.Validate(model).Errors.Select(e => e.ErrorMessage.Trim()));
                };

                // The second speaker lacks a last name, and its message begins with "Speaker 2: ",
                // numbered from one.
                Assert.StartsWith("Speaker 2: ", errors(3));
                Assert.Contains("Last Name", errors(3));
                model.Speakers[1].LastName = "Lopez";
                Assert.Empty(errors(3));

                // Step 1 of an OS workshop requires an objective, and ticking the first listed one
                // clears the message.
                Assert.Equal("Please select the Scope and Objective before continuing.", errors(1));
                model.Sw.ObjectiveId = model.OsObjectives.First().Id;
                Assert.Empty(errors(1));
            }
        }
    }
}

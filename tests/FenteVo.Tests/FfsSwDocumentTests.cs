/*
 * Produces the Word documents of FFS and seminar/workshop exercises and checks their text. The
 * constructor seeds a utility, four participants and role responsibilities. SavedFfs, or the
 * SwService calls in the last test, build a model, save it and load it again. Write renders any
 * document helper into a temporary .docx and returns its paragraph text joined by newlines, so
 * each "\n" in an expected string stands for a paragraph boundary. The assertions look for header
 * fields, alert rows and participant lines, and for placeholder text where the data leaves a field
 * empty.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using FenteVo.Modules.FunctionalFullScale.Documents.ExPlans;
using FenteVo.Modules.FunctionalFullScale.Documents.OsChecklists;
using FenteVo.Modules.FunctionalFullScale.Documents.OsInjects;
using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.SeminarWorkshops.Documents.CmSeminar;
using FenteVo.Modules.SeminarWorkshops.Documents.TldWorkshop;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Mindscape.LightSpeed;
using Xunit;

namespace FenteVo.Tests
{
    /// <summary>
    /// The FFS and seminar/workshop documents, written from models saved and loaded through their
    /// services on a fresh database, then opened as .docx.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class FfsSwDocumentTests
    {
        /// <summary>
        /// Participant ids in the order of the seeded last names; SavedFfs indexes it with the same
        /// positions 0 to 3.
        /// </summary>
        private readonly int[] people;

        /// <summary>
        /// A utility and four of its people, inserted as the participant form does, and the
        /// responsibilities that offer the evaluator, SCADA operator, incident commander and
        /// observer roles in Functional and Full-Scale exercises (the seed data holds none).
        /// </summary>
        public FfsSwDocumentTests()
        {
            // Resets the database, so each test starts from the seed data plus only what this
            // constructor adds.
            TestDatabase.Create();
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new ExerciseService(unitOfWork);
                var utility = new PritavikUtility { UtilityName = "Lakeside Water" };
                service.Insert(utility);
                // Submitted before the participants are built so that utility.Id is set for their
                // utility links.
                service.SubmitChanges();
                ApplicationModel.Utility = utility;
                people = new[] { "Evans", "Scada", "Ince", "Oberst" }.Select(name =>
                {
                    var participant = new PritavikParticipant { FirstName = "Pat", LastName = name };
                    participant.PritavikUtilityParticipants.Add(new PritavikUtilityParticipant { UtilityId = utility.Id });
                    service.Insert(participant);
                    service.SubmitChanges();
                    return participant.Id;
                }).ToArray();
                // Eight responsibility rows, each of the four roles for each of the two exercise
                // types, saved together by the single SubmitChanges after the loops.
                foreach (var role in new[] { Role.Evaluator, Role.FfsSCADAOperator, Role.FfsIncidentCommander, Role.Observers })
                    foreach (var type in new[] { ExerciseType.Functional, ExerciseType.FullScale })
                        service.Insert(new PritavikRoleExerciseResponsibility { RoleId = (int)role, ExerciseTypeId = (int)type, Responsibility = "Takes part" });
                service.SubmitChanges();
            }
        }

        /// <summary>
        /// Each call writes to a new Guid-named file in the temp folder, so documents from
        /// different tests never collide, then reopens it read-only.
        /// </summary>
        private static string Write(BaseGenerateDocumentHelper document)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".docx");
            document.CreatePackage(path);
            using (var word = WordprocessingDocument.Open(path, false))
            {
                // Only paragraph text is read, one paragraph per line; InnerText joins the runs
                // inside a paragraph, so formatting splits do not break the matches.
                return string.Join("\n", word.MainDocumentPart.Document.Body.Descendants<Paragraph>().Select(p => p.InnerText));
            }
        }

        /// <summary>
        /// An exercise of the given type with the "Alert Detection" objective, a CCS alert with a
        /// complaint, and one person in each participant group, saved and loaded again.
        /// </summary>
        private FfsModel SavedFfs(IUnitOfWork unitOfWork, ExerciseType type)
        {
            // Set before CreateModel, because the saved exercise takes its type and title from
            // these static values.
            ApplicationModel.ExerciseType = type;
            ApplicationModel.ExerciseTitle = "Reservoir intrusion";
            var service = new FfsService(unitOfWork);
            var model = service.CreateModel();
            // Chosen by title, so every document's objective line reads "Alert Detection".
            model.Objectives.First(o => o.Title == "Alert Detection").IsChecked = true;
            var ccs = new PritavikFfsComponentAlert { ComponentAlertId = (int)FfsComponentAlert.Ccs, ComponentAlertOther = "Ccs" };
            model.PritavikFfsComponentAlerts.Add(ccs);
            model.PritavikFfsComponentAlertsSelect.Add(ccs);
            // The first offered alarm type is used with its Other text filled in; the plan, MSEL
            // and report render this row as "Other - Discolored water" after the number and before
            // the location.
            var alert = new PritavikFfsCcsDetail { AlertNumber = 1, AlertTime = new DateTime(2024, 5, 6, 9, 30, 0), AlertLocation = "North main", AlarmTypeId = model.AlarmTypes.First().Id, AlarmTypeOther = "Discolored water" };
            // The complaint has no time, which the CCS injects show as "[Time Not Entered]".
            alert.PritavikFfsCcsDetailComplains.Add(new PritavikFfsCcsDetailComplain { ComplainNumber = 1, Problem = "Brown water", Location = "Elm St" });
            model.CcsDetails.Add(alert);
            // Pairs a seeded id with its last name through the same index into both arrays.
            Func<int, Role, ParticipantRoleViewModel> person = (i, role) => new ParticipantRoleViewModel { ParticipantId = people[i], RoleId = (int)role, FirstName = "Pat", LastName = new[] { "Evans", "Scada", "Ince", "Oberst" }[i] };
            model.TeamParticipants.Add(person(0, Role.Evaluator));
            model.UtilityCompSpecPersonnels.Add(person(1, Role.FfsSCADAOperator));
            model.UtilityIncCmdSysPersonnels.Add(person(2, Role.FfsIncidentCommander));
            model.Observers.Add(person(3, Role.Observers));
            // Saves and reloads, so the documents are written from what the database returns.
            return service.LoadModel(service.InsertModel(model));
        }

        [Theory]
        [InlineData(ExerciseType.Functional, "Functional Exercise Plan")]
        [InlineData(ExerciseType.FullScale, "Full Scale Exercise Plan")]
        public void ExercisePlanMselAndAfterActionReportHoldTheExerciseItsAlertsAndParticipants(ExerciseType type, string planTitle)
        {
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var model = SavedFfs(unitOfWork, type);
                // The alert list as the component alert times step builds it.
                model.ComponentAlertTimes = new ObservableCollection<ComponentAlertInfo> { new ComponentAlertInfo(0, 0, 1, "CCS", (int)FfsComponentAlert.Ccs, new DateTime(2024, 5, 6, 9, 30, 0)) };
                // The plan class depends on the exercise type; both derive from
                // BaseGenerateDocumentHelper, so Write accepts either.
                var plan = Write(type == ExerciseType.Functional ? (BaseGenerateDocumentHelper)new FunctionalExPlan(model) : new FullScaleExPlan(model));
                var report = Write(new FfsAfterActionReport(model));
                Assert.StartsWith(planTitle, plan);
                // Plan, MSEL and report all carry the header fields and the alert row, each field
                // in its own paragraph.
                foreach (var text in new[] { plan, Write(new FfsMsel(model)), report })
                {
                    Assert.Contains("Exercise Name: Reservoir intrusion", text);
                    Assert.Contains("Utility: Lakeside Water", text);
                    Assert.Contains("Objectives: Alert Detection.", text);
                    Assert.Contains("Component Alerts: CCS", text);
                    Assert.Contains("1\nOther - Discolored water\nNorth main", text);
                    // Some location field that the test leaves empty keeps its placeholder in each
                    // of the three documents.
                    Assert.Contains("[Location Not Entered]", text);
                }
                // Participant lines are checked only in the plan and the report, not in the MSEL.
                foreach (var text in new[] { plan, report })
                {
                    Assert.Contains("Pat Evans, Evaluator", text);
                    Assert.Contains("Pat Scada, SCADA Operator", text);
                    Assert.Contains("Pat Ince, Incident Commander", text);
                    Assert.Contains("Pat Oberst, Observers", text);
                }
                Assert.Contains("Alarm Component: CCS", report);
            }
        }

        [Fact]
        public void RoleChecklistHoldsItsRoleAndAlertInjectsHoldOnlyTheChosenComponentsAlerts()
        {
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var model = SavedFfs(unitOfWork, ExerciseType.Functional);

                // The SCADA operator checklist must name only its own role's person and leave out
                // the alert location.
                var checklist = Write(new SCADAOperatorChecklist(model));
                Assert.StartsWith("Functional Exercise SCADA Operator Checklist", checklist);
                Assert.Contains("SCADA Operator: Pat Scada", checklist);
                Assert.DoesNotContain("Ince", checklist);
                Assert.DoesNotContain("North main", checklist);

                // The CCS injects carry the alert and its complaint but no participant names.
                var ccsInjects = Write(new CcsAlertInjects(model));
                Assert.Contains("Exercise Name: Reservoir intrusion", ccsInjects);
                Assert.Contains("North main", ccsInjects);
                Assert.Contains("Brown water, Elm St, and [Time Not Entered]", ccsInjects);
                Assert.DoesNotContain("Scada", ccsInjects);

                // No PHS alert was chosen: its injects keep the template text.
                Assert.Contains("[PHS Alerts Not Entered]", Write(new PhsAlertInjects(model)));
            }
        }

        [Theory]
        [InlineData(ExerciseType.CmSeminar)]
        [InlineData(ExerciseType.TldWorkshop)]
        public void SummaryReportAndEvaluationFormHoldTheObjectiveSpeakersAndFacilitators(ExerciseType type)
        {
            // Set outside the unit of work, before CreateModel; the asserted "Title: Operators
            // training" comes only from here.
            ApplicationModel.ExerciseType = type;
            ApplicationModel.ExerciseTitle = "Operators training";
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new SwService(unitOfWork);
                var model = service.CreateModel();
                model.Sw.AlternateObjective = "Walk through the response plan";
                model.Speakers.Add(new PritavikSwSpeaker { FirstName = "Sam", LastName = "Speer" });
                // IsLeader is what adds ", Leader" after the facilitator's name in both documents.
                model.NewFacilitators.Add(new PritavikSwFacilitator { FirstName = "Fay", LastName = "Cole", IsLeader = true });
                // Saves and reloads, so the documents are written from what the database returns.
                model = service.LoadModel(service.InsertModel(model));

                // The document title prefix depends on the type and is checked at the start of
                // both the report and the form.
                var name = type == ExerciseType.CmSeminar ? "CM Seminar" : "TLD Workshop";
                var report = Write(type == ExerciseType.CmSeminar ? (BaseGenerateDocumentHelper)new CmSeminarSummaryReport(model) : new TldWorkshopSummaryReport(model));
                var form = Write(type == ExerciseType.CmSeminar ? (BaseGenerateDocumentHelper)new CmSeminarEvaluationForm(model) : new TldWorkshopEvaluationForm(model));
                Assert.StartsWith(name + " Summary Report", report);
                Assert.StartsWith(name + " Evaluation Form", form);
                foreach (var text in new[] { report, form })
                {
                    Assert.Contains("Title: Operators training", text);
                    Assert.Contains("Objective: Walk through the response plan", text);
                    Assert.Contains("Speakers\nSam Speer", text);
                    Assert.Contains("Facilitators\nFay Cole, Leader", text);
                }
            }
        }
    }
}

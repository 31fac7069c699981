/*
 * Builds a saved and reloaded TTX of each type, writes its Word documents, and checks their
 * paragraph text. The constructor seeds a fresh database copy with one utility, an SOP plan, two
 * participants, one custom objective per TTX type, a PHS detection system, and one site and one
 * lab activity. `SavedTtx` fills a model, inserts it through a short-lived unit of work, and
 * reloads it through `loading`, which stays open until `Dispose`. `Write` creates a generator by
 * reflection, writes the file to the test's temporary folder and returns the paragraph text joined
 * with newlines. The tests then look for shared strings, type-specific choices, and the fields
 * only some document kinds carry.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using FenteVo.Modules.TableTops.Documents.Phs;
using FenteVo.Modules.TableTops.Documents.Shared;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Xunit;

namespace FenteVo.Tests
{
    /// <summary>
    /// The TTX documents written from a TTX filled and saved through the TTX services and reloaded
    /// as the wizard's reload does, read back with OpenXml.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class TtxDocumentTests : IDisposable
    {
        /// <summary>
        /// Used three ways: to seed each type's objective, to pick that objective in `Fill`, and as
        /// text every document must contain.
        /// </summary>
        private const string ObjectiveTitle = "Notify the response partners";
        /// <summary>
        /// Only the clock time matters for CMP, where `TimeOfDay` is added to today's date for the
        /// injection time.
        /// </summary>
        private static readonly DateTime At = new DateTime(1900, 1, 1, 9, 30, 0);
        /// <summary>
        /// The temporary folder returned by `TestDatabase.Create`; documents are written there too.
        /// </summary>
        private readonly string folder;
        /// <summary>
        /// Opened after seeding and held for the test's life. Every reloaded model comes from it,
        /// and `Dispose` closes it.
        /// </summary>
        private readonly ModelUnitOfWork loading;
        /// <summary>
        /// Id of the seeded detection system, given to the PHS alert detail so its name and
        /// abbreviation show up in the PHS documents.
        /// </summary>
        private readonly int systemId;

        public TtxDocumentTests()
        {
            folder = TestDatabase.Create();
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var repository = new Repository(unitOfWork);
                var utility = new PritavikUtility { UtilityName = "Lakeside Water" };
                repository.Insert(utility);
                // Submitted before the plan and participants are built, because they copy
                // `utility.Id` and need the database-assigned value.
                repository.SubmitChanges();
                utility.PritavikUtilityResponsePlans.Add(new PritavikUtilityResponsePlan { ResponsePlan = new PritavikResponsePlan { PlanTitle = "Main break SOP", ResponsePlanTypeId = (int)ResponsePlanType.Sop, UtilityId = utility.Id } });
                foreach (var name in new[] { "Ann", "Cy" })
                    repository.Insert(new PritavikUtilityParticipant { UtilityId = utility.Id, Participant = new PritavikParticipant { FirstName = name, LastName = "Smith" } });
                // A custom objective of each TTX type, as the custom-objective screen stores it.
                foreach (var type in new[] { ExerciseType.EsmTtx, ExerciseType.PhsTtx, ExerciseType.CcsTtx, ExerciseType.ScTtx, ExerciseType.WqmTtx, ExerciseType.CmpTtx })
                    repository.Insert(new PritavikObjective { Title = ObjectiveTitle, ExerciseTypeId = (int)type, IsSys = false });
                // A PHS data stream, and a scenario and a lab activity, as the add screens store them.
                var system = new PritavikPhsTtxEventDetectionSystem { EventDetectionSystem = "School nurses", Abbreviation = "SN", IsUserDefined = true };
                repository.Insert(system);
                repository.Insert(new PritavikTtxActivity { Title = "Walk the site", IsLabActivity = false });
                repository.Insert(new PritavikTtxActivity { Title = "Run the assay", IsLabActivity = true });
                repository.SubmitChanges();
                // Read only after the `SubmitChanges` above, once the system has its id.
                systemId = system.Id;
                // The seeded utility becomes the application's utility, so new models and every
                // document carry its name.
                ApplicationModel.Utility = utility;
            }
            loading = UnitOfWorkFactory.CreateUnitOfWork();
        }

        /// <summary>
        /// xUnit calls this after each test, closing the unit of work the reloads used.
        /// </summary>
        public void Dispose()
        {
            loading.Dispose();
        }

        /// <summary>
        /// A TTX of the type as its wizard leaves it: the custom objective, the SOP plan, Ann in
        /// the team as evaluator, Cy an observer, and the type's scenario steps; saved, then
        /// reloaded.
        /// </summary>
        internal TtxModel SavedTtx(ExerciseType type)
        {
            // Set before any service runs. The title "<type> exercise" is one of the strings every
            // document must hold.
            ApplicationModel.ExerciseType = type;
            ApplicationModel.ExerciseTitle = type + " exercise";
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                // `EsmTtx`, `CcsTtx`, `PhsTtx`, `WqmTtx` and `ScTtx` each have a case. `default`
                // builds a CMP TTX, and it is reached here only for `CmpTtx`.
                switch (type)
                {
                    case ExerciseType.EsmTtx:
                        var esmService = new EsmTtxService(unitOfWork);
                        var esm = Fill(esmService.CreateModel());
                        // The expected text "Other - Pump house" for ESM shows the documents print
                        // this facility type together with its other text.
                        esm.EsmTtxs.Add(new PritavikTtxEsm { ScenarioNumber = 1, AlarmTypeId = 100, FacilityTypeId = 7, FacilityTypeOther = "Pump house", AlertLocation = "North tank", AlertTime = At });
                        // `InsertModel`'s result feeds `LoadModel` on a service over `loading`, so
                        // documents are written from the reloaded TTX, not the one just filled.
                        return new EsmTtxService(loading).LoadModel(esmService.InsertModel(esm));
                    case ExerciseType.CcsTtx:
                        var ccsService = new CcsTtxService(unitOfWork);
                        var ccs = Fill(ccsService.CreateModel());
                        ccs.CcsTtxs.Add(new PritavikTtxCcs { ScenarioNumber = 1, AlertCauseId = 6, AlertCauseOther = "Main break", IsReal = true, AlertLocation = "Elm St", AlertTime = At });
                        return new CcsTtxService(loading).LoadModel(ccsService.InsertModel(ccs));
                    case ExerciseType.PhsTtx:
                        var phsService = new PhsTtxService(unitOfWork);
                        var phs = Fill(phsService.CreateModel());
                        var alert = new PritavikTtxPhs { AlertCauseId = 31, AlertCauseOther = "Tampering at reservoir", Contaminant = "Arsenic", IsReal = true, IsValid = true };
                        alert.PritavikTtxPhsDetails.Add(new PritavikTtxPhsDetail { AlertNumber = 1, AlertLocation = "Clinic", AlertTime = At, NumberOfCases = 2, PhsTtxEventDetectionSystemId = systemId });
                        phs.PhsTtxs.Add(alert);
                        return new PhsTtxService(loading).LoadModel(phsService.InsertModel(phs));
                    case ExerciseType.WqmTtx:
                        var wqmService = new WqmTtxService(unitOfWork);
                        var wqm = Fill(wqmService.CreateModel());
                        var scenario = new PritavikTtxWqm { ScenarioNumber = 1, AlertCauseId = 19, Contaminant = "Chlorine", IsReal = true, IsValid = true };
                        scenario.PritavikTtxWqmDetails.Add(new PritavikTtxWqmDetail { AlertNumber = 1, Location = "Reservoir", WqmStation = "Station 4", AlertTime = At });
                        wqm.WqmTtxs.Add(scenario);
                        return new WqmTtxService(loading).LoadModel(wqmService.InsertModel(wqm));
                    case ExerciseType.ScTtx:
                        var scService = new ScTtxService(unitOfWork);
                        var sc = Fill(scService.CreateModel());
                        // Step "1a. Identify Scope": site characterization and lab analysis.
                        sc.SetScScopesEnabledDisabled(4);
                        // The scope id is set on both the model and the saved record, and the
                        // scope object is fetched for the same id.
                        sc.ScopeId = sc.ScTtx.TtxScopeId = 4;
                        sc.TtxScope = scService.GetScope(4);
                        // Component alert: WQM with its "Other" parameter, at a station.
                        sc.ScTtx.AlarmTypeId = 159;
                        sc.ScTtx.WqmStation = "Station 7";
                        sc.ScTtx.Location = "Reservoir 2";
                        // Sub-alarm types for 159 are loaded as the step does, and one is ticked.
                        // Together with `OtherAlarmParameter` this gives the "Odd taste" text the
                        // SC documents must hold.
                        sc.SubAlarmTypes.AddRange(scService.GetSubAlarmTypes(159));
                        sc.SubAlarmTypes.Single(x => x.Id == 170).IsChecked = true;
                        sc.OtherAlarmParameter = "Odd taste";
                        sc.ScTtx.HazardConditionId = (int)HazardCondition.SuspiciousActivity;
                        sc.ScActivities.Single().IsChecked = true;
                        sc.LabActivities.Single().IsChecked = true;
                        // Laboratory 6 with its other name and location is printed as "Other -
                        // State lab - Capital" in the SC lab scenario.
                        sc.NewLaboratory.LaboratoryId = 6;
                        sc.NewLaboratory.LaboratoryOther = "State lab";
                        sc.NewLaboratory.Location = "Capital";
                        sc.SelectedLaboratories.Add(sc.NewLaboratory);
                        return new ScTtxService(loading).LoadModel(scService.InsertModel(sc));
                    default:
                        var cmpService = new CmpTtxService(unitOfWork);
                        var cmp = Fill(cmpService.CreateModel());
                        // Component Alert Selection: WQM, and an "Other" alert by its name.
                        foreach (var (id, name) in new[] { (10, "Wqm"), (60, "Lab spill") })
                        {
                            var selected = new PritavikTtxCmComponentAlert { ComponentAlertId = id, ComponentAlertOther = name };
                            cmp.PritavikTtxCmComponentAlerts.Add(selected);
                            cmp.PritavikTtxCmComponentAlertsSelect.Add(selected);
                        }
                        cmp.WqmDetails.Add(new PritavikTtxCmWqmDetail { AlertNumber = 1, AlertTime = At, AlertLocation = "Reservoir", AlertStation = "S1" });
                        // Identify Contaminant, and two laboratories of the Laboratory Sample step.
                        var contaminant = cmp.Ttx.PritavikTtxCms[0];
                        (contaminant.Contaminant, contaminant.Concentration, contaminant.Location, contaminant.InjectionTime) = ("Ricin", "5 mg/L", "Hydrant 12", DateTime.Today + At.TimeOfDay);
                        foreach (var name in new[] { "Bayside Lab", "Delta Lab" })
                            cmp.SelectedLaboratories.Add(new PritavikTtxLaboratory { LaboratoryId = 6, LaboratoryOther = name, Location = "Bay City" });
                        return new CmpTtxService(loading).LoadModel(cmpService.InsertModel(cmp));
                }
            }
        }

        /// <summary>
        /// Ticks the one custom objective and the one SOP plan, then adds the evaluator to the team
        /// and the other participant as an observer. `Single` throws if the model offers zero or
        /// several matches.
        /// </summary>
        private static TModel Fill<TModel>(TModel model) where TModel : TtxModel
        {
            model.Objectives.Single(o => o.Title == ObjectiveTitle).IsChecked = true;
            model.SopResponsePlans.Single().IsChecked = true;
            // Each tuple pairs a first name with a role and the list it joins. The participant id
            // is looked up among the model's utility participants by that first name.
            foreach (var (name, roleId, list) in new[] { ("Ann", (int)Role.Evaluator, model.TeamParticipants), ("Cy", (int)Role.Observers, model.Observers) })
                list.Add(new ParticipantRoleViewModel { ParticipantId = model.UtilityParticipants.Single(x => x.Participant.FirstName == name).ParticipantId, RoleId = roleId, FirstName = name, LastName = "Smith" });
            return model;
        }

        /// <summary>
        /// Writes the document as its caller does (new X(model).CreatePackage(path)) and gives its
        /// text.
        /// </summary>
        internal string Write(Type generator, TtxModel model)
        {
            // Named after the generator type, so each generator in a test writes its own file.
            var path = Path.Combine(folder, generator.Name + ".docx");
            ((TtxDocument)Activator.CreateInstance(generator, model)).CreatePackage(path);
            // Opened read-only. Joining paragraphs with "\n" lets the asserts match text across
            // paragraph breaks, such as the heading "Evaluators" followed by its first entry.
            using (var document = WordprocessingDocument.Open(path, false))
                return string.Join("\n", document.MainDocumentPart.Document.Body.Descendants<Paragraph>().Select(p => p.InnerText));
        }

        /// <summary>
        /// Each row lists one TTX type, its three document generators, and the scenario strings
        /// those documents must hold besides the shared ones added in the test body.
        /// </summary>
        [Theory]
        [InlineData(ExerciseType.EsmTtx, new[] { typeof(EsmScenario), typeof(EsmTtxEvalForm), typeof(EsmSitMan) }, new[] { "North tank", "Other - Pump house" })]
        [InlineData(ExerciseType.CcsTtx, new[] { typeof(CcsScenario), typeof(CcsTtxEvalForm), typeof(CcsSitMan) }, new[] { "Elm St", "Other - Main break" })]
        [InlineData(ExerciseType.PhsTtx, new[] { typeof(PhsScenario), typeof(PhsTtxEvalForm), typeof(PhsSitMan) }, new[] { "Arsenic", "Other Valid - Tampering at reservoir", "Clinic", "School nurses (SN)" })]
        [InlineData(ExerciseType.WqmTtx, new[] { typeof(WqmScenario), typeof(WqmTtxEvalForm), typeof(WqmSitMan) }, new[] { "Chlorine", "Contamination", "Reservoir", "Station 4" })]
        [InlineData(ExerciseType.ScTtx, new[] { typeof(ScReviewDocument), typeof(ScTtxEvalForm), typeof(ScSitMan) }, new[] { "Utility Site Characterization and Laboratory Sample Analysis", "Reservoir 2", "Odd taste", "Suspicious Activity", "Walk the site" })]
        [InlineData(ExerciseType.CmpTtx, new[] { typeof(CmpReviewDocument), typeof(CmpTtxEvalForm), typeof(CmpSitMan) }, new[] { "WQM", "Other - Lab spill", "Reservoir" })]
        public void TtxDocumentsHoldTheExerciseScenarioObjectivesAndParticipants(ExerciseType type, Type[] generators, string[] scenarioChoices)
        {
            // One saved TTX serves all three generators of the type.
            var model = SavedTtx(type);
            foreach (var generator in generators)
            {
                var text = Write(generator, model);
                foreach (var expected in new[] { type + " exercise", "Lakeside Water", ObjectiveTitle, "Ann Smith", "Cy Smith" }.Concat(scenarioChoices))
                    Assert.True(text.Contains(expected), generator.Name + " lacks " + expected);
            }
        }

        [Fact]
        public void EachDocumentKindAddsItsOwnFields()
        {
            var model = SavedTtx(ExerciseType.EsmTtx);
            var scenario = Write(typeof(EsmScenario), model);
            var evalForm = Write(typeof(EsmTtxEvalForm), model);
            var sitMan = Write(typeof(EsmSitMan), model);
            var report = Write(typeof(TtxAfterActionReport), model);

            // The evaluators are the team members in the evaluator role: Ann, not the observer Cy.
            Assert.Contains("Evaluators\nAnn Smith, Agency Not Entered\n", evalForm);
            // The observer is left out of the evaluator list. "Agency Not Entered" shows because
            // the seeded participants have no agency.
            Assert.DoesNotContain("Cy Smith, Agency", evalForm);
            // The SOP plan appears in the situation manual and the after-action report, but not in
            // the scenario.
            Assert.Contains("Main break SOP", sitMan);
            Assert.DoesNotContain("Evaluators", sitMan);
            Assert.DoesNotContain("Evaluators", scenario);
            Assert.DoesNotContain("Main break SOP", scenario);
            Assert.Contains("Tabletop Exercise After Action Report", report);
            Assert.Contains("Main break SOP", report);
            Assert.Contains("Ann Smith, Agency Not Entered", report);
        }

        [Fact]
        public void ScLabScenarioHoldsTheLaboratoriesAndLabActivities()
        {
            // Writes the SC lab scenario from the SC TTX saved with a laboratory and both
            // activities ticked.
            var text = Write(typeof(ScLabScenario), SavedTtx(ExerciseType.ScTtx));

            Assert.Contains("Other - State lab - Capital", text);
            Assert.Contains("Run the assay", text);
            // Only the lab activity is printed; the site activity "Walk the site" is left out.
            Assert.DoesNotContain("Walk the site", text);
        }
    }
}

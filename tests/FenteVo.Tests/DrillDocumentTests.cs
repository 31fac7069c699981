/*
 * Writes the Word file of every drill document generator from a drill that the Drills services
 * have filled, saved and reloaded, then reads the paragraphs back with OpenXml and looks for the
 * drill's data or the template's placeholder text. The constructor seeds one utility with a single
 * SOP plan and three participants and sets the static ApplicationModel.Utility. SavedDrill sets
 * ApplicationModel.ExerciseType and ExerciseTitle, inserts through a service in a short-lived unit
 * of work, and reloads in the loading unit of work, which stays open until Dispose. The last test
 * scans the source tree for GetDocumentPath calls and requires each resulting file to exist.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using FenteVo.Modules.Drills.Ccs;
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Esm;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Phs;
using FenteVo.Modules.Drills.Sc;
using FenteVo.Modules.Drills.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Xunit;

namespace FenteVo.Tests
{
    /// <summary>
    /// The drill documents written from a drill filled, saved and reloaded through the Drills
    /// services, read back with OpenXml; and the fixed documents the document helpers open.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class DrillDocumentTests : IDisposable
    {
        /// <summary>
        /// The date part plays no role in the checks: the ESM start time keeps only its TimeOfDay,
        /// and the PHS report check compares At's short time string.
        /// </summary>
        private static readonly DateTime At = new DateTime(1900, 1, 1, 9, 30, 0);
        /// <summary>
        /// This is the test database folder; Write puts each document here, named after its
        /// generator, so writing the same generator again overwrites the earlier file.
        /// </summary>
        private readonly string folder;
        // The saved drills are reloaded in this unit of work, as the wizard's reload does.
        private readonly ModelUnitOfWork loading;

        public DrillDocumentTests()
        {
            folder = TestDatabase.Create();
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var repository = new Repository(unitOfWork);
                var utility = new PritavikUtility { UtilityName = "Lakeside Water" };
                // The utility is submitted first so that utility.Id exists before the plan and the
                // participants use it as their UtilityId.
                repository.Insert(utility);
                repository.SubmitChanges();
                utility.PritavikUtilityResponsePlans.Add(new PritavikUtilityResponsePlan { ResponsePlan = new PritavikResponsePlan { PlanTitle = "Main break SOP", ResponsePlanTypeId = (int)ResponsePlanType.Sop, UtilityId = utility.Id } });
                foreach (var name in new[] { "Ann", "Ben", "Cy" })
                    repository.Insert(new PritavikUtilityParticipant { UtilityId = utility.Id, Participant = new PritavikParticipant { FirstName = name, LastName = "Smith" } });
                repository.SubmitChanges();
                // The services and generators read the utility from this static, so it must be set
                // before SavedDrill runs.
                ApplicationModel.Utility = utility;
            }
            // This is opened after the seeding unit is disposed and kept for the whole test, so
            // the models LoadModel returns stay with a live unit of work while the generators read
            // them.
            loading = UnitOfWorkFactory.CreateUnitOfWork();
        }

        public void Dispose()
        {
            // xUnit calls Dispose after each test, which closes the unit of work that the reloaded
            // models came from.
            loading.Dispose();
        }

        /// <summary>
        /// A drill of the type as the wizard leaves it: "Alert Investigation" (SC: "Site Hazard
        /// Assessment") chosen, the SOP plan, Ann in the team, Ben a player in the role the
        /// tested checklist is for, Cy an observer, and one alert; saved, then reloaded.
        /// </summary>
        internal DrillModel SavedDrill(ExerciseType type, bool withAlert = true)
        {
            ApplicationModel.ExerciseType = type;
            // The enum's name forms the title, for example "EsmDrill exercise", which the theory
            // expects after "Exercise Name: ".
            ApplicationModel.ExerciseTitle = type + " exercise";
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                // The default branch covers ScDrill and any type not listed above.
                switch (type)
                {
                    case ExerciseType.EsmDrill:
                        var esmService = new EsmDrillService(unitOfWork);
                        var esm = Fill(esmService.CreateModel(), (int)Objective.EsmAlertInvestigation, (int)Role.ScadaOperator);
                        // The start time as the date and time step's picker leaves it: today at the time typed.
                        esm.Drill.DrillStartTime = DateTime.Today + At.TimeOfDay;
                        esm.EsmDrills.Add(new PritavikEsmDrill { AlarmNumber = 1, AlarmTypeId = 4, AlarmTypeOther = "Drone", FacilityTypeId = 7, FacilityTypeOther = "Pump house", FacilityLocation = "North tank", AlarmTime = At, IntroductionMethodId = 5 });
                        // InsertModel returns the new drill's id, which goes straight to a service
                        // on the loading unit of work, so the returned model is the reloaded one.
                        return new EsmDrillService(loading).LoadModel(esmService.InsertModel(esm));
                    case ExerciseType.CcsDrill:
                        var ccsService = new CcsDrillService(unitOfWork);
                        var ccs = Fill(ccsService.CreateModel(), (int)Objective.CcsAlertInvestigation, (int)Role.ContactCenterSupervisor);
                        // NumberOfComplaints is a string and matches the one complaint added
                        // below.
                        var complaint = new PritavikCcsDrill { AlarmNumber = 1, AlarmTypeId = 41, AlarmNotificationTime = At, NumberOfComplaints = "1" };
                        complaint.PritavikCcsDrillComplains.Add(new PritavikCcsDrillComplain { ComplainNumber = 1, Problem = "Bitter", Location = "Elm St", Time = At });
                        ccs.CcsDrills.Add(complaint);
                        return new CcsDrillService(loading).LoadModel(ccsService.InsertModel(ccs));
                    case ExerciseType.PhsDrill:
                        var phsService = new PhsDrillService(unitOfWork);
                        var phs = Fill(phsService.CreateModel(), (int)Objective.PhsAlertInvestigation, (int)Role.PublicHealthPartner);
                        // System 1 is both checked and added to the selection, and the alert below
                        // refers to that same system.
                        var system = phs.EventDetectionSystems.Single(s => s.Id == 1);
                        system.IsChecked = true;
                        phs.SelectedEventDetectionSystems.Add(system);
                        // Without the alert, PhsActionReport keeps its "Not Entered" placeholders.
                        if (withAlert)
                            phs.PhsDrillAlerts.Add(new PritavikPhsDrillAlert { EventDetectionSystemId = 1, AlertNumber = 1, AlertLocation = "Clinic", AlertTime = At, NumberOfCases = 2 });
                        return new PhsDrillService(loading).LoadModel(phsService.InsertModel(phs));
                    case ExerciseType.WqmDrill:
                        var wqmService = new WqmDrillService(unitOfWork);
                        var wqm = Fill(wqmService.CreateModel(), (int)Objective.WqmAlertInvestigation, (int)Role.WaterQualitySupervisor);
                        wqm.WqmDrills.Add(new PritavikWqmDrill { AlarmNumber = 1, Location = "Main St", WqmStation = "Station 4", AlarmDetectionTime = At });
                        return new WqmDrillService(loading).LoadModel(wqmService.InsertModel(wqm));
                    default:
                        var scService = new ScDrillService(unitOfWork);
                        // The SC objective is passed by its id, 17, as the SC service test also
                        // does.
                        var sc = Fill(scService.CreateModel(), 17, (int)Role.IncidentCommander);
                        sc.ScDrillDetail.ScScopeId = 4;
                        // The scope id is set on the detail and then given to
                        // SetScScopesEnabledDisabled; the lab objective and laboratory below are
                        // what the lab documents print, "Capital" among them.
                        sc.SetScScopesEnabledDisabled(4);
                        sc.LabObjectives.Single(o => o.Id == 2).IsChecked = true;
                        sc.ScDrillDetail.AlarmTypeId = 14;
                        sc.ScDrillDetail.Location = "Reservoir 2";
                        sc.ScDrillDetail.WqmStationName = "Station 7";
                        sc.NewLaboratory.LaboratoryId = 6;
                        sc.NewLaboratory.Location = "Capital";
                        // NewLaboratory itself goes into the selection; no copy is made.
                        sc.SelectedLaboratories.Add(sc.NewLaboratory);
                        return new ScDrillService(loading).LoadModel(scService.InsertModel(sc));
                }
            }
        }

        /// <summary>
        /// Each Single throws unless exactly one item matches: the objective id, the utility's one
        /// SOP plan, and each first name among the utility's participants. The team member gets
        /// role 9, the observer role 1, and the player the role the caller names.
        /// </summary>
        private static TModel Fill<TModel>(TModel model, int objectiveId, int playerRoleId) where TModel : DrillModel
        {
            model.Objectives.Single(o => o.Id == objectiveId).IsChecked = true;
            model.SopResponsePlans.Single().IsChecked = true;
            foreach (var (name, roleId, list) in new[] { ("Ann", 9, model.TeamParticipants), ("Ben", playerRoleId, model.PlayerParticipants), ("Cy", 1, model.ObserverParticipants) })
                list.Add(new ParticipantRoleViewModel { ParticipantId = model.UtilityParticipants.Single(x => x.Participant.FirstName == name).ParticipantId, RoleId = roleId, FirstName = name, LastName = "Smith" });
            return model;
        }

        /// <summary>
        /// Writes the document as its caller does (new X(model).CreatePackage(path), or new X()
        /// and CreatePackage(path, model)) and gives its text.
        /// </summary>
        internal string Write(Type generator, DrillModel model)
        {
            // For example, EsmScadaChecklist writes EsmScadaChecklist.docx in the test folder.
            var path = Path.Combine(folder, generator.Name + ".docx");
            // This looks for a constructor, public or not, that takes the model's runtime type,
            // such as the reloaded EsmDrillModel. Failing that, the generator is built through its
            // parameterless constructor and gets the model in CreatePackage. Either way, it must
            // derive from DrillDocumentHelper or the cast throws.
            var withModel = generator.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { model.GetType() }, null);
            if (withModel != null)
                ((DrillDocumentHelper)withModel.Invoke(new object[] { model })).CreatePackage(path);
            else
                ((DrillDocumentHelper)Activator.CreateInstance(generator, true)).CreatePackage(path, model);

            // The file is opened read-only, and each paragraph's InnerText becomes one line. A
            // paragraph "SCADA Operator" followed by the player's name paragraph thus reads "SCADA
            // Operator\n" plus the name, which lets the checks match a paragraph's start.
            using (var document = WordprocessingDocument.Open(path, false))
                return string.Join("\n", document.MainDocumentPart.Document.Body.Descendants<Paragraph>().Select(p => p.InnerText));
        }

        /// <summary>
        /// Each row gives the drill type, the objective text its documents print, and every
        /// generator expected to print the shared header.
        /// </summary>
        [Theory]
        [InlineData(ExerciseType.EsmDrill, "Alert Investigation", new[] { typeof(EsmExercisePlan), typeof(EsmScadaChecklist), typeof(EsmAutomaticInjects), typeof(EsmUtilityInjects), typeof(EsmBriefingDocument), typeof(EsmReviewDocument), typeof(EsmActionReport) })]
        [InlineData(ExerciseType.CcsDrill, "Alert Investigation", new[] { typeof(CcsExcercisePlan), typeof(CcsContactChecklist), typeof(CcsAutomaticInject), typeof(CcsContactCenterInject), typeof(CcsBriefingDocument), typeof(CcsReviewDocument), typeof(CcsActionReport) })]
        [InlineData(ExerciseType.PhsDrill, "Alert Investigation", new[] { typeof(PhsExcercisePlan), typeof(PhsPublicHealthChecklist), typeof(PhsAutomaticInject), typeof(PhsBriefingDocument), typeof(PhsReviewDocument), typeof(PhsActionReport) })]
        [InlineData(ExerciseType.WqmDrill, "Alert Investigation", new[] { typeof(WqmExercisePlan), typeof(WqmWqSupervisorChecklist), typeof(WqmAutomaticInjects), typeof(WqmBriefingDocument), typeof(WqmReviewDocument), typeof(WqmActionReport) })]
        [InlineData(ExerciseType.ScDrill, "Site Hazard Assessment", new[] { typeof(ScUtilityExercisePlan), typeof(ScLabExercisePlan), typeof(ScIcChecklist), typeof(ScUtilitySiteCharDrillInjects), typeof(ScOperationSectionChiefInjects), typeof(ScUtilityBriefingDocument), typeof(ScLabBriefingDocument), typeof(ScReviewDocument), typeof(ScActionReport), typeof(LabAnalysisActionReport) })]
        public void DrillDocumentsHoldTheDrillsNameUtilityObjectivesAndParticipants(ExerciseType type, string objective, Type[] generators)
        {
            // One saved drill serves every generator in the row.
            var model = SavedDrill(type);
            foreach (var generator in generators)
            {
                var text = Write(generator, model);
                // For ExerciseType.EsmDrill this looks for "Exercise Name: EsmDrill exercise", the
                // title SavedDrill set.
                Assert.Contains("Exercise Name: " + type + " exercise", text);
                Assert.Contains("Utility: Lakeside Water", text);
                Assert.Contains("Response Plans: Main break SOP", text);
                // The one chosen objective is expected to be followed by a period.
                Assert.Contains("Objectives: " + objective + ".", text);
                // The leading newline requires each participant's name to begin a paragraph, not
                // merely to appear inside one.
                Assert.Contains("\nAnn Smith", text);
                Assert.Contains("\nBen Smith", text);
                Assert.Contains("\nCy Smith", text);
                // This placeholder would show up if the objectives did not reach the document.
                Assert.DoesNotContain("Objectives Not Entered", text);
            }
        }

        [Fact]
        public void ChecklistsInjectsAndReviewsHoldTheirRolesAndAlerts()
        {
            var esm = SavedDrill(ExerciseType.EsmDrill);
            // The player was given the SCADA Operator role, so the role's paragraph is expected to
            // be followed directly by the player's name.
            Assert.Contains("\nSCADA Operator\nBen Smith", Write(typeof(EsmScadaChecklist), esm));
            // No participant has this role in the saved drill, so the checklist keeps its
            // placeholder.
            Assert.Contains("[Utility Security Personnel Not Entered]", Write(typeof(EsmUtilityChecklist), esm));
            // The alert's FacilityLocation is printed as its Alarm Location.
            Assert.Contains("Alarm Location: North tank", Write(typeof(EsmReviewDocument), esm));

            var wqm = SavedDrill(ExerciseType.WqmDrill);
            // The station's paragraph is expected directly before the location's.
            Assert.Contains("Station 4\nMain St", Write(typeof(WqmAutomaticInjects), wqm));

            var sc = SavedDrill(ExerciseType.ScDrill);
            var lab = Write(typeof(LabAnalysisActionReport), sc);
            Assert.Contains("Lab Objectives: ", lab);
            Assert.Contains("Capital", lab);
            // The SC review joins the detail's Location and WqmStationName with ", ".
            Assert.Contains("Alert Location: Reservoir 2, Station 7", Write(typeof(ScReviewDocument), sc));
        }

        [Fact]
        public void AFieldNeverUpdatedKeepsItsTemplateText()
        {
            // The PHS drill here has no alert, so the alert fields keep their template
            // placeholders, while the system field keeps its placeholder even though system 1 is
            // selected.
            var text = Write(typeof(PhsActionReport), SavedDrill(ExerciseType.PhsDrill, withAlert: false));
            Assert.Contains("Alert Time: [Alert Time Not Entered]", text);
            Assert.Contains("Event Detection System: [Event Detection System Not Entered]", text);

            // This writes to the same PhsActionReport.docx, overwriting the file from the
            // alert-free drill.
            text = Write(typeof(PhsActionReport), SavedDrill(ExerciseType.PhsDrill));
            // ToShortTimeString follows the current culture, so under en-US this looks for "Alert
            // Time: 9:30 AM".
            Assert.Contains("Alert Time: " + At.ToShortTimeString(), text);
            Assert.Contains("Alert Location: Clinic", text);
            // SavedDrill never sets who received the alert, so this field keeps its placeholder
            // even when an alert exists.
            Assert.Contains("Alert Received By: [Alert Received By Not Entered]", text);
        }

        /// <summary>
        /// Every fixed document the helpers open by GetDocumentPath(area, [sub,] name) is in the
        /// build output, under DocumentTempFolder = the Modules folder beside the program.
        /// </summary>
        [Fact]
        public void EveryFixedDocumentTheHelpersOpenIsInTheOutput()
        {
            var source = AppContext.BaseDirectory;
            // This walks up from the test output folder until a folder contains 001_FenteVo/src,
            // the source tree that is scanned.
            while (!Directory.Exists(Path.Combine(source, "001_FenteVo", "src")))
                source = Path.GetDirectoryName(source.TrimEnd(Path.DirectorySeparatorChar));
            // DocumentHelper builds its paths under this folder, so it has to be set before any
            // GetDocumentPath call.
            ApplicationModel.DocumentTempFolder = Path.Combine(AppContext.BaseDirectory, "Modules");
            var helper = new DocumentHelper();
            // This matches only calls whose two or three arguments are all string literals; for a
            // call with three such arguments, groups 1 to 3 hold them in order. Calls that pass
            // variables are not matched.
            var call = new Regex(@"GetDocumentPath\(\s*""([^""]+)""\s*,\s*""([^""]+)""\s*(?:,\s*""([^""]+)""\s*)?\)");

            var paths = Directory.GetFiles(Path.Combine(source, "001_FenteVo", "src"), "*.cs", SearchOption.AllDirectories)
                .SelectMany(file => call.Matches(File.ReadAllText(file)).Cast<Match>())
                .Select(m => m.Groups[3].Success ? helper.GetDocumentPath(m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value) : helper.GetDocumentPath(m.Groups[1].Value, m.Groups[2].Value))
                .Distinct().ToList();

            // This guards against a regex that matches nothing, which would let the next check
            // pass with nothing tested.
            Assert.NotEmpty(paths);
            // On failure, the message lists exactly the paths whose files are absent.
            Assert.Empty(paths.Where(p => !File.Exists(p)));
        }
    }
}

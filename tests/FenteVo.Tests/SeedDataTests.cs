/*
 * Builds CMP tabletop and FFS models from the seeded database. It checks that single validation
 * steps pass once they are filled from the seed rows, and that a full-scale exercise plan document
 * names the ticked objectives. The constructor sets the shared ApplicationModel utility and title;
 * each test sets the exercise type before it creates its service and model.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using FenteVo.Modules.FunctionalFullScale.Documents.ExPlans;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Validators;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Validators;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Xunit;

namespace FenteVo.Tests
{
    /// <summary>
    /// The seed rows that the CMP tabletop and FFS lab-sample and site-characterization steps and
    /// the FFS documents read, on the database the build makes.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class SeedDataTests
    {
        /// <summary>
        /// Runs before each test. It calls TestDatabase.Create and overwrites the static utility
        /// and title, which other test classes also set.
        /// </summary>
        public SeedDataTests()
        {
            TestDatabase.Create();
            ApplicationModel.Utility = new PritavikUtility { Id = 1 };
            ApplicationModel.ExerciseTitle = "Reservoir intrusion";
        }

        [Fact]
        public void CmpTabletopLabSampleStepPassesWithTheSeededContaminant()
        {
            ApplicationModel.ExerciseType = ExerciseType.CmpTtx;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var model = new CmpTtxService(unitOfWork).CreateModel();
                // A laboratory of the Other kind, with its name and location filled in.
                model.SelectedLaboratories.Add(new PritavikTtxLaboratory { LaboratoryId = (int)Laboratory.Other, LaboratoryOther = "State lab", Location = "Capital" });
                // Single throws unless the seed holds exactly one contaminant, so this line also
                // checks the seed.
                model.SelectedContaminants.Add(model.Contaminants.Single());
                var validator = new CmpTtxModelValidator();
                // Rules are built for step 41 only, so Validate reports nothing from any other
                // step.
                validator.CreateValidationRulesForStep(41);
                Assert.Empty(validator.Validate(model).Errors);
            }
        }

        [Theory]
        [InlineData(ExerciseType.FullScale)]
        [InlineData(ExerciseType.Functional)]
        public void FfsLabSampleAndCcsLedSiteCharacterizationStepsPassWithTheSeededContaminantAndSamplingPoint(ExerciseType type)
        {
            ApplicationModel.ExerciseType = type;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var model = new FfsService(unitOfWork).CreateModel();
                model.SelectedLaboratories.Add(new PritavikFfsLaboratory { LaboratoryId = (int)Laboratory.Other, LaboratoryOther = "State lab", Location = "Capital" });
                model.SelectedContaminants.Add(model.Contaminants.Single());
                // Each step gets its own validator, and each validator is built with one step's
                // rules: labStep with step 41, siteStep with step 40.
                var labStep = new FfsModelValidator();
                labStep.CreateValidationRulesForStep(41);
                Assert.Empty(labStep.Validate(model).Errors);

                // The test fills a component alert, the single seeded sampling point, a location
                // and the Other response partner with its text, and expects step 40 to report
                // nothing.
                model.FfsSc.FfsComponentAlert = new PritavikFfsComponentAlert { ComponentAlertId = (int)FfsComponentAlert.Ccs, ComponentAlertOther = "Ccs" };
                model.FfsSc.SamplingPointId = model.SamplingPoints.Single().Id;
                model.FfsSc.Location = "Elm St";
                model.SelectedResponsePartners.Add(model.ResponsePartners.Single(p => p.Id == (int)ResponsePartner.Other));
                model.OtherResponsePartner = "County health";
                var siteStep = new FfsModelValidator();
                siteStep.CreateValidationRulesForStep(40);
                Assert.Empty(siteStep.Validate(model).Errors);
            }
        }

        /// <summary>
        /// Site Characterization and Laboratory Sample Analysis stay in the objectives step's tree,
        /// under Consequence Management, and the plan lists them as its objectives.
        /// </summary>
        [Fact]
        public void FullScalePlanListsTheTickedConsequenceManagementObjectives()
        {
            ApplicationModel.ExerciseType = ExerciseType.FullScale;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new FfsService(unitOfWork);
                var model = service.CreateModel();
                // Ticks the parent objective and both children named in the sentence the plan must
                // contain.
                foreach (var id in new[] { Objective.FullScaleConsequenceManagement, Objective.FullScaleSiteCharacterization, Objective.FullScaleLaboratorySampleAnalysis })
                    model.Objectives.Single(o => o.Id == (int)id).IsChecked = true;
                // InsertModel returns the new id and LoadModel reads the exercise back, so the
                // plan is built from stored data.
                model = service.LoadModel(service.InsertModel(model));

                var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".docx");
                // CreatePackage writes a Word package to a fresh temp path. The package is opened
                // read-only, and the InnerText of its body, which is the concatenated text of its
                // runs, must contain the objectives sentence.
                new FullScaleExPlan(model).CreatePackage(path);
                using (var word = WordprocessingDocument.Open(path, false))
                    Assert.Contains("Consequence Management Objectives: Site Characterization, Laboratory Sample Analysis.", word.MainDocumentPart.Document.Body.InnerText);
            }
        }
    }
}

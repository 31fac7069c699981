using System.Linq;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Validators;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Xunit;

namespace FenteVo.Tests
{
    /// <summary>
    /// A TTX step as its view drives it (the view stands in), checked by the step's rules as Next
    /// checks them. The alert helpers' saves (ESM/CCS drill alerts, PHS tabletop alerts) are not
    /// driven here: those methods create the ValidationErrors window, which this host can't load.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class SlipTests
    {
        [Fact]
        public void CmpSceStepTakesAChosenEvidenceAndAsksForOthersText()
        {
            TestDatabase.Create();
            ApplicationModel.Utility = new PritavikUtility { Id = 1 };
            ApplicationModel.ExerciseType = ExerciseType.CmpTtx;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new CmpTtxService(unitOfWork);
                CmpTtxModel model = service.CreateModel();
                var helper = new CmpScEvidenceInformationHelper((ICmpScEvidenceInformation)DrillWizardTests.Stand.For(typeof(ICmpScEvidenceInformation)), model, service);
                var validator = new CmpTtxModelValidator();
                validator.CreateValidationRulesForStep(38);

                helper.SelectSiteCharacterization.Execute(1);
                model.SceDetail.ScEvidenceType = "Fence cut";
                Assert.Empty(validator.Validate(model).Errors);

                helper.SelectSiteCharacterization.Execute(5);
                Assert.Equal(new[] { "Site Characterization Evidence Other cannot be empty." }, validator.Validate(model).Errors.Select(e => e.ErrorMessage));
            }
        }
    }
}

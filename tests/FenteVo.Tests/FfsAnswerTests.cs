using System.Linq;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Source.Utilities;
using Xunit;

namespace FenteVo.Tests
{
    /// <summary>
    /// Answers of the FFS wizard that its views hand to the model: the "Other" component alert of
    /// the selection step and question 1 of the contaminant step.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class FfsAnswerTests
    {
        public FfsAnswerTests()
        {
            // The FFS wizard tests' setup: a fresh database, a utility and a Functional exercise.
            new FfsWizardTests();
        }

        /// <summary>
        /// The name box takes text only while its row is ticked: unticking the last Other row
        /// empties it, so ticking it again and typing records the new alert.
        /// </summary>
        [Fact]
        public void TheLastOtherRowTickedAgainRecordsTheNameTypedAfterIt()
        {
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new FfsService(unitOfWork);
                var model = service.CreateModel();
                var other = new ComponentAlertHelper(null, model, service).OtherList.Single();
                other.IsChecked = true;
                other.Name = "Tank level";
                other.IsChecked = false;

                Assert.Empty(model.PritavikFfsComponentAlerts);
                other.IsChecked = true;
                other.Name = "Hydrant";

                Assert.Equal(new[] { "Hydrant" }, model.PritavikFfsComponentAlerts.Select(a => a.ComponentAlertOther));
                Assert.Equal(new[] { "Hydrant" }, model.PritavikFfsComponentAlertsSelect.Select(a => a.ComponentAlertOther));
            }
        }

        /// <summary>
        /// Renaming the Other alert of a reopened exercise renames its record in both lists, and
        /// unticking it then removes it from both.
        /// </summary>
        [Fact]
        public void AReopenedOtherAlertIsRenamedAndRemovedInBothLists()
        {
            int id;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new FfsService(unitOfWork);
                var model = service.CreateModel();
                var other = new ComponentAlertHelper(null, model, service).OtherList.Single();
                other.IsChecked = true;
                other.Name = "Tank";
                id = service.InsertModel(model);
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new FfsService(unitOfWork);
                var model = service.LoadModel(id);
                var other = new ComponentAlertHelper(null, model, service).OtherList.Single();
                other.Name = "Tank level";

                Assert.Equal(new[] { "Tank level" }, model.PritavikFfsComponentAlerts.Select(a => a.ComponentAlertOther));
                Assert.Equal(new[] { "Tank level" }, model.PritavikFfsComponentAlertsSelect.Select(a => a.ComponentAlertOther));
                other.IsChecked = false;
                Assert.Empty(model.PritavikFfsComponentAlerts);
                Assert.Empty(model.PritavikFfsComponentAlertsSelect);
            }
        }

        [Fact]
        public void ThreatAssessmentAnswerIsKeptOnSaveAndReopening()
        {
            int id;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new FfsService(unitOfWork);
                var model = service.CreateModel();
                model.Ffs.ThreatAssessmentTypeValue = "Not Applicable";
                id = service.InsertModel(model);
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                Assert.Equal("Not Applicable", new FfsService(unitOfWork).LoadModel(id).Ffs.ThreatAssessmentTypeValue);
            }
        }
    }
}

/*
 * Checks the data layer through Repository and units of work from UnitOfWorkFactory. The cases
 * are: a utility's response plans read back through their link entities, validation refusing bad
 * entities, a transaction dropped without commit, and count, find and delete by id. Each test
 * writes in one unit of work and checks in another, passing only ids between them, so the checks
 * see what a new unit of work loads rather than the objects the test built. Every test starts from
 * TestDatabase.Create, and the exact row counts rely on it leaving no utilities behind.
 */
using System.Linq;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Mindscape.LightSpeed.Validation;
using Xunit;

namespace FenteVo.Tests
{
    /// <summary>
    /// xUnit runs classes in the same collection one at a time, which these classes need because
    /// they all rebuild and share the one test database.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class DataLayerTests
    {
        public DataLayerTests()
        {
            // xUnit builds a new instance for each test, so every test begins on a freshly created
            // database.
            TestDatabase.Create();
        }

        [Fact]
        public void UtilityWithTwoResponsePlansIsReadBackThroughItsAssociations()
        {
            int utilityId;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var repository = new Repository(unitOfWork);
                var utility = new PritavikUtility { UtilityName = "Lakeside Water", City = "Lakeside" };
                repository.Insert(utility);
                foreach (var title in new[] { "Flood plan", "Outage plan" })
                {
                    // The plans are never inserted themselves; they reach the unit of work only
                    // through the link entities added to the utility's collection.
                    var plan = new PritavikResponsePlan { PlanTitle = title, ResponsePlanTypeId = (int)ResponsePlanType.Cmp };
                    utility.PritavikUtilityResponsePlans.Add(new PritavikUtilityResponsePlan { ResponsePlan = plan });
                }
                // One submit has to save the utility, both links and both plans together.
                repository.SubmitChanges();
                // The id is read only after SubmitChanges, which is the point where the test
                // expects the store to have assigned it.
                utilityId = utility.Id;
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var utility = unitOfWork.FindById<PritavikUtility>(utilityId);
                var links = utility.PritavikUtilityResponsePlans.ToList();
                // The titles are sorted before comparing, because the order of the association's
                // rows is not asserted.
                Assert.Equal(new[] { "Flood plan", "Outage plan" }, links.Select(l => l.ResponsePlan.PlanTitle).OrderBy(t => t));
                // Assert.Same requires each link's Utility to resolve to the very instance
                // FindById returned in this unit of work, not to an equal copy.
                Assert.All(links, l => Assert.Same(utility, l.Utility));
                Assert.All(links, l => Assert.Equal((int)ResponsePlanType.Cmp, l.ResponsePlan.ResponsePlanTypeId));
            }
        }

        [Fact]
        public void EntityBreakingLengthOrPresenceIsRefusedAndNothingIsWritten()
        {
            // A 101-character name is expected to break a length rule; the second entity has no
            // name at all, which tests the presence rule.
            var tooLong = new PritavikUtility { UtilityName = new string('x', 101) };
            var nameless = new PritavikUtility { City = "Lakeside" };
            foreach (var utility in new[] { tooLong, nameless })
            {
                // Each bad entity gets its own unit of work, so the first entity's refused insert
                // is not still pending when the second is submitted.
                using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                {
                    var repository = new Repository(unitOfWork);
                    repository.Insert(utility);
                    Assert.Throws<ValidationException>(() => repository.SubmitChanges());
                }
            }

            // The count is taken in a fresh unit of work, which proves that neither refused submit
            // wrote a row.
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                Assert.Equal(0, new Repository(unitOfWork).Count<PritavikUtility>());
        }

        [Fact]
        public void TransactionDisposedWithoutCommitLeavesNoRow()
        {
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var repository = new Repository(unitOfWork);
                using (unitOfWork.BeginTransaction())
                {
                    repository.Insert(new PritavikUtility { UtilityName = "Lakeside Water" });
                    // The row is submitted inside the transaction, so a count in the same unit of
                    // work already sees 1.
                    repository.SubmitChanges();
                    Assert.Equal(1, repository.Count<PritavikUtility>());
                }
            }

            // The transaction was disposed without a commit, so a new unit of work must count 0.
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                Assert.Equal(0, new Repository(unitOfWork).Count<PritavikUtility>());
        }

        [Fact]
        public void SavedRowsAreCountedAndFoundByIdUntilRemoved()
        {
            int keptId, removedId;
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var repository = new Repository(unitOfWork);
                var kept = new PritavikUtility { UtilityName = "Lakeside Water" };
                var removed = new PritavikUtility { UtilityName = "Hillside Water" };
                repository.Insert(kept);
                repository.Insert(removed);
                repository.SubmitChanges();
                keptId = kept.Id;
                removedId = removed.Id;
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var repository = new Repository(unitOfWork);
                // This count of exactly 2 holds only because the constructor began with an empty
                // utility table.
                Assert.Equal(2, repository.Count<PritavikUtility>());
                Assert.Equal("Hillside Water", repository.Find<PritavikUtility, int>(removedId).UtilityName);
                // The delete goes by key alone; it takes effect only with the SubmitChanges that
                // follows.
                repository.Delete<PritavikUtility, int>(removedId);
                repository.SubmitChanges();
            }

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var repository = new Repository(unitOfWork);
                Assert.Equal(1, repository.Count<PritavikUtility>());
                // A missing id is expected to give null from Find rather than an exception.
                Assert.Null(repository.Find<PritavikUtility, int>(removedId));
                Assert.Equal("Lakeside Water", repository.Find<PritavikUtility, int>(keptId).UtilityName);
            }
        }
    }
}

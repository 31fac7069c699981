/*
 * Tests the utility module against a test database: adding utilities, giving each utility its own
 * copy of the default response plan tree, saving and reloading the SOP and CMP plans a utility
 * chooses, and validating utility and custom plan fields. The constructor resets the database and
 * seeds the default plans before every test, and each test then works through UtilityService,
 * ExerciseService, UtilityProfilesHelper and the validators. Writes and read-backs use separate
 * units of work, so a reload shows what was stored. One test also clears the static
 * ApplicationModel.Utility, which is shared state outside the database.
 */
using System.Linq;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Utility.Helpers;
using FenteVo.Modules.Utility.Models;
using FenteVo.Modules.Utility.Services;
using FenteVo.Modules.Utility.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FenteVo.Source.Validators;
using Xunit;

namespace FenteVo.Tests
{
    /// <summary>
    /// Every test in this class joins the shared TestDatabase collection, and xUnit runs tests in
    /// one collection one at a time, so no two tests use the same database at once.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class UtilityServiceTests
    {
        public UtilityServiceTests()
        {
            // xUnit builds a new instance of the class for each test, so this reset and the
            // seeding below run before every test.
            TestDatabase.Create();

            // CWSDB.sql seeds no default plans, so a small default tree is put in here: one SOP plan
            // and one CMP plan with two sub-plans.
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var repository = new Repository(unitOfWork);
                // The CMP parent is kept in a variable so the two sub-plans can point at it
                // through ParentResponsePlan.
                var cmp = new PritavikDefaultResponsePlan { PlanTitle = "Contamination response", ResponsePlanTypeId = (int)ResponsePlanType.Cmp, OrderId = 1 };
                repository.Insert(new PritavikDefaultResponsePlan { PlanTitle = "Boil water notice", ResponsePlanTypeId = (int)ResponsePlanType.Sop, OrderId = 1 });
                repository.Insert(cmp);
                // The sub-plans are inserted with OrderId 2 first and OrderId 1 second, so a test
                // can tell sorting by OrderId apart from insertion order.
                repository.Insert(new PritavikDefaultResponsePlan { PlanTitle = "Flush the mains", ResponsePlanTypeId = (int)ResponsePlanType.Cmp, OrderId = 2, ParentResponsePlan = cmp });
                repository.Insert(new PritavikDefaultResponsePlan { PlanTitle = "Isolate the zone", ResponsePlanTypeId = (int)ResponsePlanType.Cmp, OrderId = 1, ParentResponsePlan = cmp });
                // None of the four plans is written until SubmitChanges runs.
                repository.SubmitChanges();
            }
        }

        /// <summary>
        /// Adds a utility in its own unit of work and returns the Id that InsertUtility sets. The
        /// tests below show that this also gives the utility copies of the seeded default plans.
        /// </summary>
        private static int InsertUtility(string name)
        {
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var utility = new PritavikUtility { UtilityName = name };
                new UtilityService(unitOfWork).InsertUtility(utility);
                return utility.Id;
            }
        }

        /// <summary>
        /// With no utility chosen yet, the profiles page opens on the first utility and then
        /// follows the one ticked in its list.
        /// </summary>
        [Fact]
        public void TheProfilesPageOpensOnTheFirstUtilityAndFollowsTheOneTicked()
        {
            int first = InsertUtility("Lakeside Water");
            int second = InsertUtility("Hillside Water");
            // Clearing the chosen utility makes the helper start on the first utility in the list.
            ApplicationModel.Utility = null;
            using (var helper = new UtilityProfilesHelper((IUtilityProfiles)DrillWizardTests.Stand.For(typeof(IUtilityProfiles)), new UtilityProfilesModel()))
            {
                Assert.Equal(first, helper.Model.SelectedUtility.Id);
                // Ticking an entry is enough to change CurrentUtility. The test makes no further
                // call on the helper.
                helper.Model.Utilities.Single(u => u.Id == second).IsChecked = true;
                Assert.Equal(second, helper.CurrentUtility.Id);
            }
        }

        [Fact]
        public void NewUtilityGetsItsOwnCopyOfTheDefaultResponsePlanTree()
        {
            int lakeside = InsertUtility("Lakeside Water");
            int hillside = InsertUtility("Hillside Water");

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new UtilityService(unitOfWork);
                Assert.Equal(new[] { "Boil water notice" }, service.GetMainResponsePlans(ResponsePlanType.Sop, lakeside).Select(p => p.PlanTitle));
                var cmp = Assert.Single(service.GetMainResponsePlans(ResponsePlanType.Cmp, lakeside));
                Assert.Equal("Contamination response", cmp.PlanTitle);
                var subPlans = service.GetSubResponsePlans(cmp.Id);
                // The sub-plans come back by OrderId: "Isolate the zone" (1) comes before "Flush
                // the mains" (2), the reverse of their insertion order.
                Assert.Equal(new[] { "Isolate the zone", "Flush the mains" }, subPlans.Select(p => p.PlanTitle));
                // The copied sub-plans carry the new utility's Id, not a shared default.
                Assert.All(subPlans, p => Assert.Equal(lakeside, p.UtilityId));

                var hillsideCmp = Assert.Single(service.GetMainResponsePlans(ResponsePlanType.Cmp, hillside));
                // A different Id shows that each utility gets its own rows, not shared ones.
                Assert.NotEqual(cmp.Id, hillsideCmp.Id);
                Assert.Equal(2, service.GetSubResponsePlans(hillsideCmp.Id).Count);
                Assert.True(service.CheckUtilityExists("Hillside Water"));
                Assert.False(service.CheckUtilityExists("Riverside Water"));
            }
        }

        [Fact]
        public void ChosenSopAndCmpPlansAreSavedReplacedAndReadBack()
        {
            int utilityId = InsertUtility("Lakeside Water");

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                // As the response plan screen does: load, tick the SOP plan and the CMP plan (which
                // shows its sub-plans), tick one sub-plan, save.
                var service = new UtilityService(unitOfWork);
                var model = new UtilityProfilesModel { SelectedUtility = unitOfWork.FindById<PritavikUtility>(utilityId) };
                service.PopulateResponsePlans(model, utilityId);
                model.SopResponsePlans.Single().IsChecked = true;
                var cmp = model.CmpResponsePlans.Single();
                cmp.IsChecked = true;
                // The sub-plans are appended to the same list as the parent. Without them, the
                // Single lookup for "Flush the mains" on the next line would throw.
                foreach (var subPlan in service.GetSubResponsePlans(cmp.Id))
                    model.CmpResponsePlans.Add(subPlan);
                model.CmpResponsePlans.Single(p => p.PlanTitle == "Flush the mains").IsChecked = true;
                service.SaveResponsePlans(model);
            }

            // A new unit of work makes the reload come from the database, not from objects the
            // first one still holds.
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new UtilityService(unitOfWork);
                var model = new UtilityProfilesModel { SelectedUtility = unitOfWork.FindById<PritavikUtility>(utilityId) };
                service.PopulateResponsePlans(model, utilityId);
                Assert.True(model.SopResponsePlans.Single().IsChecked);
                // After reload the parent comes first, then its sub-plans as "Flush the mains"
                // then "Isolate the zone". This differs from the order GetSubResponsePlans gave.
                Assert.Equal(new[] { "Contamination response", "Flush the mains", "Isolate the zone" }, model.CmpResponsePlans.Select(p => p.PlanTitle));
                // The saved ticks come back: the parent and "Flush the mains" are ticked, and the
                // unticked "Isolate the zone" is listed but not chosen.
                Assert.Equal(new[] { true, true, false }, model.CmpResponsePlans.Select(p => p.IsChecked));

                // The exercises list the chosen plans of each type.
                var exerciseService = new ExerciseService(unitOfWork);
                Assert.Equal(new[] { "Boil water notice" }, exerciseService.GetResponsePlans(utilityId, ResponsePlanType.Sop).Select(p => p.PlanTitle));
                // The titles are sorted here so the assertion does not depend on the order
                // ExerciseService returns.
                Assert.Equal(new[] { "Contamination response", "Flush the mains" }, exerciseService.GetResponsePlans(utilityId, ResponsePlanType.Cmp).Select(p => p.PlanTitle).OrderBy(t => t));

                // Saving again replaces the choice: the SOP plan unticked is no longer chosen.
                model.SopResponsePlans.Single().IsChecked = false;
                service.SaveResponsePlans(model);
                // Three plans were chosen before (SOP plan, CMP parent, one sub-plan). Unticking
                // the SOP plan leaves 2, which shows the save replaced the set instead of adding
                // to it.
                Assert.Equal(2, service.GetUtilityResponsePlans(utilityId).Count);
            }

            // A fresh unit of work confirms the replacement was stored, not just held in memory.
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
                Assert.Empty(new ExerciseService(unitOfWork).GetResponsePlans(utilityId, ResponsePlanType.Sop));
        }

        [Fact]
        public void UtilityProfileNeedsAFiveDigitZipAndPhoneDigitsOnly()
        {
            // The fields the profile screen fills, with the phone as Save leaves it (dashes stripped).
            var utility = new PritavikUtility { UtilityName = "Lakeside Water", UtilityPointOfContact = "J. Doe", Address1 = "1 Lake Rd", City = "Lakeside", StateId = 5, ZipCode = "12345", Phone = "5551234567" };
            var model = new UtilityProfilesModel();
            model.Validate<PritavikUtility, UtilityValidator>(utility);
            Assert.False(model.HasErrors);

            utility.ZipCode = null;
            utility.Phone = "555-123-4567";
            model.Validate<PritavikUtility, UtilityValidator>(utility);
            // A missing zip and a phone that still has dashes each give one error, reported
            // ZipCode first, then Phone.
            Assert.Equal(new[] { "ZipCode", "Phone" }, model.Errors.Select(e => e.PropertyName));
        }

        [Fact]
        public void CustomPlanNeedsTitleAndDescriptionAndATitleUnusedForItsType()
        {
            InsertUtility("Lakeside Water");

            var model = new UtilityProfilesModel();
            // The plan has a title but no description, so validation reports an error.
            model.Validate<PritavikResponsePlan, ResponsePlanValidator>(new PritavikResponsePlan { ResponsePlanTypeId = (int)ResponsePlanType.Sop, PlanTitle = "Power outage" });
            Assert.True(model.HasErrors);

            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var service = new UtilityService(unitOfWork);
                // A default plan's title is taken for its own type only, in every utility.
                Assert.True(service.ExistsResponsePlan("Boil water notice", (int)ResponsePlanType.Sop));
                Assert.False(service.ExistsResponsePlan("Boil water notice", (int)ResponsePlanType.Cmp));
                Assert.False(service.ExistsResponsePlan("Power outage", (int)ResponsePlanType.Sop));
            }
        }
    }
}

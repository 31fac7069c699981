/*
 * Reads and writes utilities, states, response plans and utility-to-plan links through a
 * LightSpeed unit of work. InsertUtility stores a new utility and copies the default response plan
 * tree into it within one transaction. PopulateDefaultUtility and PopulateResponsePlans load a
 * UtilityProfilesModel, marking the plans linked to the utility as checked. SaveResponsePlans
 * rebuilds those links from the checked items. SaveResponsePlans iterates SopResponsePlans and
 * CmpResponsePlans, so those lists must be filled before it is called, because iterating a null
 * list throws.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using FenteVo.Modules.Utility.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;

namespace FenteVo.Modules.Utility.Services
{
    /// <summary>
    /// Every query casts the injected unit of work to ModelUnitOfWork. Any other IUnitOfWork
    /// implementation fails at that cast with an InvalidCastException.
    /// </summary>
    public class UtilityService : Repository, IUtilityService
    {
        #region Methods
        public UtilityService(IUnitOfWork unitOfWork) : base(unitOfWork) { }

        /// <summary>
        /// Works in three submits inside one transaction. First the utility, whose Id is then used
        /// as UtilityId. Next, copies of the root default plans. Finally, copies of each default's
        /// child plans, attached to the matching root copy. If any step throws, Commit is never
        /// reached.
        /// </summary>
        public void InsertUtility(PritavikUtility utility)
        {
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                var context = (ModelUnitOfWork)UnitOfWork;
                Insert(utility);
                SubmitChanges();

                // Only root defaults, with a null ParentResponsePlanId, are copied here. Children
                // are copied in the later pass, once their parent copies have been written.
                var defaultRPs =
                    (from c in context.PritavikDefaultResponsePlans where c.ParentResponsePlanId == null select c).ToList();

                foreach (PritavikDefaultResponsePlan rp in defaultRPs)
                {
                    Insert(new PritavikResponsePlan
                    {
                        UtilityId = utility.Id,
                        ResponsePlanTypeId = rp.ResponsePlanTypeId,
                        ParentResponsePlan = null,
                        PlanTitle = rp.PlanTitle,
                        PlanDescription = rp.PlanDescription,
                        OrderId = rp.OrderId,
                    });
                }

                // Writes the root copies so that the query below, run against the context, can
                // return them.
                SubmitChanges();

                var insertedRPs =
                    (from c in context.PritavikResponsePlans where c.UtilityId == utility.Id select c).ToList();

                foreach (PritavikResponsePlan rp in insertedRPs)
                {
                    // A default is found by PlanTitle among all defaults, root or child.
                    // SingleOrDefault throws if two defaults share the title, and returns null if
                    // none matches, in which case the copy gets no children. Example: the copy
                    // titled "A" finds default "A", and each child of default "A" is copied with
                    // ParentResponsePlan set to that copy.
                    var foundRP =
                        (from c in context.PritavikDefaultResponsePlans where c.PlanTitle == rp.PlanTitle select c)
                            .SingleOrDefault();

                    if (foundRP != null)
                    {
                        // Each child is linked through the ParentResponsePlan entity reference to
                        // rp, not through an id value.
                        foreach (var subrp in foundRP.PritavikDefaultResponsePlans.ToList())
                        {
                            Insert(new PritavikResponsePlan
                            {
                                UtilityId = utility.Id,
                                ResponsePlanTypeId = subrp.ResponsePlanTypeId,
                                ParentResponsePlan = rp,
                                PlanTitle = subrp.PlanTitle,
                                PlanDescription = subrp.PlanDescription,
                                OrderId = subrp.OrderId,
                            });
                        }
                    }
                }

                SubmitChanges();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Replaces the selected utility's links as a whole. It deletes every
        /// PritavikUtilityResponsePlan for SelectedUtility.Id, submits the deletes, then inserts
        /// one link per checked plan and commits everything in one transaction. Plans left
        /// unchecked end up with no link.
        /// </summary>
        public void SaveResponsePlans(UtilityProfilesModel model)
        {
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                var cmpRps = model.CmpResponsePlans;
                var sopRps = model.SopResponsePlans;

                var existingUtilityRps =
                    ((ModelUnitOfWork)UnitOfWork).PritavikUtilityResponsePlans.Where(
                        c => c.UtilityId == model.SelectedUtility.Id);
                var list = existingUtilityRps.ToList();
                foreach (PritavikUtilityResponsePlan utilityRp in list)
                {
                    Delete(utilityRp);
                }
                // The deletes are written before any new link is queued for insertion.
                SubmitChanges();

                foreach (PritavikResponsePlan rp in sopRps)
                {
                    if (rp.IsChecked)
                    {
                        Insert(new PritavikUtilityResponsePlan
                        {
                            UtilityId = model.SelectedUtility.Id,
                            ResponsePlanId = rp.Id
                        });
                    }
                }
                // CmpResponsePlans may also contain child plans that PopulateResponsePlans placed
                // after their parent, so checked children get links too.
                foreach (PritavikResponsePlan rp in cmpRps)
                {
                    if (rp.IsChecked)
                    {
                        Insert(new PritavikUtilityResponsePlan
                        {
                            UtilityId = model.SelectedUtility.Id,
                            ResponsePlanId = rp.Id
                        });
                    }
                }

                SubmitChanges();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Returns root and child plans of the type for the utility in one list, sorted only by
        /// OrderId.
        /// </summary>
        public ObservableCollection<PritavikResponsePlan> GetResponsePlans(ResponsePlanType type, int utilityId)
        {
            return new ObservableCollection<PritavikResponsePlan>(((ModelUnitOfWork)UnitOfWork)
                .PritavikResponsePlans.Where(c => c.ResponsePlanTypeId == (int)type && c.UtilityId == utilityId)
                .OrderBy(c => c.OrderId));
        }

        /// <summary>
        /// Same filter as GetResponsePlans, narrowed to root plans, which have a null
        /// ParentResponsePlanId.
        /// </summary>
        public ObservableCollection<PritavikResponsePlan> GetMainResponsePlans(ResponsePlanType type, int utilityId)
        {
            return new ObservableCollection<PritavikResponsePlan>(((ModelUnitOfWork)UnitOfWork)
                .PritavikResponsePlans.Where(c => c.ResponsePlanTypeId == (int)type && c.ParentResponsePlanId == null && c.UtilityId == utilityId)
                .OrderBy(c => c.OrderId));
        }

        /// <summary>
        /// Filters only by parent id, with no utility or type condition, and sorts by OrderId.
        /// </summary>
        public ObservableCollection<PritavikResponsePlan> GetSubResponsePlans(int parentId)
        {
            return new ObservableCollection<PritavikResponsePlan>(((ModelUnitOfWork)UnitOfWork)
                .PritavikResponsePlans.Where(c => c.ParentResponsePlanId == parentId)
                .OrderBy(c => c.OrderId));
        }

        public ObservableCollection<PritavikUtility> GetUtilities()
        {
            // Sorted by Id, so utilities appear in Id order.
            var result = (from c in ((ModelUnitOfWork)UnitOfWork).PritavikUtilities orderby c.Id select c).ToList();
            return new ObservableCollection<PritavikUtility>(result);
        }

        public ObservableCollection<PritavikState> GetStates()
        {
            var result = (from c in ((ModelUnitOfWork)UnitOfWork).PritavikStates orderby c.StateName select c).ToList();
            return new ObservableCollection<PritavikState>(result);
        }

        /// <summary>
        /// Replaces Utilities with a freshly queried list. When the list is non-empty, the first
        /// utility is marked checked and becomes SelectedUtility. With no utilities,
        /// SelectedUtility keeps its previous value.
        /// </summary>
        public void PopulateDefaultUtility(UtilityProfilesModel model)
        {
            model.Utilities = GetUtilities();

            if (model.Utilities != null && model.Utilities.Count > 0)
            {
                model.Utilities.FirstOrDefault().IsChecked = true;
                model.SelectedUtility = model.Utilities.FirstOrDefault();
            }
        }

        /// <summary>
        /// Fills both lists with root plans, then checks the linked root plans in SopResponsePlans.
        /// Next it inserts the children of each linked CMP root directly after that root. Finally
        /// it checks every linked entry in CmpResponsePlans, including the inserted children.
        /// </summary>
        public void PopulateResponsePlans(UtilityProfilesModel model, int utilityId)
        {
            if (model.SopResponsePlans != null)
            {
                model.SopResponsePlans.Clear();
            }
            else
            {
                model.SopResponsePlans = new ObservableCollection<PritavikResponsePlan>();
            }

            var sopRps = GetMainResponsePlans(ResponsePlanType.Sop, utilityId);
            foreach (var rp in sopRps)
            {
                model.SopResponsePlans.Add(rp);
            }

            if (model.CmpResponsePlans != null)
            {
                model.CmpResponsePlans.Clear();
            }
            else
            {
                model.CmpResponsePlans = new ObservableCollection<PritavikResponsePlan>();
            }

            var cmpRps = GetMainResponsePlans(ResponsePlanType.Cmp, utilityId);
            foreach (var rp in cmpRps)
            {
                model.CmpResponsePlans.Add(rp);
            }

            // The links are read once and reused by all three passes below.
            var existingUtilityRps = (from c in ((ModelUnitOfWork)UnitOfWork).PritavikUtilityResponsePlans where c.UtilityId == utilityId select c).ToList();

            foreach (var utilityRp in existingUtilityRps)
            {
                foreach (var rp in model.SopResponsePlans)
                {
                    if (rp.Id == utilityRp.ResponsePlanId)
                    {
                        rp.IsChecked = true;
                    }
                }
            }

            foreach (var utilityRp in existingUtilityRps)
            {
                // ToList takes a snapshot because this loop inserts into CmpResponsePlans.
                // Enumerating the live collection while changing it would throw
                // InvalidOperationException.
                foreach (var rp in model.CmpResponsePlans.ToList())
                {
                    if (rp.Id == utilityRp.ResponsePlanId)
                    {
                        // Snapshots taken in later outer iterations include children inserted
                        // earlier. This check keeps those children from being expanded again.
                        if (!rp.ParentResponsePlanId.HasValue)
                        {
                            // The index is taken fresh for each parent, because earlier insertions
                            // shift the positions of later roots.
                            var index = model.CmpResponsePlans.IndexOf(rp);
                            var subrps = GetSubResponsePlans(rp.Id);
                            foreach (var subrp in subrps)
                            {
                                model.CmpResponsePlans.Insert(index + 1, subrp);
                            }
                        }
                    }
                }
            }

            // Checking runs after expansion so that inserted children that have their own link are
            // also marked.
            foreach (var utilityRp in existingUtilityRps)
            {
                foreach (var rp in model.CmpResponsePlans)
                {
                    if (rp.Id == utilityRp.ResponsePlanId)
                    {
                        rp.IsChecked = true;
                    }
                }
            }
        }

        public IList<PritavikUtilityResponsePlan> GetUtilityResponsePlans(int utilityId)
        {
            var context = ((ModelUnitOfWork)UnitOfWork);
            return (from c in context.PritavikUtilityResponsePlans where c.UtilityId == utilityId select c).ToList();
        }

        /// <summary>
        /// Matches the title and type across all utilities, with no UtilityId condition.
        /// </summary>
        public bool ExistsResponsePlan(string planTitle, int rtype)
        {
            var foundResponsePlan =
                (from c in ((ModelUnitOfWork)UnitOfWork).PritavikResponsePlans where c.PlanTitle == planTitle && c.ResponsePlanTypeId == rtype select c).ToList();

            if (foundResponsePlan.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Exact UtilityName match. Returns true when at least one utility has that name.
        /// </summary>
        public bool CheckUtilityExists(string utilityName)
        {
            var foundutility =
                (from c in ((ModelUnitOfWork)UnitOfWork).PritavikUtilities where c.UtilityName == utilityName select c).ToList();

            if (foundutility.Count > 0)
            {
                return true;
            }

            return false;
        }
        #endregion
    }

    #region Interfaces

    public interface IUtilityService : IRepository
    {
        void InsertUtility(PritavikUtility utility);
        void SaveResponsePlans(UtilityProfilesModel model);
        ObservableCollection<PritavikResponsePlan> GetResponsePlans(ResponsePlanType type, int utilityId);
        ObservableCollection<PritavikResponsePlan> GetMainResponsePlans(ResponsePlanType type, int utilityId);
        ObservableCollection<PritavikResponsePlan> GetSubResponsePlans(int parentId);
        ObservableCollection<PritavikUtility> GetUtilities();
        ObservableCollection<PritavikState> GetStates();

        void PopulateDefaultUtility(UtilityProfilesModel model);
        void PopulateResponsePlans(UtilityProfilesModel model, int utilityId);

        IList<PritavikUtilityResponsePlan> GetUtilityResponsePlans(int utilityId);
        bool ExistsResponsePlan(string planTitle, int rtype);
        bool CheckUtilityExists(string utilityName);
    }

    #endregion
}

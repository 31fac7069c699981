/*
 * Builds, loads and saves PHS tabletop exercises, each made of a base TTX record with
 * PritavikTtxPhs entries; each entry holds alert details, and each detail holds case complaints.
 * Create and Load both fill the lookup lists the model needs, and Load also deep-copies the stored
 * entries into new objects. Insert and Update run the base TtxService step first and then write
 * the entries in their own transaction; Update replaces every stored entry. GetToxidromes reads
 * lookup data directly from the ModelUnitOfWork.
 */
using System.Collections.ObjectModel;
using System.Linq;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.TableTops.Services
{
	public class PhsTtxService : TtxService, IPhsTtxService
	{
		public PhsTtxService(IUnitOfWork unitOfWork) : base(unitOfWork){}

		public PhsTtxModel CreateModel()
		{
			var model = new PhsTtxModel();
			CreateModel(model, ExerciseType.PhsTtx);
			model.EventDetectionSystems = GetTtxEventDetectionSystems();
			// The selection starts empty, and LoadModel also sets it to an empty collection.
			model.SelectedEventDetectionSystems = new ObservableCollection<PritavikPhsTtxEventDetectionSystem>();
			model.AlertCauses = GetAlertCauses(ExerciseType.PhsTtx);
		    return model;
		}

        public PhsTtxModel LoadModel(int id)
        {
            var model = new PhsTtxModel();
            var ttx = Find<PritavikTtx, int>(id);
            model.Ttx = ttx;
            LoadModel(model, ttx, ExerciseType.PhsTtx);
            model.PhsTtxs = CopyPhsDetails(ttx.PritavikTtxPhses);
            model.EventDetectionSystems = GetTtxEventDetectionSystems();
            model.SelectedEventDetectionSystems = new ObservableCollection<PritavikPhsTtxEventDetectionSystem>();
            model.AlertCauses = GetAlertCauses(ExerciseType.PhsTtx);
            return model;

        }

		public int InsertModel(PhsTtxModel model)
		{
			// The cast selects the base TtxModel overload instead of this method, and model.Ttx.Id
			// is read only after that call has run.
			InsertModel((TtxModel)model);
			using (var transaction = UnitOfWork.BeginTransaction())
			{
				foreach (var phsDetail in model.PhsTtxs)
				{
					phsDetail.TtxId = model.Ttx.Id;
					Insert(phsDetail);
				}
                SubmitChanges();
                transaction.Commit();

				return model.Ttx.Id;
			}
		}

		public void UpdateModel(PhsTtxModel model)
		{
			UpdateModel((TtxModel)model);
			using (var transaction = UnitOfWork.BeginTransaction())
			{
			    // ToList takes a snapshot, so deleting does not change PritavikTtxPhses while it is
			    // being looped over.
			    foreach (var phsDetail in model.Ttx.PritavikTtxPhses.ToList())
			    {
			        Delete(phsDetail);
			    }
			    // Both SubmitChanges calls run inside one transaction, so the delete and the
			    // reinsert commit together.
			    SubmitChanges();
				foreach (var phsDetail in model.PhsTtxs)
				{
					phsDetail.TtxId = model.Ttx.Id;
					Insert(phsDetail);
				}
				SubmitChanges();
				transaction.Commit();
			}
		}

        /// <summary>
        /// Returns copies in stored order, not sorted as the ESM copy is, with no Id or parent
        /// link, so UpdateModel can insert them as new rows.
        /// </summary>
        protected ObservableCollection<PritavikTtxPhs> CopyPhsDetails(System.Collections.Generic.IEnumerable<PritavikTtxPhs> phsList)
        {
            var temp = new ObservableCollection<PritavikTtxPhs>();
            foreach (var phs in phsList)
            {
                // RealSimulated and ValidInvalid are display text. Only a true value gives Real or
                // Valid; false and null both give Simulated or InValid, so IsReal = null yields
                // Simulated.
                var t = new PritavikTtxPhs
                {
                    Contaminant = phs.Contaminant,
                    Concentration = phs.Concentration,
                    IsReal = phs.IsReal,
                    IsValid = phs.IsValid,
                    AlertCauseId = phs.AlertCauseId,
                    AlertCauseOther = phs.AlertCauseOther,
                    ToxidromeId = phs.ToxidromeId,
                    RealSimulated = (phs.IsReal.GetValueOrDefault() && phs.IsReal.HasValue) ? "Real" : "Simulated",
                    ValidInvalid = (phs.IsValid.GetValueOrDefault() && phs.IsValid.HasValue) ? "Valid" : "InValid",
                };
                // Each alert detail is deep-copied together with its complaints through
                // CopyDetail.
                foreach (var phsDetail in phs.PritavikTtxPhsDetails)
                {
                    t.PritavikTtxPhsDetails.Add(CopyDetail(phsDetail));
                }
               temp.Add(t);
            }
            return temp;
        }
        /// <summary>
        /// Copies one alert detail and all of its PritavikTtxPhsDetailComplain cases into new
        /// objects, leaving Ids and parent links unset.
        /// </summary>
        public PritavikTtxPhsDetail CopyDetail(PritavikTtxPhsDetail phsDetail)
        {
            var copyDetail = new PritavikTtxPhsDetail
                                 {
                                     AlertNumber = phsDetail.AlertNumber,
                                     AlertTime = phsDetail.AlertTime,
                                     AlertLocation = phsDetail.AlertLocation,
                                     PhsTtxEventDetectionSystemId = phsDetail.PhsTtxEventDetectionSystemId,
                                     NumberOfCases = phsDetail.NumberOfCases
                                 };

            foreach (var phsDetailCase in phsDetail.PritavikTtxPhsDetailComplains)
            {
                var t = new PritavikTtxPhsDetailComplain
                            {
                                CaseNumber = phsDetailCase.CaseNumber,
                                Location = phsDetailCase.Location,
                                Symptom = phsDetailCase.Symptom,
                                Time = phsDetailCase.Time
                            };
                copyDetail.PritavikTtxPhsDetailComplains.Add(t);
            }
            return copyDetail;
        }

        public ObservableCollection<PritavikPhsToxidrome> GetToxidromes()
        {
            // The cast throws InvalidCastException if the injected unit of work is not a
            // ModelUnitOfWork.
            var unit = (ModelUnitOfWork)UnitOfWork;
            return new ObservableCollection<PritavikPhsToxidrome>(unit.PritavikPhsToxidromes);
        }

        /// <summary>
        /// Gets the toxidromes linked to any of the given TTX event detection systems.
        /// </summary>
        public ObservableCollection<PritavikPhsToxidrome> GetToxidromes(int[] edsIds)
        {
            var unit = (ModelUnitOfWork)UnitOfWork;
            // Distinct makes a toxidrome linked to several of the given systems appear only once,
            // and an empty edsIds gives an empty collection.
            return new ObservableCollection<PritavikPhsToxidrome>(unit.PritavikPhsTtxToxidromeEventDetections
                .Where(x => edsIds.Contains(x.PhsTtxEventDetectionSystemId)).Select(x => x.Toxidrome).Distinct());
        }
	}
}

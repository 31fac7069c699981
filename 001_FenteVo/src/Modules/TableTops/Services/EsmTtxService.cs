/*
 * Builds, loads and saves ESM tabletop exercises, each made of a base TTX record and a list of
 * PritavikTtxEsm rows. Loading copies the stored rows into new objects sorted by scenario number.
 * Saving runs the base TtxService step first and then writes the rows in a separate transaction.
 * An update replaces all existing rows.
 */
using System.Collections.ObjectModel;
using System.Linq;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.TableTops.Services
{
    public class EsmTtxService : TtxService, IEsmTtxService
    {
		public EsmTtxService(IUnitOfWork unitOfWork) : base(unitOfWork) { }

		public EsmTtxModel CreateModel()
		{
			var model = new EsmTtxModel();
			CreateModel(model, ExerciseType.EsmTtx);
			return model;
		}

		public EsmTtxModel LoadModel(int id)
		{
			var model = new EsmTtxModel();
			var ttx = Find<PritavikTtx, int>(id);
			model.Ttx = ttx;
			LoadModel(model, ttx, ExerciseType.EsmTtx);
			model.EsmTtxs = CopyEsmDetails(ttx.PritavikTtxEsms);
			return model;

		}
        protected ObservableCollection<PritavikTtxEsm> CopyEsmDetails(System.Collections.Generic.IEnumerable<PritavikTtxEsm> esmDetails)
        {
            var temp = new ObservableCollection<PritavikTtxEsm>();
            foreach (var esm in esmDetails)
            {
                var t = new PritavikTtxEsm
                            {
                                AlarmTypeId = esm.AlarmTypeId,
                                AlarmTypeNoVideoId = esm.AlarmTypeNoVideoId,
                                ScenarioNumber = esm.ScenarioNumber,
                                AlertTime = esm.AlertTime,
                                IsAlarmTypeNoVideo = esm.IsAlarmTypeNoVideo,
                                AlarmTypeOther = esm.AlarmTypeOther,
                                FacilityTypeId = esm.FacilityTypeId,
                                AlertLocation = esm.AlertLocation,
                                AlarmTypeNoVideoOther = esm.AlarmTypeNoVideoOther,
                                FacilityTypeOther = esm.FacilityTypeOther
                            };
                temp.Add(t);
            }
            // The copies carry no Id or parent link, so UpdateModel can insert them as new rows.
            // They are sorted by ScenarioNumber, so stored scenarios 3, 1, 2 come back as 1, 2, 3.
            return new ObservableCollection<PritavikTtxEsm>(temp.OrderBy(alm => alm.ScenarioNumber));
        }

		public int InsertModel(EsmTtxModel model)
		{
			// The cast selects the base TtxModel overload; without it, this call would bind to
			// this method and recurse.
			InsertModel((TtxModel)model);
			using (var transaction = UnitOfWork.BeginTransaction())
			{
				foreach (var esm in model.EsmTtxs)
				{
					esm.Ttx = model.Ttx;
					Insert(esm);
				}
				SubmitChanges();
				transaction.Commit();

				return model.Ttx.Id;
			}
		}

		public void UpdateModel(EsmTtxModel model)
		{
			UpdateModel((TtxModel)model);
			using (var transaction = UnitOfWork.BeginTransaction())
			{
				// The existing rows are deleted and submitted before the new set is inserted, so
				// an update is a full replace. ToList snapshots the collection so the deletes do
				// not change it while it is being looped over.
				foreach (var esm in model.Ttx.PritavikTtxEsms.ToList())
				{
					Delete(esm);
				}
				SubmitChanges();
				foreach (var esm in model.EsmTtxs)
				{
					esm.TtxId = model.Ttx.Id;
					Insert(esm);
				}
				SubmitChanges();
				transaction.Commit();
			}
		}
	}
}

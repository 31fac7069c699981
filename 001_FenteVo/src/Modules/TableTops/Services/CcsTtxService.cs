/*
 * Creates, loads, inserts and updates CCS tabletop exercise models on top of the shared TtxService
 * base. CreateModel and LoadModel fill a CcsTtxModel with the base fields, a scenario collection
 * and the aesthetic quality choices. LoadModel copies each stored scenario into a new object
 * carrying display labels and flags. InsertModel and UpdateModel call the base method first, then
 * write the scenario rows inside a transaction on the shared unit of work. An update replaces the
 * scenarios wholesale: the existing rows are deleted, then the model's collection is inserted.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Mindscape.LightSpeed;
using System.Data;
using System.Collections.Generic;
using System.Text;

using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.TableTops.Services
{
    public class CcsTtxService : TtxService, ICcsTtxService
    {
        #region Constructor

        public CcsTtxService(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        #endregion Constructor

        #region Methods

        public CcsTtxModel CreateModel()
        {
            var model = new CcsTtxModel();
            base.CreateModel(model, ExerciseType.CcsTtx);
            model.CcsTtxs = new ObservableCollection<PritavikTtxCcs>();
            model.AestheticQualities = base.GetAestheticQualities();

            return model;
        }

        public virtual CcsTtxModel LoadModel(int id)
        {
            var model = new CcsTtxModel();

            var ttx = Find<PritavikTtx, int>(id);
            model.Ttx = ttx;

            base.LoadModel(model, ttx, ExerciseType.CcsTtx);
            // The model gets copies, not the loaded scenario entities, so the user edits a
            // separate list that UpdateModel later writes back.
            model.CcsTtxs = CopyCcsDetails(ttx.PritavikTtxCcses);
            model.AestheticQualities = base.GetAestheticQualities();

            return model;
        }

        /// <summary>
        /// Builds new objects rather than returning the loaded entities, so edits to the model's
        /// collection stay apart from ttx.PritavikTtxCcses.
        /// </summary>
        private ObservableCollection<PritavikTtxCcs> CopyCcsDetails(IEnumerable<PritavikTtxCcs> list)
        {
            var coll = new ObservableCollection<PritavikTtxCcs>();

            foreach (var ccs in list)
            {
                var copy = new PritavikTtxCcs();
                copy.ScenarioNumber = ccs.ScenarioNumber;
                copy.AlertCauseId = ccs.AlertCauseId;
                copy.AlertCauseOther = ccs.AlertCauseOther;
                copy.AlertTime = ccs.AlertTime;
                copy.AlertLocation = ccs.AlertLocation;
                copy.AlarmTypeId = ccs.AlarmTypeId;
                copy.AlarmTypeOther = ccs.AlarmTypeOther;
                copy.NumberOfComplaints = ccs.NumberOfComplaints;
                copy.AlertOther = ccs.AlertOther;
                copy.IsReal = ccs.IsReal;
                copy.IsValid = ccs.IsValid;

                // Each pair of flags gets exactly one true value, picked by IsReal or IsValid; the
                // other flag keeps its default.
                if (copy.IsReal)
                {
                    copy.RealSimulated = "Real";
                    copy.IsRealScenario = true;
                }
                else
                {
                    copy.RealSimulated = "Simulated";
                    copy.IsSimulatedScenario = true;
                }

                if (copy.IsValid)
                {
                    copy.ValidInvalid = "Valid";
                    copy.IsValidScenario = true;
                }
                else
                {
                    copy.ValidInvalid = "Invalid";
                    copy.IsInvalidScenario = true;
                }

                coll.Add(copy);

                //AestheticQualities will be a string for one main table display
                var sb = new StringBuilder();

                if (ccs.PritavikTtxCcsAestheticQualities != null && ccs.PritavikTtxCcsAestheticQualities.Count > 0)
                {
                    foreach (var q in ccs.PritavikTtxCcsAestheticQualities)
                    {
                        var qCopy = new PritavikTtxCcsAestheticQuality();
                        qCopy.AestheticQualityId = q.AestheticQualityId;
                        qCopy.Other = q.Other;
                        copy.PritavikTtxCcsAestheticQualities.Add(qCopy);

                        // Every name is prefixed with ", " and Substring(1) strips only the first
                        // comma, so qualities named A and B yield " A, B", keeping the leading
                        // space. The string is rebuilt on each pass, and the last pass leaves the
                        // full list.
                        sb.Append(", " + q.AestheticQuality.Name);
                        copy.AestheticQualitys = sb.ToString().Substring(1);
                    }
                }

                //Complaints
                short i = 1;
                // The counter starts again at 1 for each scenario, so complaints are renumbered 1,
                // 2, 3… in enumeration order; stored Number values are not copied.
                if (ccs.PritavikTtxCcsComplaints != null && ccs.PritavikTtxCcsComplaints.Count > 0)
                {
                    foreach (var c in ccs.PritavikTtxCcsComplaints)
                    {
                        var c2 = new PritavikTtxCcsComplaint();

                        c2.Number = i;
                        c2.Complaint = c.Complaint;
                        c2.Location = c.Location;
                        c2.Time = c.Time;

                        copy.PritavikTtxCcsComplaints.Add(c2);

                        i++;
                    }
                }
            }

            // Sorting runs after copying, so the display order depends only on ScenarioNumber,
            // whatever order the loaded entities arrived in.
            coll = new ObservableCollection<PritavikTtxCcs>(coll.OrderBy(x => x.ScenarioNumber));

            return coll;
        }

        public int InsertModel(CcsTtxModel model)
        {
            base.InsertModel(model);
            int newId;

            using (var t = this.UnitOfWork.BeginTransaction())
            {
                //Insert the details
                foreach (var detail in model.CcsTtxs)
                {
                    // Each detail is linked through the Ttx reference rather than TtxId, and the
                    // new Id is read only at the end.
                    detail.Ttx = model.Ttx;
                    Insert<PritavikTtxCcs>(detail);
                }

                this.SubmitChanges();
                t.Commit();
                // The Id is read after SubmitChanges and Commit, so it reflects the submitted row.
                newId = model.Ttx.Id;
            }

            return newId;
        }

        public void UpdateModel(CcsTtxModel model)
        {
            base.UpdateModel(model);

            using (var t = this.UnitOfWork.BeginTransaction())
            {
                // ToList takes a snapshot, so the deletes below do not walk the live collection.
                var ccs = model.Ttx.PritavikTtxCcses.ToList();

                foreach (var detail in ccs)
                {
                    Delete(detail);
                }

                // The deletes are submitted before any insert, so old and new scenario rows are
                // never pending together.
                this.SubmitChanges();

                foreach (var detail in model.CcsTtxs)
                {
                    // Here the parent already has an Id, so details are linked by TtxId instead of
                    // by entity reference as in InsertModel.
                    detail.TtxId = model.Ttx.Id;
                    Insert(detail);
                }

                this.SubmitChanges();
                // Both the deletes and the inserts sit in one transaction, so the scenarios are
                // replaced completely or not at all.
                t.Commit();
            }
        }

        #endregion Methods
    }
}

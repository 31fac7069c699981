/*
 * Builds, loads and saves a WqmTtx tabletop exercise with its list of WQM scenario rows, each
 * holding detail rows that in turn hold alarm parameters. LoadModel turns the stored rows into
 * unsaved copies through CopyWqmDetails and CopyWqmDetail. InsertModel and UpdateModel write the
 * model's WqmTtxs list back as new rows inside a unit-of-work transaction. UpdateModel first
 * deletes the rows already stored for the exercise.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.TableTops.Services
{
    public class WqmTtxService : TtxService, IWqmTtxService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WqmTtxService"/> class.
        /// </summary>
        /// <param name="unitOfWork">The unit of work.</param>
        public WqmTtxService(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        #region IExerciseModelService Methods

        /// <summary>
        /// Creates the model.
        /// </summary>
        /// <returns></returns>
        public WqmTtxModel CreateModel()
        {
            var model = new WqmTtxModel();
            CreateModel(model, ExerciseType.WqmTtx);
            // Only the alarm parameter lookup is loaded; WqmTtxs is not set here.
            model.WqmAlarmParameters = GetPritavikAlarmParameters();
            model.SelectedWaterQualityParameters = new ObservableCollection<PritavikTtxWqmAlarmParameter>();
            return model;
        }

        /// <summary>
        /// Loads the model.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public WqmTtxModel LoadModel(int id)
        {
            var model = new WqmTtxModel();
            var pritavikTtxModel = Find<PritavikTtx, int>(id);
            model.Ttx = pritavikTtxModel;
            LoadModel(model, pritavikTtxModel, ExerciseType.WqmTtx);
            // The stored rows are copied, so the edited list is unsaved and can be inserted again
            // as new rows on update.
            model.WqmTtxs = CopyWqmDetails(pritavikTtxModel.PritavikTtxWqms);
            model.WqmAlarmParameters = GetPritavikAlarmParameters();
            return model;
        }
        #endregion

        /// <summary>
        /// Inserts the model.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public int InsertModel(WqmTtxModel model)
        {
            // The base insert runs before the transaction, and model.Ttx.Id is read after it.
            base.InsertModel(model);
            using (var tran = UnitOfWork.BeginTransaction())
            {
                foreach (var i in model.WqmTtxs)
                {
                    // Each row is linked through the Ttx reference here, whereas UpdateModel sets
                    // TtxId instead.
                    i.Ttx = model.Ttx;
                    Insert(i);
                }
                SubmitChanges();
                tran.Commit();
                return model.Ttx.Id;
            }
        }

        /// <summary>
        /// Updates the model.
        /// </summary>
        /// <param name="model">The model.</param>
        public void UpdateModel(WqmTtxModel model)
        {
            base.UpdateModel(model);
            using (var tran = UnitOfWork.BeginTransaction())
            {
                // ToList snapshots the stored rows so they can be deleted while looping. The
                // submit after the loop removes them before the copies are inserted.
                foreach (var p in model.Ttx.PritavikTtxWqms.ToList())
                {
                    Delete(p);
                }
                SubmitChanges();
                foreach (var i in model.WqmTtxs)
                {
                    i.TtxId = model.Ttx.Id;
                    Insert(i);
                }
                SubmitChanges();
                tran.Commit();
            }
        }

        /// <summary>
        /// Copies the WQM details.
        /// </summary>
        /// <param name="wqmList">The WQM list.</param>
        /// <returns></returns>
        protected ObservableCollection<PritavikTtxWqm> CopyWqmDetails(IEnumerable<PritavikTtxWqm> wqmList)
        {
            var ttxWqms = new ObservableCollection<PritavikTtxWqm>();
            foreach (var i in wqmList)
            {
                // The copy has no Id or TtxId. RealSimulated and ValidInvalid are display text
                // derived from the flags; for example, IsReal true and IsValid false give "Real"
                // and "Invalid".
                var outer = new PritavikTtxWqm
                    {
                        ScenarioNumber = i.ScenarioNumber,
                        Contaminant = i.Contaminant,
                        Concentration = i.Concentration,
                        IsReal = i.IsReal,
                        IsValid = i.IsValid,
                        AlertCauseId = i.AlertCauseId,
                        AlertCauseOther = i.AlertCauseOther,
                        RealSimulated = i.IsReal ? "Real" : "Simulated",
                        ValidInvalid = i.IsValid ? "Valid" : "Invalid",
                    };

                foreach (var x in i.PritavikTtxWqmDetails)
                {
                    // The parent's scenario number is written onto the stored detail before
                    // copying, so each copied detail carries it.
                    x.ScenarioNumber = i.ScenarioNumber;
                    outer.PritavikTtxWqmDetails.Add(CopyWqmDetail(x));
                }

                ttxWqms.Add(outer);
            }

            return ttxWqms;
        }

        /// <summary>
        /// Copies the WQM detail.
        /// </summary>
        /// <param name="wqmDetail">The WQM detail.</param>
        /// <returns></returns>
        public PritavikTtxWqmDetail CopyWqmDetail(PritavikTtxWqmDetail wqmDetail)
        {
            // Alarm parameters are copied without their link to the stored detail, so they belong
            // only to the new detail.
            var detail = new PritavikTtxWqmDetail
            {
                AlertNumber = wqmDetail.AlertNumber,
                AlertTime = wqmDetail.AlertTime,
                Location = wqmDetail.Location,
                WqmStation = wqmDetail.WqmStation,
                ScenarioNumber = wqmDetail.ScenarioNumber
            };

            foreach (var p in wqmDetail.PritavikTtxWqmAlarmParameters)
            {
                var wqmAlarmParameter = new PritavikTtxWqmAlarmParameter
                    {
                        AlarmParameterId = p.AlarmParameterId,
                        AlarmParameterOther = p.AlarmParameterOther
                    };

                detail.PritavikTtxWqmAlarmParameters.Add(wqmAlarmParameter);
            }

            return detail;
        }

        /// <summary>
        /// Gets the water quality parameters.
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<PritavikTtxWqmAlarmParameter> GetWaterQualityParameters()
        {
            // Returns every stored WQM alarm parameter row, wrapped in a new collection on each
            // call; the cast requires a ModelUnitOfWork.
            return new ObservableCollection<PritavikTtxWqmAlarmParameter>(((ModelUnitOfWork)UnitOfWork).PritavikTtxWqmAlarmParameters.Select(c => c));
        }

        /// <summary>
        /// Gets the PRITAVIK alarm parameters.
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<PritavikAlarmParameter> GetPritavikAlarmParameters()
        {
            // Provides the alarm parameter lookup that both CreateModel and LoadModel put into
            // WqmAlarmParameters.
            return new ObservableCollection<PritavikAlarmParameter>(((ModelUnitOfWork)UnitOfWork).PritavikAlarmParameters);
        }
    }
}

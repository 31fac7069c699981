using System.Collections.ObjectModel;
using System.Linq;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.Drills.Services
{
    /// <summary>
    /// Creates, loads and saves SC drills over the unit of work: the drill, its SC detail with the
    /// component alert parameters, lab objectives, laboratories, response partners and contaminant
    /// classes. Each save runs inside one transaction together with the base drill save.
    /// </summary>
    public class ScDrillService : DrillService, IScDrillService
    {
        public ScDrillService(IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        public ScDrillModel CreateModel()
        {
            var model = new ScDrillModel();
            PopulateNewModel(model, ExerciseType.ScDrill);
            model.ScDrillDetail = new PritavikScDrillDetail();
            model.Scopes = GetScopes();
            model.SubAlarmTypes = new ObservableCollection<PritavikAlarmType>();
            model.ScParameters = new ObservableCollection<PritavikDrillScParameter>();
            model.LabObjectives = GetLabObjectives();
            model.LabTerminationPoints = GetLabTerminationPoints();
            model.SelectedLaboratories = new ObservableCollection<PritavikScDrillLaboratory>();
            model.NewLaboratory = new PritavikScDrillLaboratory();
            model.SelectedResponsePartners = new ObservableCollection<PritavikResponsePartner>();
            model.SelectedContaminats = new ObservableCollection<PritavikContaminant>();
            return model;
        }

        /// <summary>
        /// The lists hold copies of the saved parameters and laboratories, because UpdateModel
        /// deletes the saved rows and inserts the lists again.
        /// </summary>
        public ScDrillModel LoadModel(int id)
        {
            var model = new ScDrillModel();
            var drill = Find<PritavikDrill, int>(id);
            PopulateExistingModel(model, drill, ExerciseType.ScDrill);
            model.ScDrillDetail = drill.PritavikScDrillDetails[0];
            model.Scopes = GetScopes();
            model.ScParameters = new ObservableCollection<PritavikDrillScParameter>(model.ScDrillDetail.PritavikDrillScParameters.Select(x => new PritavikDrillScParameter { AlarmTypeId = x.AlarmTypeId, AlarmTypeOther = x.AlarmTypeOther }));
            // The saved parameters check their sub alarm types, which the component alert step
            // reads again from this unit of work.
            model.SubAlarmTypes = model.ScDrillDetail.AlarmTypeId.HasValue ? GetSubAlarmTypes(model.ScDrillDetail.AlarmTypeId.Value) : new ObservableCollection<PritavikAlarmType>();
            foreach (var alarmType in model.SubAlarmTypes)
            {
                alarmType.IsChecked = model.ScParameters.Any(x => x.AlarmTypeId == alarmType.Id);
            }

            model.LabObjectives = GetLabObjectives();
            foreach (var objective in model.LabObjectives)
            {
                objective.IsChecked = drill.PritavikScDrillLabObjectives.Any(x => x.ScLabObjectiveId == objective.Id);
            }

            model.LabTerminationPoints = GetLabTerminationPoints();
            model.SelectedLaboratories = new ObservableCollection<PritavikScDrillLaboratory>(drill.PritavikScDrillLaboratories.Select(x => new PritavikScDrillLaboratory { LaboratoryId = x.LaboratoryId, LaboratoryOther = x.LaboratoryOther, Location = x.Location }));
            model.NewLaboratory = new PritavikScDrillLaboratory();
            model.SelectedResponsePartners = new ObservableCollection<PritavikResponsePartner>(drill.PritavikScDrillResponsePartners.Select(x => x.ResponsePartner));
            model.OtherResponsePartner = drill.PritavikScDrillResponsePartners.Where(x => x.ResponsePartnerId == 3).Select(x => x.ResponsePartnerOther).FirstOrDefault();
            model.SelectedContaminats = new ObservableCollection<PritavikContaminant>(drill.PritavikContaminants);
            return model;
        }

        public int InsertModel(ScDrillModel model)
        {
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                Insert(model.Drill);
                model.ScDrillDetail.Drill = model.Drill;
                Insert(model.ScDrillDetail);
                SubmitChanges();

                InsertScRows(model);

                base.InsertModel(model);
                transaction.Commit();
                return model.Drill.Id;
            }
        }

        /// <summary>
        /// Replaces rather than merges: the saved parameters, lab objectives, laboratories,
        /// response partners and contaminant classes are deleted and the model's lists inserted.
        /// </summary>
        public void UpdateModel(ScDrillModel model)
        {
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                foreach (var row in model.ScDrillDetail.PritavikDrillScParameters.ToList()) Delete(row);
                foreach (var row in model.Drill.PritavikScDrillLabObjectives.ToList()) Delete(row);
                foreach (var row in model.Drill.PritavikScDrillLaboratories.ToList()) Delete(row);
                foreach (var row in model.Drill.PritavikScDrillResponsePartners.ToList()) Delete(row);
                foreach (var row in model.Drill.PritavikScDrillContaminantClasses.ToList()) Delete(row);
                SubmitChanges();

                InsertScRows(model);

                base.UpdateModel(model);
                transaction.Commit();
            }
        }

        /// <summary>
        /// The drill and its detail must already have their ids. Only the response partner with Id
        /// 3 ("Other") carries the OtherResponsePartner text.
        /// </summary>
        private void InsertScRows(ScDrillModel model)
        {
            foreach (var parameter in model.ScParameters)
            {
                parameter.ScDrillDetail = model.ScDrillDetail;
                Insert(parameter);
            }

            foreach (var objective in model.LabObjectives.Where(x => x.IsChecked))
            {
                Insert(new PritavikScDrillLabObjective { DrillId = model.Drill.Id, ScLabObjectiveId = objective.Id });
            }

            foreach (var laboratory in model.SelectedLaboratories)
            {
                laboratory.Drill = model.Drill;
                Insert(laboratory);
            }

            foreach (var partner in model.SelectedResponsePartners)
            {
                Insert(new PritavikScDrillResponsePartner { DrillId = model.Drill.Id, ResponsePartnerId = partner.Id, ResponsePartnerOther = partner.Id == 3 ? model.OtherResponsePartner : null });
            }

            foreach (var contaminant in model.SelectedContaminats)
            {
                Insert(new PritavikScDrillContaminantClass { DrillId = model.Drill.Id, ContaminantId = contaminant.Id });
            }

            SubmitChanges();
        }

        public ObservableCollection<PritavikScScope> GetScopes()
        {
            return new ObservableCollection<PritavikScScope>(((ModelUnitOfWork)UnitOfWork).PritavikScScopes);
        }

        public PritavikScScope GetScope(int id)
        {
            return Find<PritavikScScope, int>(id);
        }

        public ObservableCollection<PritavikScLabObjective> GetLabObjectives()
        {
            return new ObservableCollection<PritavikScLabObjective>(((ModelUnitOfWork)UnitOfWork).PritavikScLabObjectives);
        }

        public ObservableCollection<PritavikScLabTerminationPoint> GetLabTerminationPoints()
        {
            return new ObservableCollection<PritavikScLabTerminationPoint>(((ModelUnitOfWork)UnitOfWork).PritavikScLabTerminationPoints);
        }

        /// <summary>
        /// Reads the lab termination points again after a laboratory was added; the chosen one
        /// stays on the detail (ScLabTerminationPointId).
        /// </summary>
        public void UpdateLabTerminationPoint(ScDrillModel model)
        {
            model.LabTerminationPoints = GetLabTerminationPoints();
        }
    }
}

/*
 * Displays one prepared document per call: a document for each position such as incident
 * commander, safety officer or Scada operator, alert inject sets for Ccs, Phs, Wqm and Esm, Cm
 * injects, player and observer handouts, the controller and evaluator handbook, two ExPlan
 * variants and the Msel. Callers choose which documents to show, and the contract declares no call
 * order, so each call stands on its own.
 */
using FenteVo.Modules.FunctionalFullScale.Models;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
	public interface IPrepareDocumentsDocumentHelper
    {
        void DisplayAdministrationSection(FfsModel model);
        void DisplayIncidentCommander(FfsModel model);
        void DisplayLiaisonOfficer(FfsModel model);
        void DisplayLogisticsSection(FfsModel model);
        void DisplayOperationsSectionChief(FfsModel model);
        void DisplayLaboratorySupervisor(FfsModel model);
        void DisplayPlanningSection(FfsModel model);
        void DisplayOperationsSection(FfsModel model);
        void DisplaysPublicInformationOfficer(FfsModel model);
        void DisplaySafetyOfficer(FfsModel model);
        void DisplayContactCenterSupervisor(FfsModel model);
        void DisplayScadaOperator(FfsModel model);
        void DisplayCustomerServiceRepresentative(FfsModel model);
        void DisplayWaterQualitySupervisor(FfsModel model);
        void DisplayDistributionWorkSupervisor(FfsModel model);
        void DisplayWaterQualityFieldTechnician(FfsModel model);
        void DisplayWuerm(FfsModel model);
        void DisplayUtilitySecurityPersonnel(FfsModel model);
        void DisplayCcsOsAlertInjects(FfsModel model);
        void DisplayPhsOsAlertInjectss(FfsModel model);
        void DisplayWqmOsAlertInjectss(FfsModel model);
        void DisplayEsmOsAlertInjects(FfsModel model);
        void DisplayCmInjects(FfsModel model);
        /// <summary>
        /// The only member without an FfsModel parameter, so this document depends on nothing the
        /// caller passes.
        /// </summary>
        void DisplayMasterInject();
        void DisplayPlayerHandout(FfsModel model);
        void DisplayObserverHandout(FfsModel model);
        void DisplayControllerAndEvaluatorHandbook(FfsModel model);
        void DisplayFunctionalExPlan(FfsModel model);
        void DisplayFullScaleExPlan(FfsModel model);
        void DisplayMsel(FfsModel model);
    }
}

/*
 * Turns the exercise model into role checklists, alert inject sets, handouts, exercise plans and
 * an MSEL on demand. Every method except DisplayMasterInject follows the same three steps. It
 * builds a document object from the FfsModel, asks the inherited GetDocumentPath for the location
 * of a fixed file name, calls CreatePackage with that location, then passes the same location to
 * the inherited OpenDocument. The methods keep no state of their own, and only the base-class path
 * and open helpers tie them together. DisplayMasterInject generates nothing and opens an existing
 * spreadsheet instead.
 */
using FenteVo.Modules.FunctionalFullScale.Documents.CmChecklists;
using FenteVo.Modules.FunctionalFullScale.Documents.ExPlans;
using FenteVo.Modules.FunctionalFullScale.Documents.Handouts;
using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Documents.OsInjects;
using FenteVo.Modules.FunctionalFullScale.Documents.OsChecklists;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    /// <summary>
    /// Implements IPrepareDocumentsDocumentHelper so view helpers can depend on the interface,
    /// while the path and open logic comes from DocumentHelper; each public method stands alone, so
    /// they can be called in any order.
    /// </summary>
    public class PrepareDocumentsDocumentHelper : DocumentHelper, IPrepareDocumentsDocumentHelper
    {
        /// <summary>
        /// The model goes straight to the document's constructor; this method itself only pairs a
        /// document class with a file name, here AdministrationSectionChecklist.docx.
        /// </summary>
        public void DisplayAdministrationSection(FfsModel model)
        {
            var document = new AdministrationSectionChecklist(model);
            var directoryName = GetDocumentPath("AdministrationSectionChecklist.docx");
            // The package is written before OpenDocument runs, so the file that opens reflects the
            // model as it is at this call.
            document.CreatePackage(directoryName);
            // The location opened here is the same value given to CreatePackage, and the two must
            // match for the generated file to be the one opened.
            OpenDocument(directoryName);
        }

        public void DisplayIncidentCommander(FfsModel model)
        {
            var document = new IncidentCommanderChecklist(model);
            var directoryName = GetDocumentPath("IncidentCommanderChecklist.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayLiaisonOfficer(FfsModel model)
        {
            var document = new LiaisonOfficerChecklist(model);
            var directoryName = GetDocumentPath("LiaisonOfficerChecklist.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayLogisticsSection(FfsModel model)
        {
            // The method name says logistics section, but the document built is
            // LogisiticsSectionChiefLSChecklist, and the file name follows that class rather than
            // the method.
            var document = new LogisiticsSectionChiefLSChecklist(model);
            var directoryName = GetDocumentPath("LogisiticsSectionChiefLSChecklist.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayOperationsSectionChief(FfsModel model)
        {
            // Distinct from DisplayOperationsSection below: this one produces
            // OperationsSectionChiefChecklist and the other OperationsSectionChecklist, each under
            // its own file name.
            var document = new OperationsSectionChiefChecklist(model);
            var directoryName = GetDocumentPath("OperationsSectionChiefChecklist.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayLaboratorySupervisor(FfsModel model)
        {
            // Builds LabSuperandPersonnelChecklist, whose file name repeats the class name
            // exactly, as the other checklist methods here do.
            var document = new LabSuperandPersonnelChecklist(model);
            var directoryName = GetDocumentPath("LabSuperandPersonnelChecklist.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayPlanningSection(FfsModel model)
        {
            var document = new PlanningSectionChiefPSChecklist(model);
            var directoryName = GetDocumentPath("PlanningSectionChiefPSChecklist.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayOperationsSection(FfsModel model)
        {
            var document = new OperationsSectionChecklist(model);
            var directoryName = GetDocumentPath("OperationsSectionChecklist.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplaySafetyOfficer(FfsModel model)
        {
            var document = new SafetyOfficerChecklist(model);
            var directoryName = GetDocumentPath("SafetyOfficerChecklist.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        /// <summary>
        /// The member name starts with Displays, and callers must use that spelling, as
        /// PrepareDocumentsHelper does for its public information officer command.
        /// </summary>
        public void DisplaysPublicInformationOfficer(FfsModel model)
        {
            var document = new PublicInformationOfficerChecklist(model);
            var directoryName = GetDocumentPath("PublicInformationOfficerChecklist.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayContactCenterSupervisor(FfsModel model)
        {
            var document = new ContactCenterSupervisorChecklist(model);
            var directoryName = GetDocumentPath("ContactCenterSupervisorChecklist.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayScadaOperator(FfsModel model)
        {
            // File names follow class-name casing, so this checklist is written as
            // SCADAOperatorChecklist.docx.
            var document = new SCADAOperatorChecklist(model);
            var directoryName = GetDocumentPath("SCADAOperatorChecklist.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayCustomerServiceRepresentative(FfsModel model)
        {
            var document = new CustomerServiceRepChecklist(model);
            var directoryName = GetDocumentPath("CustomerServiceRepChecklist.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayWaterQualitySupervisor(FfsModel model)
        {
            var document = new WaterQualitySupervisorChecklist(model);
            var directoryName = GetDocumentPath("WaterQualitySupervisorChecklist.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayDistributionWorkSupervisor(FfsModel model)
        {
            var document = new DistributionWorkSupervisorChecklist(model);
            var directoryName = GetDocumentPath("DistributionWorkSupervisorChecklist.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayWaterQualityFieldTechnician(FfsModel model)
        {
            var document = new WaterQualityFieldTechnicianChecklist(model);
            var directoryName = GetDocumentPath("WaterQualityFieldTechnicianChecklist.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayWuerm(FfsModel model)
        {
            var document = new WUERMChecklist(model);
            var directoryName = GetDocumentPath("WUERMChecklist.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayUtilitySecurityPersonnel(FfsModel model)
        {
            var document = new UtilitySecurityPersonnelChecklist(model);
            var directoryName = GetDocumentPath("UtilitySecurityPersonnelChecklist.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayCcsOsAlertInjects(FfsModel model)
        {
            // The four alert inject methods write files with an upper-case prefix and an
            // underscore, such as CCS_AlertInjects.docx, which differ from class names like
            // CcsAlertInjects.
            var document = new CcsAlertInjects(model);
            var directoryName = GetDocumentPath("CCS_AlertInjects.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayPhsOsAlertInjectss(FfsModel model)
        {
            // As with DisplayWqmOsAlertInjectss, the double s in the method name belongs to the
            // interface member that callers invoke.
            var document = new PhsAlertInjects(model);
            var directoryName = GetDocumentPath("PHS_AlertInjects.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayWqmOsAlertInjectss(FfsModel model)
        {
            var document = new WqmAlertInjects(model);
            var directoryName = GetDocumentPath("WQM_AlertInjects.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayEsmOsAlertInjects(FfsModel model)
        {
            var document = new EsmAlertInjects(model);
            var directoryName = GetDocumentPath("ESM_AlertInjects.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayCmInjects(FfsModel model)
        {
            // CmInjects is written under the longer file name ConsequenceManagement_Injects.docx,
            // not its class name.
            var document = new CmInjects(model);
            var directoryName = GetDocumentPath("ConsequenceManagement_Injects.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        /// <summary>
        /// Takes no model because nothing is generated: the spreadsheet must already exist at the
        /// location the three-argument GetDocumentPath overload builds from these name parts.
        /// </summary>
        public void DisplayMasterInject()
        {
            string path = GetDocumentPath("FunctionalFullScale", "Shared", "FunctionalFullScale_MasterInjectSpreadsheet.xlsx");
            // Uses OpenSpreadsheet rather than OpenDocument because the target is an .xlsx
            // workbook, not a generated .docx package.
            OpenSpreadsheet(path);
        }

        public void DisplayPlayerHandout(FfsModel model)
        {
            // The two handouts and the handbook below follow the common pattern, each with its own
            // class and matching file name.
            var document = new PlayerHandout(model);
            var directoryName = GetDocumentPath("PlayerHandout.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayObserverHandout(FfsModel model)
        {
            var document = new ObserverHandout(model);
            var directoryName = GetDocumentPath("ObserverHandout.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayControllerAndEvaluatorHandbook(FfsModel model)
        {
            var document = new ControllerAndEvaluatorHandbook(model);
            var directoryName = GetDocumentPath("ControllerAndEvaluatorHandbook.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayFunctionalExPlan(FfsModel model)
        {
            // The functional and full-scale plans are separate classes written to separate file
            // names, each produced only by its own method.
            var document = new FunctionalExPlan(model);
            var directoryName = GetDocumentPath("FunctionalExPlan.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayFullScaleExPlan(FfsModel model)
        {
            var document = new FullScaleExPlan(model);
            var directoryName = GetDocumentPath("FullScaleExPlan.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }

        public void DisplayMsel(FfsModel model)
        {
            // FfsMsel is saved as FunctionalFullScaleMSEL.docx, so here the file name does not
            // follow the class name.
            var document = new FfsMsel(model);
            var directoryName = GetDocumentPath("FunctionalFullScaleMSEL.docx");
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }
    }
}

/*
 * Declares the SC drill's document actions, each taking the base DrillModel rather than
 * ScDrillModel, so an implementer receives the general model type.
 */
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Helpers
{
    /// <summary>
    /// The SC drill's prepared documents (ScPrepareDocumentsHelper): plans, checklists, injects
    /// and briefing documents.
    /// </summary>
    public interface IScPrepareDocumentsDocumentHelper
    {
        /// <summary>
        /// Exercise plans: one for the SC drill and one for the laboratory.
        /// </summary>
        void DisplayScExercisePlan(DrillModel model);
        void DisplayLabExercisePlan(DrillModel model);
        /// <summary>
        /// Eight checklist actions, a blank one first, then laboratory, Rp and Sc variants.
        /// </summary>
        void DisplayBlankChkList(DrillModel model);
        void DisplayLabSuperPersonnelChkList(DrillModel model);
        void DisplayRpICChkList(DrillModel model);
        void DisplayRpSCTChkList(DrillModel model);
        void DisplayRpOSCChkList(DrillModel model);
        void DisplayScICChkList(DrillModel model);
        void DisplayScSCTChkList(DrillModel model);
        void DisplayScOSCChkList(DrillModel model);
        /// <summary>
        /// Six inject actions, ending with blank and master injects.
        /// </summary>
        void DisplayLabAutomaticInjects(DrillModel model);
        void DisplayScOrRpAutomaticInjects(DrillModel model);
        void DisplayScOrRpOSCInjects(DrillModel model);
        void DisplayScOrRpICInjects(DrillModel model);
        void DisplayBlankInject(DrillModel model);
        void DisplayMasterInject(DrillModel model);
        /// <summary>
        /// Briefing documents, SC and laboratory.
        /// </summary>
        void DisplayScBriefingDocument(DrillModel model);
        void DisplayLabBriefingDocument(DrillModel model);
    }
}

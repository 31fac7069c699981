/*
 * Opens the FunctionalFullScale activity checklist document. It builds the file's path from a
 * module folder, a Shared subfolder and the file name through the inherited GetDocumentPath, then
 * passes that path to OpenDocument.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FenteVo.Source.Validators;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    public class ConductingExerciseDocumentHelper : DocumentHelper, IConductingExerciseDocumentHelper
    {
        public void DisplayActivityChecklist()
        {
            string path = GetDocumentPath("FunctionalFullScale", "Shared",
                                          "FunctionalFullScaleExerciseActivityChecklist.docx");
            OpenDocument(path);
        }
    }
}

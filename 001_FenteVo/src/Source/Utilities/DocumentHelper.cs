/*
 * Gives the drill document helpers shared file handling. It builds paths for generated documents,
 * opens a file in Word, Excel, PowerPoint or a PDF viewer, and merges several .docx files into
 * one. A failure to start an application is caught, and the user sees a message instead of an
 * exception.
 */
using System;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Diagnostics;
using FenteVo.Source.Models;
using System.IO;
using System.Windows;
using DocumentFormat.OpenXml;

namespace FenteVo.Source.Utilities
{
    public class DocumentHelper
    {
        /// <summary>
        /// Inserts a timestamp before the extension inside ApplicationModel.DocumentDynamicFolder.
        /// "CCS_ActionPlan.docx" becomes CCS_ActionPlan_ followed by
        /// day_month_year_hour_minute_second and then .docx, with the hour on a 24-hour clock. Each
        /// call to the second therefore gives a new name. Only the text before the first dot and
        /// the text after it are used, and a name with no dot makes docName[1] throw.
        /// </summary>
        public string GetDocumentPath(string name)
        {
            var docName = name.Split('.');                        
            return string.Format("{0}{1}{2}_{3}", ApplicationModel.DocumentDynamicFolder, Path.DirectorySeparatorChar, docName[0],
                String.Format("{0:d_M_yyyy_HH_mm_ss}", DateTime.Now) + "." + docName[1]);
        }

        /// <summary>
        /// Builds TempFolder/exerciseName/Documents/docName, using the platform's separator between
        /// the parts.
        /// </summary>
        public string GetDocumentPath(string exerciseName, string docName)
        {
            return string.Format("{0}{1}{2}{3}{4}{5}{6}", ApplicationModel.DocumentTempFolder, Path.DirectorySeparatorChar, exerciseName, Path.DirectorySeparatorChar, "Documents", Path.DirectorySeparatorChar, docName);
        }

        /// <summary>
        /// Same as the two-part form, with subExerciseName as one more folder between Documents and
        /// docName.
        /// </summary>
        public string GetDocumentPath(string exerciseName, string subExerciseName, string docName)
        {
            return string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}", ApplicationModel.DocumentTempFolder, Path.DirectorySeparatorChar, exerciseName, Path.DirectorySeparatorChar, "Documents", Path.DirectorySeparatorChar, subExerciseName, Path.DirectorySeparatorChar, docName);
        }

        public void OpenDocument(string docPath)
        {
            try
            {
                // The path is quoted so that folders with spaces reach Word as one argument. Any
                // failure to start Word shows the close-the-file message.
                Process.Start(new ProcessStartInfo("winword.exe", "\"" + docPath + "\"") { UseShellExecute = true });
            }
            catch (Exception)
            {
                MessageBox.Show("Please close the file if it is already opened and try again.");
            }
        }

        public void OpenSpreadsheet(string docPath)
        {
            try
            {
                Process.Start(new ProcessStartInfo("excel.exe", "\"" + docPath + "\"") { UseShellExecute = true });
            }
            catch (Exception)
            {
                MessageBox.Show("Please close the file if it is already opened and try again.");
            }
        }

        public void OpenPresentation(string docPath)
        {
            try
            {
                Process.Start(new ProcessStartInfo("powerpnt.exe", "\"" + docPath + "\"") { UseShellExecute = true });
            }
            catch (Exception)
            {
                MessageBox.Show("Please close the file if it is already opened and try again.");
            }
        }

        public void OpenPdf(string docPath)
        {
            try
            {
                // First lets the shell open the PDF with its default application. Only if that
                // throws does it try acrobat.exe, and the message then includes both exception
                // texts.
                Process.Start(new ProcessStartInfo(docPath) { UseShellExecute = true });
            }
            catch (Exception e1)
            {
                try
                {
                    Process.Start(new ProcessStartInfo("acrobat.exe", "\"" + docPath + "\"") { UseShellExecute = true });
                }
                catch (Exception e2)
                {
                    MessageBox.Show(string.Format("Please close the file if it is already opened and try again. {0} and {1}", e1.Message, e2.Message));
                }
            }            
        }

        /// <summary>
        /// Creates destinationFile as an empty Word document and adds one altChunk per source file.
        /// Word imports the content of each source file when it opens the result.
        /// </summary>
        public static void MergeDocuments(string[] sourceFiles, string destinationFile)
        {
            using (WordprocessingDocument myDoc = WordprocessingDocument.Create(destinationFile, WordprocessingDocumentType.Document))
            {
                MainDocumentPart mainPart = myDoc.AddMainDocumentPart();
                mainPart.Document = new Document(new Body());

                int altChunkIdCounter = 0;

                foreach (string sourceFile in sourceFiles)
                {
                    // The ids run AltChunkId0, AltChunkId1 and so on. Each chunk element points to
                    // its part by its id, so the ids must be unique.
                    string altChunkId = "AltChunkId" + altChunkIdCounter;
                    AlternativeFormatImportPart chunk = mainPart.AddAlternativeFormatImportPart(AlternativeFormatImportPartType.WordprocessingML, altChunkId);

                    chunk.FeedData(File.Open(sourceFile, FileMode.Open));

                    AltChunk altChunk = new AltChunk();
                    altChunk.Id = altChunkId;

                    // Inserting at the counter's index places the chunks in the same order as
                    // sourceFiles.
                    mainPart.Document.Body.InsertAt(altChunk, altChunkIdCounter);
                    altChunkIdCounter++;
                }

                // Disposing the document at the end of the using block writes the package to
                // destinationFile.
                mainPart.Document.Save();
            }
        }
    }
}

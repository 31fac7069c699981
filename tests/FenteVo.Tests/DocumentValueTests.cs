/*
 * Checks that generated Word documents print what the user entered. Most tests read a document as
 * text through the Write method of DrillDocumentTests or TtxDocumentTests, whose instances also
 * supply the fresh database and a saved exercise and are disposed when the test ends. One test
 * merges two documents built on the spot and inspects the merged body.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using FenteVo.Modules.Drills.Esm;
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.TableTops.Documents.Shared;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Xunit;

namespace FenteVo.Tests
{
    /// <summary>
    /// The generated documents print what the user entered: a time of day as a time, the text
    /// typed beside an "Other" choice, and the CMP tabletop's contaminant and laboratories. The
    /// exercises are the ones DrillDocumentTests and TtxDocumentTests save and reload.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class DocumentValueTests
    {
        /// <summary>
        /// Only the time of day is used; the 1900 date part must not reach the printed text.
        /// </summary>
        private static readonly string Time = new DateTime(1900, 1, 1, 9, 30, 0).ToShortTimeString();

        [Fact]
        public void MergedDocumentsStandInTheBodyInTheirOrder()
        {
            // A new uniquely named folder keeps these files apart from those of other runs.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // Each source holds one paragraph with its own name.
            var sources = new[] { "first", "second" }.Select(name =>
            {
                var path = Path.Combine(folder, name + ".docx");
                // Disposing the document saves it, so both files are complete before the merge
                // reads them.
                using (var document = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                    document.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(new Run(new Text(name)))));
                return path;
            }).ToArray();

            DocumentHelper.MergeDocuments(sources, Path.Combine(folder, "merged.docx"));

            // Each source must sit in the merged body as an AltChunk, with ids numbered from 0 in
            // source order: first, then second.
            using (var merged = WordprocessingDocument.Open(Path.Combine(folder, "merged.docx"), false))
                Assert.Equal(new[] { "AltChunkId0", "AltChunkId1" }, merged.MainDocumentPart.Document.Body.Elements<AltChunk>().Select(chunk => chunk.Id.Value));
        }

        [Fact]
        public void ADrillDocumentPrintsItsTimesWithoutTheStorageDate()
        {
            using (var drills = new DrillDocumentTests())
            {
                // Write renders the given document type for the saved ESM drill and returns its
                // text.
                var text = drills.Write(typeof(EsmExercisePlan), drills.SavedDrill(ExerciseType.EsmDrill));

                // The trailing newline shows that the time ends its line with nothing printed
                // after it.
                Assert.Contains("Start Time: " + Time + "\n", text);
                Assert.DoesNotContain("1900", text);
            }
        }

        [Fact]
        public void ADrillDocumentPrintsTheTextTypedBesideAnOtherFacilityType()
        {
            // The saved drill picked Other as its facility type and typed Pump house beside it, so
            // both must print together.
            using (var drills = new DrillDocumentTests())
                Assert.Contains("Facility Type: Other - Pump house", drills.Write(typeof(EsmReviewDocument), drills.SavedDrill(ExerciseType.EsmDrill)));
        }

        [Fact]
        public void AnIntrusionAlertWhoseVideoQuestionIsUnansweredPrintsItsTypeAlone()
        {
            // This instance is built only for its database setup and is disposed at the end.
            using (new DrillDocumentTests())
            using (var unitOfWork = UnitOfWorkFactory.CreateUnitOfWork())
            {
                var model = new EsmDrillService(unitOfWork).CreateModel();
                // Only the alarm type is set, so the video question stays unanswered and the
                // expected text is the type name with nothing added.
                Assert.Equal("Intrusion", new DrillDocumentHelper().GetEsmAlertType(new PritavikEsmDrill { AlarmTypeId = 3 }, model));
            }
        }

        [Fact]
        public void ACmpSituationManualHoldsTheContaminantAndTheTypedLaboratories()
        {
            using (var ttxs = new TtxDocumentTests())
            {
                var text = ttxs.Write(typeof(CmpSitMan), ttxs.SavedTtx(ExerciseType.CmpTtx));

                // The four entered values must appear on consecutive lines in this order.
                Assert.Contains("Ricin\n5 mg/L\nHydrant 12\n" + Time, text);
                // Each typed laboratory prints after "Other - ", and the two are joined by a
                // comma.
                Assert.Contains("Other - Bayside Lab, Other - Delta Lab", text);
            }
        }
    }
}

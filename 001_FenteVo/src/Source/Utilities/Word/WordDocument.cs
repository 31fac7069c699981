using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace FenteVo.Source.Utilities.Word
{
    /// <summary>
    /// Writes a plain .docx: a title, headings, label/value paragraphs and simple tables of
    /// strings, in the order they are added. The file is saved when the object is disposed.
    /// </summary>
    public sealed class WordDocument : IDisposable
    {
        private readonly WordprocessingDocument package;
        private readonly Body body = new Body();

        public WordDocument(string path)
        {
            package = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document);
            package.AddMainDocumentPart().Document = new Document(body);
        }

        public void AddTitle(string text)
        {
            body.AppendChild(new Paragraph(BoldRun(text, "32")));
        }

        public void AddHeading(string text)
        {
            body.AppendChild(new Paragraph(BoldRun(text, "26")));
        }

        public void AddParagraph(string text)
        {
            body.AppendChild(new Paragraph(TextRun(text)));
        }

        /// <summary>
        /// "Label: value" with the label in bold.
        /// </summary>
        public void AddLabelValue(string label, string value)
        {
            body.AppendChild(new Paragraph(BoldRun(label + ": ", null), TextRun(value)));
        }

        /// <summary>
        /// One table row per array, one cell per string, with single borders.
        /// </summary>
        public void AddTable(IEnumerable<string[]> rows)
        {
            var table = new Table(new TableProperties(new TableBorders(
                new TopBorder { Val = BorderValues.Single, Size = 4 },
                new BottomBorder { Val = BorderValues.Single, Size = 4 },
                new LeftBorder { Val = BorderValues.Single, Size = 4 },
                new RightBorder { Val = BorderValues.Single, Size = 4 },
                new InsideHorizontalBorder { Val = BorderValues.Single, Size = 4 },
                new InsideVerticalBorder { Val = BorderValues.Single, Size = 4 })));

            foreach (var row in rows)
            {
                table.AppendChild(new TableRow(row.Select(cell => new TableCell(new Paragraph(TextRun(cell))))));
            }
            body.AppendChild(table);
            // Word needs a paragraph after a table at the end of the body.
            body.AppendChild(new Paragraph());
        }

        public void Dispose()
        {
            package.MainDocumentPart.Document.Save();
            package.Dispose();
        }

        private static Run TextRun(string text)
        {
            return new Run(new Text(text ?? string.Empty) { Space = SpaceProcessingModeValues.Preserve });
        }

        private static Run BoldRun(string text, string halfPointSize)
        {
            var properties = new RunProperties(new Bold());
            if (halfPointSize != null)
            {
                properties.AppendChild(new FontSize { Val = halfPointSize });
            }
            var run = TextRun(text);
            run.PrependChild(properties);
            return run;
        }
    }
}

/*
 * Builds a Word after-action report for a laboratory sample analysis drill from an ScDrillModel,
 * with this part of the class handling the package setup and the lookup of selected records. It
 * writes an empty bibliography part and stamps fixed document metadata. PopulateFields sets the
 * title, then fills the drill-wide fields and then the lab-specific ones. Two predicates pick out
 * the termination point and the laboratory whose ids match those stored on the drill.
 */
namespace FenteVo.Modules.Drills.Sc
{
	using DocumentFormat.OpenXml;
	using DocumentFormat.OpenXml.Drawing;
	using DocumentFormat.OpenXml.Drawing.Wordprocessing;
	using DocumentFormat.OpenXml.Packaging;
	using DocumentFormat.OpenXml.Wordprocessing;
	using Models;
	using Source.Models;
	using System;
	using System.Collections.Generic;
	using System.Xml;

	public partial class LabAnalysisActionReport : Documents.Shared.DrillDocumentHelper<ScDrillModel>
	{
		// Creates an CustomXmlPart part with Xml content.
		private void GenerateCustomXmlPart1Content(CustomXmlPart customXmlPart1)
		{
			// FileMode.Create replaces any existing part content instead of appending to it.
			using (XmlTextWriter writer = new XmlTextWriter(customXmlPart1.GetStream(System.IO.FileMode.Create), System.Text.Encoding.UTF8))
			{
				// WriteRaw emits the markup unescaped; the Sources element names a citation style
				// but holds no entries.
				writer.WriteRaw("<b:Sources SelectedStyle=\"\\APA.XSL\" StyleName=\"APA Fifth Edition\" xmlns:b=\"http://schemas.openxmlformats.org/officeDocument/2006/bibliography\" xmlns=\"http://schemas.openxmlformats.org/officeDocument/2006/bibliography\"></b:Sources>\r\n");
				writer.Flush();
				writer.Close();
			}
		}

		// Sets the package properties of the document.
		private void SetPackageProperties(OpenXmlPackage document)
		{
			// These values are constants, not taken from the model, so every generated report
			// carries identical metadata.
			document.PackageProperties.Creator = "Northwind Civic Office";
			document.PackageProperties.Title = "Lab Analysis Drill AAR";
			document.PackageProperties.Subject = "Laboratory Sample Analysis Drill After Action Report template";
			document.PackageProperties.Category = "Drills";
			document.PackageProperties.Keywords = "Laboratory Sample Analysis, drill, AAR, After Action Report";
			document.PackageProperties.Description = "Modify this document to fit your needs.";
			document.PackageProperties.Revision = "9";
			// RoundtripKind keeps the trailing Z, so the parsed value stays in UTC.
			document.PackageProperties.Created = System.Xml.XmlConvert.ToDateTime("2014-11-26T21:31:00Z", System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
			document.PackageProperties.Modified = System.Xml.XmlConvert.ToDateTime("2015-03-20T19:49:00Z", System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
			document.PackageProperties.LastModifiedBy = "Rivera, Dana";
			document.PackageProperties.LastPrinted = System.Xml.XmlConvert.ToDateTime("2010-03-29T14:09:00Z", System.Xml.XmlDateTimeSerializationMode.RoundtripKind);
		}

		private List<object> optionParagraphs = new List<object>();

		public LabAnalysisActionReport()
		{
		}

		protected override void PopulateFields()
		{
			DocumentTitle = "Laboratory Sample Analysis Drill After Action Report";
			// Drill-wide fields are filled before the lab-specific fields, which are filled from
			// Model.
			UpdateDrillFields();
			UpdateScLabFields(Model);
		}

		private bool IsSelectedTerminationPoint(PritavikScLabTerminationPoint x)
		{
			// ScDrillDetail must be non-null; any point whose Id equals the detail's selected id
			// returns true.
			return x.Id == this.Model.ScDrillDetail.ScLabTerminationPointId;
		}

		/// <summary>
		/// Holds the drill laboratory in a field so that Matches takes one argument; the field must
		/// be set before Matches runs, or it throws NullReferenceException.
		/// </summary>
		private sealed class LaboratoryMatcher
		{
			public PritavikScDrillLaboratory drillLaboratory;

			public LaboratoryMatcher()
			{
			}

			public bool Matches(PritavikLaboratory x)
			{
				return x.Id == this.drillLaboratory.LaboratoryId;
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities.Word;
using Wordprocessing = DocumentFormat.OpenXml.Wordprocessing;

namespace FenteVo.Source.Utilities {
	/// <summary>
	/// Common base for the drill document helpers.
	/// A generated document is its title and its named fields in order: PopulateFields declares
	/// and updates them, CreatePackage writes them.
	/// </summary>
	public partial class BaseGenerateDocumentHelper {

		private readonly List<string> fieldKeys = new List<string>();
		private readonly Dictionary<string, object> fieldValues = new Dictionary<string, object>();

		public BaseGenerateDocumentHelper() { }

		/// <summary>
		/// The title written at the top of the document.
		/// </summary>
		protected string DocumentTitle { get; set; }

		/// <summary>
		/// Declares fields in order, each holding its template text "[key Not Entered]" until it is
		/// updated.
		/// </summary>
		protected void AddFields(params string[] keys) {
			foreach (var key in keys) {
				if (!fieldValues.ContainsKey(key)) {
					fieldKeys.Add(key);
					fieldValues[key] = "[" + key + " Not Entered]";
				}
			}
		}

		/// <summary>
		/// Sets a field's value: text, a date, or table rows (IEnumerable of string[]). A null value
		/// or no rows leave the template text; a key not declared yet is added at the end.
		/// </summary>
		public void UpdateField(string key, object value) {
			AddFields(key);
			var rows = value as IEnumerable<string[]>;
			if (value != null && (rows == null || rows.Any())) {
				fieldValues[key] = rows != null ? rows.ToList() : value;
			}
		}

		/// <summary>
		/// One table row per participant, as GetParticipant formats it.
		/// </summary>
		protected IEnumerable<string[]> GetParticipantRows(IEnumerable<ParticipantRoleViewModel> participants) {
			return participants == null ? null : participants.Select(p => new[] { GetParticipant(p) }).ToList();
		}

		/// <summary>
		/// Declares and updates the document's fields from its model.
		/// </summary>
		protected virtual void PopulateFields() { }

		/// <summary>
		/// Writes the document to path (replacing the file): the title, then each field as a
		/// "label: value" paragraph, or as a heading and a table where it holds rows.
		/// </summary>
		public void CreatePackage(string path) {
			fieldKeys.Clear();
			fieldValues.Clear();
			PopulateFields();

			using (var document = new WordDocument(path)) {
				document.AddTitle(DocumentTitle ?? GetType().Name);
				foreach (var key in fieldKeys) {
					var value = fieldValues[key];
					var rows = value as IEnumerable<string[]>;
					if (rows != null) {
						document.AddHeading(key);
						document.AddTable(rows);
					}
					else {
						document.AddLabelValue(key, value is DateTime ? DateTimeText((DateTime)value) : Convert.ToString(value));
					}
				}
			}
		}

	}

}

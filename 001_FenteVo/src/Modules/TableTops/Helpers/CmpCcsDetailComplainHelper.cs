/*
 * Builds a read-only table of the model's complaints as a WPF FlowDocument and passes it to the
 * view, rebuilding it whenever any complaint raises PropertyChanged. The constructor wires the
 * Save, Close and Copy commands, subscribes to each complaint's change event and renders once up
 * front. Dispose removes those subscriptions. Save and Close both just close the popup, and Copy
 * asks the view to copy the complaints to the clipboard.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using Microsoft.Win32;
using Action = System.Action;
using Brushes = System.Windows.Media.Brushes;

namespace FenteVo.Modules.TableTops.Helpers
{
	public class CmpCcsDetailComplainHelper : BaseViewHelper<ICmpCcsDetailComplain, PritavikTtxCmCcsDetail>
	{
		public CmpCcsDetailComplainHelper(ICmpCcsDetailComplain view, PritavikTtxCmCcsDetail model)
			: base(view, model)
		{
			Save = new ActionCommand(HandleSave);
			Close = new ActionCommand(HandleClose);
			Copy = new ActionCommand(HandleCopy);

			foreach (var complain in Model.PritavikTtxCmCcsDetailComplains)
			{
				complain.PropertyChanged += HandlePropertyChanged;
			}

			// Renders the initial table. The handler never reads the null sender and event
			// arguments.
			HandlePropertyChanged(null, null);
		}

		public void HandleSave(object parameter)
		{
			View.ClosePopup();
		}

		public void HandleClose(object parameter)
		{
			View.ClosePopup();
		}

		public void HandleCopy(object parameter)
		{
			View.CopyComplainsToClipboard();
		}

		/// <summary>
		/// Any property change on any complaint rebuilds the whole document rather than updating a
		/// single row.
		/// </summary>
		void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			RefreshTable();
		}

		private void RefreshTable()
		{
			var flowDocument = new FlowDocument();
			var table = new Table();
			table.Columns.Add(new TableColumn());
			table.Columns.Add(new TableColumn());
			table.Columns.Add(new TableColumn());
			table.Columns.Add(new TableColumn());
			table.Columns.Add(new TableColumn());
			table.Columns.Add(new TableColumn());
			table.Columns.Add(new TableColumn());

			var tableHeaderGroup = new TableRowGroup();
			var tableHeader = new TableRow();
			tableHeader.Cells.Add(CreateHeaderTableCell("Complaint Number"));
			tableHeader.Cells.Add(CreateHeaderTableCell("Problem"));
			tableHeader.Cells.Add(CreateHeaderTableCell("Location"));
			tableHeader.Cells.Add(CreateHeaderTableCell("Time"));
			tableHeaderGroup.Rows.Add(tableHeader);
			table.RowGroups.Add(tableHeaderGroup);

			// Each complaint gets its own row group holding one row, appended after the header
			// group in collection order. An empty collection yields a table with only the header.
			foreach (var complain in Model.PritavikTtxCmCcsDetailComplains)
			{
				var tableRowGroup = new TableRowGroup();
				var tableRow = new TableRow();
				tableRow.Cells.Add(CreateDataTableCell(complain.ComplainNumber.ToString()));
				// A null or empty value shows a bracketed placeholder, so the cell is never blank.
				tableRow.Cells.Add(CreateDataTableCell(!String.IsNullOrEmpty(complain.Problem) ? complain.Problem : "[Problem]"));
				tableRow.Cells.Add(CreateDataTableCell(!String.IsNullOrEmpty(complain.Location) ? complain.Location : "[Location]"));
				// A Time of 14:05 renders as "2:05 PM", using the current culture's AM/PM
				// designator.
				tableRow.Cells.Add(CreateDataTableCell(complain.Time.HasValue ? complain.Time.Value.ToString("h:mm tt") : "[Alert Time]"));
				tableRowGroup.Rows.Add(tableRow);
				table.RowGroups.Add(tableRowGroup);
			}

			flowDocument.Blocks.Add(table);
			View.DisplayComplains(flowDocument);
		}

		private TableCell CreateHeaderTableCell(string name)
		{
			return new TableCell(new Paragraph(new Run(name)))
			{
				BorderThickness = new Thickness(0.5),
				BorderBrush = new SolidColorBrush(Colors.Black),
				Background = new SolidColorBrush(Colors.LightGray),
				TextAlignment = TextAlignment.Center
			};
		}

		/// <summary>
		/// Data cells draw their value in red inside a span. They have the same half-unit black
		/// border as header cells but no background.
		/// </summary>
		private TableCell CreateDataTableCell(string value)
		{
			var span = new Span(new Run(value));
			span.Foreground = new SolidColorBrush(Colors.Red);

			return new TableCell(new Paragraph(span))
			{
				BorderThickness = new Thickness(0.5),
				BorderBrush = new SolidColorBrush(Colors.Black),
				TextAlignment = TextAlignment.Center
			};
		}

		public override void Dispose()
		{
			// Detaches from the same collection walked in the constructor, so the complaints'
			// event handlers no longer reference this helper.
			foreach (var complain in Model.PritavikTtxCmCcsDetailComplains)
			{
				complain.PropertyChanged -= HandlePropertyChanged;
			}

			base.Dispose();
		}

		public ICommand Save { get; set; }

		public ICommand Close { get; set; }

		public ICommand Copy { get; set; }

		public ICommand Add { get; set; }
	}
}

/*
 * Backs the complaint-detail popup for one PritavikTtxCcs. It renders the detail's complaints as a
 * FlowDocument table, hands that table to the view, and rebuilds it whenever a complaint present
 * at construction raises PropertyChanged. The constructor subscribes to each complaint and draws
 * the first table; Dispose removes the same subscriptions. Save and Close both just close the
 * popup, and Copy asks the view to copy the complaints to the clipboard.
 */
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class CcsDetailComplainHelper : BaseViewHelper<ICcsDetailComplain, PritavikTtxCcs>
	{
        #region Commands

        public ICommand Save
        {
            get;
            set;
        }

        public ICommand Close
        {
            get;
            set;
        }

        public ICommand Copy
        {
            get;
            set;
        }

        public ICommand Add
        {
            get;
            set;
        }

        #endregion

        #region Constructors

        public CcsDetailComplainHelper(ICcsDetailComplain view, PritavikTtxCcs model)
            : base(view, model)
		{
            Save = new ActionCommand(HandleSave);
            Close = new ActionCommand(HandleClose);
            Copy = new ActionCommand(HandleCopy);

            // Subscribing here means any edit to a listed complaint redraws the whole table.
            foreach (PritavikTtxCcsComplaint complaint in Model.PritavikTtxCcsComplaints)
            {
                complaint.PropertyChanged += HandlePropertyChanged;
            }

            // Builds the initial table; the handler ignores its arguments, so passing nulls just
            // triggers a refresh.
            HandlePropertyChanged(null, null);
		}

		#endregion

		#region Command Handlers

        /// <summary>
        /// Only closes the popup; this helper does no other work on save.
        /// </summary>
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

		#endregion

        #region Event Handlers

        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RefreshTable();
        }

        /// <summary>
        /// Builds a fresh document on every call rather than updating cells, so the table shows the
        /// complaint values as they are at that moment.
        /// </summary>
        private void RefreshTable()
        {
            FlowDocument document = new FlowDocument();
            Table table = new Table();

            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());

            // A single header row with four titled cells.
            TableRowGroup header = new TableRowGroup();
            TableRow column1 = new TableRow();
            column1.Cells.Add(CreateHeaderTableCell("Complaint Number"));
            column1.Cells.Add(CreateHeaderTableCell("Problem"));
            column1.Cells.Add(CreateHeaderTableCell("Location"));
            column1.Cells.Add(CreateHeaderTableCell("Time"));
            header.Rows.Add(column1);

            table.RowGroups.Add(header);

            foreach (PritavikTtxCcsComplaint complaint in Model.PritavikTtxCcsComplaints)
            {
                // Each complaint gets its own row group holding one row.
                TableRowGroup data = new TableRowGroup();
                TableRow row = new TableRow();
                row.Cells.Add(CreateDataTableCell(complaint.Number.ToString()));
                // An empty field shows a bracketed placeholder such as [Complaint], so values not
                // yet entered stand out.
                row.Cells.Add(CreateDataTableCell(!string.IsNullOrEmpty(complaint.Complaint) ? complaint.Complaint : "[Complaint]"));
                row.Cells.Add(CreateDataTableCell(!string.IsNullOrEmpty(complaint.Location) ? complaint.Location : "[Location]"));
                // Time is shown as hour and minute with AM/PM; under an English culture, 14:05
                // shows as 2:05 PM. A null time shows [Alert Time].
                row.Cells.Add(CreateDataTableCell(complaint.Time != null ? ((DateTime)complaint.Time).ToString("h:mm tt") : "[Alert Time]"));
                data.Rows.Add(row);

                table.RowGroups.Add(data);
            }

            document.Blocks.Add(table);
            View.DisplayComplains(document);
        }

        /// <summary>
        /// Header cells have a thin black border and a light gray background, with centred text.
        /// </summary>
        private TableCell CreateHeaderTableCell(string name)
        {
            TableCell cell = new TableCell(new Paragraph(new Run(name)))
            {
                BorderThickness = new Thickness(0.5),
                BorderBrush = new SolidColorBrush(Colors.Black),
                Background = new SolidColorBrush(Colors.LightGray),
                TextAlignment = TextAlignment.Center
            };

            return cell;
        }

        /// <summary>
        /// Data cells use red text inside the same thin black border, with centred text.
        /// </summary>
        private TableCell CreateDataTableCell(string value)
        {
            Span value2 = new Span(new Run(value));
            value2.Foreground = new SolidColorBrush(Colors.Red);
            TableCell cell = new TableCell(new Paragraph(value2))
            {
                BorderThickness = new Thickness(0.5),
                BorderBrush = new SolidColorBrush(Colors.Black),
                TextAlignment = TextAlignment.Center
            };

            return cell;
        }

        #endregion

        #region Cleanup

        /// <summary>
        /// Unsubscribes from each complaint before base cleanup, so the complaints no longer call
        /// back into this helper.
        /// </summary>
        public override void Dispose()
        {
            foreach (PritavikTtxCcsComplaint complaint in Model.PritavikTtxCcsComplaints)
            {
                complaint.PropertyChanged -= HandlePropertyChanged;
            }

            base.Dispose();
        }

        #endregion
    }
}

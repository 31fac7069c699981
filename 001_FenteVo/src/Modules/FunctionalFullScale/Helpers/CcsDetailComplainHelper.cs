/*
 * Backs the complaint-details popup for one PritavikFfsCcsDetail: it renders the detail's
 * complaint rows as a FlowDocument table and hands it to the view. The constructor subscribes to
 * PropertyChanged on each complaint present at that time, and any property change rebuilds the
 * whole table. Dispose removes handlers from the complaints in the list before the base cleanup
 * runs. Save and Close both just close the popup, and Copy asks the view to put the complaints on
 * the clipboard.
 */
using System;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows;
using System.Windows.Media;
using FenteVo.Source.UI;
using FenteVo.Source.Validators;
using FenteVo.Source.Models;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    public class CcsDetailComplainHelper : BaseViewHelper<ICcsDetailComplain, PritavikFfsCcsDetail>
    {
        public ICommand Save { get; set; }
        public ICommand Close { get; set; }
        public ICommand Copy { get; set; }
        public ICommand Add { get; set; }

        public CcsDetailComplainHelper(ICcsDetailComplain view, PritavikFfsCcsDetail model)
            : base(view, model)
        {
            this.Save = new ActionCommand(this.HandleSave);
            this.Close = new ActionCommand(this.HandleClose);
            this.Copy = new ActionCommand(this.HandleCopy);

            foreach (var complain in this.Model.PritavikFfsCcsDetailComplains)
            {
                // Only complaints present now are watched, so rows added to the list later would
                // not refresh the table.
                complain.PropertyChanged += HandlePropertyChanged;
            }

            // Trigger an empty change to set the data initially
            HandlePropertyChanged(null, null);
        }

        public void HandleSave(object parameter)
        {
            // Closing is all Save does here; this handler writes nothing itself.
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

        private void HandlePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Sender and arguments are ignored, which is why the constructor can call this with
            // nulls. Every change redraws all rows, not just the one that changed.
            this.RefreshTable();
        }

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

            // Header Row

            TableRowGroup rowGroup01 = new TableRowGroup();

            TableRow row01 = new TableRow();

            // One header row with four labels, in the same order as the data cells built below.
            row01.Cells.Add(CreateHeaderTableCell("Complaint Number"));
            row01.Cells.Add(CreateHeaderTableCell("Problem"));
            row01.Cells.Add(CreateHeaderTableCell("Location"));
            row01.Cells.Add(CreateHeaderTableCell("Time"));

            rowGroup01.Rows.Add(row01);

            table.RowGroups.Add(rowGroup01);

            foreach (var item in this.Model.PritavikFfsCcsDetailComplains)
            {
                // Each complaint gets its own row group holding one row.
                TableRowGroup rowGroup = new TableRowGroup();

                TableRow row = new TableRow();

                row.Cells.Add(CreateDataTableCell(item.ComplainNumber.ToString()));
                // Empty values show bracketed placeholders such as [Problem], so a blank field is
                // still visible in the table.
                row.Cells.Add(CreateDataTableCell(!String.IsNullOrEmpty(item.Problem) ? item.Problem : "[Problem]"));
                row.Cells.Add(CreateDataTableCell(!String.IsNullOrEmpty(item.Location) ? item.Location : "[Location]"));
                // Time prints as hour, minutes and AM/PM designator, for example 14:05 as 2:05 PM
                // under an English culture; a missing time shows [Alert Time].
                row.Cells.Add(CreateDataTableCell(item.Time.HasValue ? item.Time.Value.ToString("h:mm tt") : "[Alert Time]"));
                
                rowGroup.Rows.Add(row);

                table.RowGroups.Add(rowGroup);
            }

            document.Blocks.Add(table);

            // A new document is built on every refresh and passed to the view in full.
            View.DisplayComplains(document);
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
        /// Data text is red inside a span; unlike header cells, data cells get no background.
        /// </summary>
        private TableCell CreateDataTableCell(string value)
        {
            Span span = new Span(new Run(value));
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
            foreach (var complain in this.Model.PritavikFfsCcsDetailComplains)
            {
                // Removes this helper's handler from each complaint now in the list, so those
                // complaints stop calling back into it after the popup is done.
                complain.PropertyChanged -= HandlePropertyChanged;
            }

            base.Dispose();
        }
    }
}

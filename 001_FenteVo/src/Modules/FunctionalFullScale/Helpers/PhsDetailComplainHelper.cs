namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Media;

    using FenteVo.Modules.FunctionalFullScale.Views;
    using FenteVo.Source.Models;
    using FenteVo.Source.UI;

    /// <summary>
    /// PhsDetailComplainHelper Class
    /// </summary>
    public class PhsDetailComplainHelper : BaseViewHelper<IPhsDetailComplain, PritavikFfsPhsDetail>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PhsDetailComplainHelper"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="model">The model.</param>
        public PhsDetailComplainHelper(IPhsDetailComplain view, PritavikFfsPhsDetail model)
            : base(view, model)
        {
            this.Save = new ActionCommand(this.HandleSave);
            this.Close = new ActionCommand(this.HandleClose);
            this.Copy = new ActionCommand(this.HandleCopy);
            this.Add = new ActionCommand(this.HandleAddComplaint);
            // Cases present when the helper is built are subscribed here, so any edit to a
            // symptom, location or time redraws the table. Dispose removes the same handlers.
            foreach (var phsDetailComplain in this.Model.PritavikFfsPhsDetailComplains)
            {
                phsDetailComplain.PropertyChanged += this.HandlePropertyChanged;
            }

            this.Model.PritavikFfsPhsDetailComplains.ListChanged += this.PhsDetailComplainsChanged;

            // Draws the table once before any edit. The arguments are unused, so nulls are passed.
            this.HandlePropertyChanged(null, null);
        }

        /// <summary>
        /// Gets or sets the save.
        /// </summary>
        /// <value>
        /// The save.
        /// </value>
        public System.Windows.Input.ICommand Save { get; set; }

        /// <summary>
        /// Gets or sets the close.
        /// </summary>
        /// <value>
        /// The close.
        /// </value>
        public System.Windows.Input.ICommand Close { get; set; }

        /// <summary>
        /// Gets or sets the copy.
        /// </summary>
        /// <value>
        /// The copy.
        /// </value>
        public System.Windows.Input.ICommand Copy { get; set; }

        /// <summary>
        /// Gets or sets the add.
        /// </summary>
        /// <value>
        /// The add.
        /// </value>
        public System.Windows.Input.ICommand Add { get; set; }

        /// <summary>
        /// Handles the save.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void HandleSave(object parameter)
        {
            // No copy is made on save. The case objects edited here are the ones held by the
            // detail passed in.
            this.View.ClosePopup();
        }

        /// <summary>
        /// Handles the close.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void HandleClose(object parameter)
        {
            this.View.ClosePopup();
        }

        /// <summary>
        /// Copies the complain information to the clipboard.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void HandleCopy(object parameter)
        {
            this.View.CopyComplainsToClipboard();
        }

        /// <summary>
        /// Handles the add complaint.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public void HandleAddComplaint(object parameter)
        {
            // The new case is numbered one past the current count. With 3 cases it becomes case 4.
            this.Model.PritavikFfsPhsDetailComplains.Add(
                new PritavikFfsPhsDetailComplain() { CaseNumber = (short)(this.Model.PritavikFfsPhsDetailComplains.Count + 1) });
        }

        /// <summary>
        /// ComplainHistoryInfoChanged event handler
        /// </summary>
        /// <param name="sender">Represents sender.</param>
        /// <param name="e">Undetermined</param>
        private void PhsDetailComplainsChanged(object sender, ListChangedEventArgs e)
        {
            // Renumbers from 1 in list order, so case numbers stay contiguous after any insert or
            // removal.
            var i = 0;
            foreach (var phsDetailComplain in this.Model.PritavikFfsPhsDetailComplains)
            {
                phsDetailComplain.CaseNumber = (short)(i + 1);
                i++;
            }

            this.RefreshTable();
        }

        /// <summary>
        /// Handles the property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.RefreshTable();
        }

        /// <summary>
        /// Refreshes the table.
        /// </summary>
        private void RefreshTable()
        {
            // The whole document is rebuilt on every change instead of updating single cells.
            var flowDocument = new FlowDocument();
            var table = new Table();

            // Create 7 columns
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());

            // Create row group
            var tableRowGroupHeader = new TableRowGroup();

            // Create a new row
            var tableRow = new TableRow();
            // Header cells and each data row must keep the same order: number, symptom, location,
            // time.
            tableRow.Cells.Add(CreateHeaderTableCell("Case Number"));
            tableRow.Cells.Add(CreateHeaderTableCell("Symptom"));
            tableRow.Cells.Add(CreateHeaderTableCell("Location"));
            tableRow.Cells.Add(CreateHeaderTableCell("Time"));

            // Add a row to the row group
            tableRowGroupHeader.Rows.Add(tableRow);

            // Add a row group to the the table
            table.RowGroups.Add(tableRowGroupHeader);

            foreach (var complain in this.Model.PritavikFfsPhsDetailComplains)
            {
                // Create row group for Cases
                var tableRowGroupCases = new TableRowGroup();

                // Create a new row
                var tableRowCase = new TableRow();
                tableRowCase.Cells.Add(CreateDataTableCell(complain.CaseNumber.ToString()));
                // Empty fields show a bracketed placeholder, so missing values stand out in the
                // table and in copied text.
                tableRowCase.Cells.Add(CreateDataTableCell(!string.IsNullOrEmpty(complain.Symptom) ? complain.Symptom : "[Symptom]"));
                tableRowCase.Cells.Add(CreateDataTableCell(!string.IsNullOrEmpty(complain.Location) ? complain.Location : "[Location]"));
                // "h:mm tt" gives a 12-hour time, so 14:05 shows as "2:05 PM". The AM/PM
                // designator follows the current culture.
                tableRowCase.Cells.Add(CreateDataTableCell(complain.Time.HasValue ? complain.Time.Value.ToString("h:mm tt") : "[Alert Time]"));

                // Add a row to the row group
                tableRowGroupCases.Rows.Add(tableRowCase);

                // Add a row group to the the table
                table.RowGroups.Add(tableRowGroupCases);
            }

            flowDocument.Blocks.Add(table);
            this.View.DisplayComplains(flowDocument);
        }

        /// <summary>
        /// Creates the header table cell.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>Represents header cell.</returns>
        private TableCell CreateHeaderTableCell(string name)
        {
            var tableCell = new TableCell(new Paragraph(new Run(name))) { BorderThickness = new Thickness(0.5), BorderBrush = new SolidColorBrush(Colors.Black), Background = new SolidColorBrush(Colors.LightGray), TextAlignment = TextAlignment.Center };
            return tableCell;
        }

        /// <summary>
        /// Creates the data table cell.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>Represents Data cell.</returns>
        private TableCell CreateDataTableCell(string value)
        {
            // Data values are drawn in red to set them apart from the gray header row.
            var span = new Span(new Run(value));
            span.Foreground = new SolidColorBrush(Colors.Red);
            var tableCell = new TableCell(new Paragraph(span)) { BorderThickness = new Thickness(0.5), BorderBrush = new SolidColorBrush(Colors.Black), TextAlignment = TextAlignment.Center };
            return tableCell;
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public override void Dispose()
        {
            // Handlers are removed because the case objects belong to the detail and outlive this
            // popup. Left attached, they would keep this helper alive and redraw a closed view.
            this.Model.PritavikFfsPhsDetailComplains.ListChanged -= this.PhsDetailComplainsChanged;
            foreach (var phsDetailComplain in this.Model.PritavikFfsPhsDetailComplains)
            {
                phsDetailComplain.PropertyChanged -= this.HandlePropertyChanged;
            }

            base.Dispose();
        }
    }
}

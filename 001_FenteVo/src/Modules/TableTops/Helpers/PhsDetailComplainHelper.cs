using System;
using System.Windows;
using System.Windows.Input;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using System.ComponentModel;
using System.Windows.Documents;
using System.Windows.Media;
using System.Linq;

namespace FenteVo.Modules.TableTops.Helpers
{
    /// <summary>
    /// Handles the controller portion of MVC acceptable methods
    /// </summary>
    public class PhsDetailComplainHelper : BaseViewHelper<IPhsDetailComplain, PritavikTtxPhsDetail>
    {
        #region Constructor
        public PhsDetailComplainHelper(IPhsDetailComplain view, PritavikTtxPhsDetail model)
            : base(view, model)
        {
            // Life cycle events
            Save = new ActionCommand(HandleSave);
            Close = new ActionCommand(HandleClose);
            Copy = new ActionCommand(HandleCopy);
            Add = new ActionCommand(HandleAddComplaint);
            Model.PritavikTtxPhsDetailComplains.ListChanged += PhsDetailComplainsChanged;
            foreach (PritavikTtxPhsDetailComplain item in Model.PritavikTtxPhsDetailComplains)
            {
                // Each existing complaint redraws the table when any of its properties change.
                item.PropertyChanged += HandlePropertyChanged;
            }
            // Draws the initial table. The handler ignores both arguments, so passing nulls is
            // fine.
            HandlePropertyChanged(null, null);
        }
        #endregion

        /// <summary>
        /// Event handler called when the controller should save the data from the view model to the data store.
        /// </summary>
        /// <param name="parameter">Parameter passed by the view when firing this event</param>
        public void HandleSave(object parameter)
        {
            // Closing the popup will trigger the binding to be updated i.e. Save
            View.ClosePopup();
        }

        /// <summary>
        /// Event handler called when the controller should Close.
        /// </summary>
        /// <param name="parameter">Parameter passed by the view when firing this event</param>
        public void HandleClose(object parameter)
        {
            View.ClosePopup();
        }

        /// <summary>
        /// Event handler called when the controller should Copy.
        /// </summary>
        /// <param name="parameter">Parameter passed by the view when firing this event</param>
        public void HandleCopy(object parameter)
        {
            View.CopyComplainsToClipboard();
        }

        /// <summary>
        /// Event handler called when the controller should add a complaint
        /// </summary>
        /// <param name="parameter">Parameter passed by the view when firing this event</param>
        public void HandleAddComplaint(object parameter)
        {
            // The case number is the count before adding, so three complaints give case 4. The
            // short cast wraps to a negative number past 32767. Time starts at midnight today
            // until the user edits it.
            Model.PritavikTtxPhsDetailComplains.Add(new PritavikTtxPhsDetailComplain() { CaseNumber = (short)(Model.PritavikTtxPhsDetailComplains.Count + 1), TtxPhsDetail = Model, Time = DateTime.Today });
        }

        /// <summary>
        /// Event handler called when the binding notices the collection of complains has been changed
        /// </summary>
        /// <param name="sender">Object that send this event</param>
        /// <param name="e">Data about the event</param>
        private void PhsDetailComplainsChanged(object sender, ListChangedEventArgs e)
        {
            int count = 0;
            // Renumbers 1 to n in list order, but only for complaints that belong to this detail.
            // For example, deleting case 2 of 1, 2, 3 leaves 1, 2.
            foreach (PritavikTtxPhsDetailComplain item in Model.PritavikTtxPhsDetailComplains.Where(a=>a.TtxPhsDetail==Model))
            {
                // It may have been deleted from among the middle of the list so we need to reset the CaseNumber
                item.PropertyChanged -= HandlePropertyChanged;
                item.PropertyChanged += HandlePropertyChanged;
                item.CaseNumber = (short)(count + 1);
                count++;
            }
            RefreshTable();
        }

        /// <summary>
        /// Event handler called when any property of the complain has changed
        /// </summary>
        /// <param name="sender">Object that send this event</param>
        /// <param name="e">Data about the event</param>
        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any edit rebuilds the whole table, because the view is handed a complete new
            // document each time.
            RefreshTable();
        }

        /// <summary>
        /// A private helper method to display the new information
        /// </summary>
        private void RefreshTable()
        {
            // Construct the headings

            FlowDocument table = new FlowDocument();
            Table tableBlock = new Table();

            tableBlock.Columns.Add(new TableColumn());
            tableBlock.Columns.Add(new TableColumn());
            tableBlock.Columns.Add(new TableColumn());
            tableBlock.Columns.Add(new TableColumn());

            tableBlock.Columns.Add(new TableColumn());
            tableBlock.Columns.Add(new TableColumn());
            tableBlock.Columns.Add(new TableColumn());

            // Group for the Headers
            TableRowGroup tableRowGroupHeaders = new TableRowGroup();
            // Construct the header row
            TableRow tableRow = new TableRow();
            // The four titles match the four data cells written for each complaint.
            tableRow.Cells.Add(CreateHeaderTableCell("Case Number"));
            tableRow.Cells.Add(CreateHeaderTableCell("Symptom"));
            tableRow.Cells.Add(CreateHeaderTableCell("Location"));

            tableRow.Cells.Add(CreateHeaderTableCell("Time"));
            tableRowGroupHeaders.Rows.Add(tableRow);

            tableBlock.RowGroups.Add(tableRowGroupHeaders);

            // Construct the body rows

            

            foreach (PritavikTtxPhsDetailComplain item in Model.PritavikTtxPhsDetailComplains)
            {
                // Each complaint gets its own row group. Unlike the renumbering, this loop lists
                // every complaint in the collection whatever its detail.
                TableRowGroup tableRowGroupBody = new TableRowGroup();
                TableRow tableRow2 = new TableRow();

                tableRow2.Cells.Add(CreateDataTableCell(item.CaseNumber.ToString()));
                // Null or empty fields show a bracketed placeholder, so the row stays readable.
                tableRow2.Cells.Add(CreateDataTableCell((!string.IsNullOrEmpty(item.Symptom)) ? item.Symptom : "[Symptom]"));
                tableRow2.Cells.Add(CreateDataTableCell((!string.IsNullOrEmpty(item.Location)) ? item.Location : "[Location]"));
                // Only the time of day is shown, in 12-hour form with AM/PM. For example, 14:05
                // shows as "2:05 PM" under an English culture, and a null time shows "[Alert
                // Time]".
                tableRow2.Cells.Add(CreateDataTableCell((item.Time != null) ? ((DateTime)item.Time).ToString("h:mm tt") : "[Alert Time]"));
                tableRowGroupBody.Rows.Add(tableRow2);
                tableBlock.RowGroups.Add(tableRowGroupBody);
            }

            table.Blocks.Add(tableBlock);
            // The view receives a new document on every refresh and never an update to the old
            // one.
            View.DisplayComplains(table);
        }

        /// <summary>
        /// A helper method to create a formatted table headers
        /// </summary>
        /// <param name="name">Text for the header row</param>
        /// <returns>A table cell</returns>
        private TableCell CreateHeaderTableCell(string name)

        {
            return new TableCell(new Paragraph(new Run(name))
            {
                
            })
            {
                // Header cells get a thin black border, a light gray fill and centred text.
                BorderThickness = new Thickness(0.5),
                BorderBrush = new SolidColorBrush(Colors.Black),
                Background = new SolidColorBrush(Colors.LightGray),
                TextAlignment = TextAlignment.Center
            };
        }

        /// <summary>
        /// A helper method to create a formatted table data cells
        /// </summary>
        /// <param name="value">Text for the data cell</param>
        /// <returns>A table cell</returns>
        private TableCell CreateDataTableCell(string value)

        {
            Span cellText=new Span(new Run(value));
            // Data text is drawn in red, while header text keeps the default colour.
            cellText.Foreground=new SolidColorBrush(Colors.Red);
            return new TableCell(new Paragraph(cellText)
            {
                
            })
            {
                BorderThickness = new Thickness(0.5),
                BorderBrush = new SolidColorBrush(Colors.Black),
                TextAlignment = TextAlignment.Center
            };
        }

        public override void Dispose()
        {
            // Detaching these handlers stops the model's collection and items from keeping this
            // helper alive and redrawing a closed view.
            Model.PritavikTtxPhsDetailComplains.ListChanged -= PhsDetailComplainsChanged;

            foreach (PritavikTtxPhsDetailComplain item in Model.PritavikTtxPhsDetailComplains)
            {
                item.PropertyChanged -= HandlePropertyChanged;
            }

            base.Dispose();
        }

        #region Public Properties
        /// <summary>
        /// Gets or sets the save button click event handler
        /// </summary>
        public ICommand Save { get; set; }

        /// <summary>
        /// Gets or sets the close button click event handler
        /// </summary>
        public ICommand Close { get; set; }

        /// <summary>
        /// Gets or sets the copy button click event handler
        /// </summary>
        public ICommand Copy { get; set; }

        /// <summary>
        /// Gets or sets the add event button click handler
        /// </summary>
        public ICommand Add { get; set; }
        #endregion
    }
}

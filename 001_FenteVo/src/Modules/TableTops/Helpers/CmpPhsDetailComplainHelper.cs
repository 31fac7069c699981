/*
 * Shows the case rows of one detail as a table in the popup and keeps that table current. The
 * constructor subscribes to the row list's ListChanged event and to every row's PropertyChanged
 * event. Both paths end in RefreshTable, which builds a new FlowDocument from the rows and hands
 * it to the view. List changes also renumber CaseNumber 1..n in list order. Dispose removes these
 * subscriptions, since the detail's list and rows would otherwise keep references to this helper.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class CmpPhsDetailComplainHelper : BaseViewHelper<ICmpPhsDetailComplain, PritavikTtxCmPhsDetail>
    {
        public CmpPhsDetailComplainHelper(ICmpPhsDetailComplain view, PritavikTtxCmPhsDetail model) : base(view, model)
        {
            Save = new ActionCommand(HandleSave);
            Close = new ActionCommand(HandleClose);
            Copy = new ActionCommand(HandleCopy);
 
            // Registering event handlers
            Model.PritavikTtxCmPhsDetailComplains.ListChanged += PhsDetailComplainsChanged;
            // Rows present when the popup opens are hooked here; rows added later are hooked in
            // PhsDetailComplainsChanged.
            foreach (var removalNotification in Model.PritavikTtxCmPhsDetailComplains)
            {
                removalNotification.PropertyChanged += HandlePropertyChanged;
            }

            // Refreshing view
            HandlePropertyChanged(null, null);
        }

        
        public ICommand Save { get; set; }

        public ICommand Close { get; set; }

        public ICommand Copy { get; set; }

        public ICommand Add { get; set; }

        // Handler for the OK button of the Modal Dialog
        public void HandleSave(object parameter)
        {
            // Save and Close both only close the popup. This helper keeps no copy of the rows, so
            // nothing is committed or rolled back here.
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
        /// Click Handler for Contamination Details Grid Row Adder Button
        /// </summary>
        /// <param name="parameter"></param>
        public void HandleAddComplaint(object parameter)
        {
            // Numbers the new row Count + 1, so 3 existing rows give case 4. The ListChanged
            // handler then renumbers every row in any case.
            Model.PritavikTtxCmPhsDetailComplains.Add(new PritavikTtxCmPhsDetailComplain() { CaseNumber = (short)(Model.PritavikTtxCmPhsDetailComplains.Count + 1) });
        }

        /// <summary>
        /// Handler for rows added or updated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PhsDetailComplainsChanged(object sender, ListChangedEventArgs e)
        {
            // Runs for any add, remove or reset of the list. Removing the handler and then adding
            // it leaves exactly one subscription per row: new rows get hooked and existing ones
            // are not doubled. Renumbering closes gaps, so deleting case 2 of 4 leaves cases 1, 2
            // and 3.
            var count = 0;
            foreach (var phsDetailComplain in Model.PritavikTtxCmPhsDetailComplains)
            {
                phsDetailComplain.PropertyChanged -= HandlePropertyChanged;
                phsDetailComplain.PropertyChanged += HandlePropertyChanged;
                phsDetailComplain.CaseNumber = (short)(count + 1);
                count++;
            }
            RefreshTable();
        }

        /// <summary>
        /// Handler for updates to each Phs Detail Complains
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RefreshTable();
        }

        /// <summary>
        /// This gets called when updates are encountered.  It rebuilds the rich text block table and refreshes it.
        /// </summary>
        private void RefreshTable()
        {
            // A new document is built on each change rather than edited, so the view always
            // receives the full current list.
            var document = new FlowDocument();
            var table = new Table();

            // set the number of columns
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());

            //Build header row for complains Texts table
            var headerGroup = new TableRowGroup();
            var headerRow = new TableRow();
            headerRow.Cells.Add(CreateHeaderTableCell("Case Number"));
            headerRow.Cells.Add(CreateHeaderTableCell("Symptom"));
            headerRow.Cells.Add(CreateHeaderTableCell("Location"));
            headerRow.Cells.Add(CreateHeaderTableCell("Time"));
            headerGroup.Rows.Add(headerRow);
            table.RowGroups.Add(headerGroup);
            // add rows to the table
            foreach (var contaminationDetailComplain in Model.PritavikTtxCmPhsDetailComplains)
            {
                // Each case gets its own row group of four cells. An empty symptom or location, or
                // a missing time, shows a bracketed placeholder.
                var tempRowGroup = new TableRowGroup();
                var tempRow = new TableRow();
                tempRow.Cells.Add(CreateDataTableCell(contaminationDetailComplain.CaseNumber.ToString()));
                tempRow.Cells.Add(CreateDataTableCell(!string.IsNullOrEmpty(contaminationDetailComplain.Symptom) ? contaminationDetailComplain.Symptom : "[Symptom]"));
                tempRow.Cells.Add(CreateDataTableCell(!string.IsNullOrEmpty(contaminationDetailComplain.Location) ? contaminationDetailComplain.Location : "[Location]"));
                // Only hour and minute are shown, so 14:05 becomes "2:05 PM" under an English
                // culture and the date part is dropped.
                tempRow.Cells.Add(CreateDataTableCell(contaminationDetailComplain.Time.HasValue
                    ? (contaminationDetailComplain.Time.Value.ToString("h:mm tt"))
                    : "[Alert Time]"));
                tempRowGroup.Rows.Add(tempRow);

                table.RowGroups.Add(tempRowGroup);
            }

            document.Blocks.Add(table);

            View.DisplayComplains(document);
        }

        private TableCell CreateHeaderTableCell(string name)
        {
            var cell = new TableCell(new Paragraph(new Run(name)))
            {
                BorderThickness = new Thickness(0.5),
                BorderBrush = new SolidColorBrush(Colors.Black),
                Background = new SolidColorBrush(Colors.LightGray),
                TextAlignment = TextAlignment.Center
            };
            return cell;
        }

        private TableCell CreateDataTableCell(string value)
        {
            // Data text is drawn in red with no fill, while header cells get a light gray fill.
            var run = new Span(new Run(value));

            run.Foreground = new SolidColorBrush(Colors.Red);

            var cell = new TableCell(new Paragraph(run))
            {
                BorderThickness = new Thickness(0.5),
                BorderBrush = new SolidColorBrush(Colors.Black),
                TextAlignment = TextAlignment.Center
            };
            return cell;
        }

        public override void Dispose()
        {
            // Unhooks the list and each row currently in it, matching the constructor and the
            // re-subscription in PhsDetailComplainsChanged.
            Model.PritavikTtxCmPhsDetailComplains.ListChanged -= PhsDetailComplainsChanged;
            foreach (var removalNotification in Model.PritavikTtxCmPhsDetailComplains)
            {
                removalNotification.PropertyChanged -= HandlePropertyChanged;
            }
            base.Dispose();
        }
    }
}

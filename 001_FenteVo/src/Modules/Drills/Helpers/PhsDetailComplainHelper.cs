/*
 * Displays the complaints of one PHS drill alert as a table in a popup and rebuilds the table
 * whenever the list or any complaint changes. The constructor wires the popup commands, subscribes
 * to the list's ListChanged and to the PropertyChanged event of each complaint already present,
 * and then draws the table once. Each list change renumbers the alert's complaints and re-attaches
 * the item handler, so complaints added later are tracked too. Dispose detaches both kinds of
 * handler.
 */
using System;
using System.ComponentModel;
using System.Linq;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using System.Windows.Input;
using System.Windows.Documents;
using FenteVo.Source.Utilities;
using System.Windows.Media;
using System.Windows;
using FenteVo.Modules.Drills.Services;

namespace FenteVo.Modules.Drills.Helpers
{
    public class PhsDetailComplainHelper : BaseViewHelper<IPhsDetailComplain, PritavikPhsDrillAlert>
    {
        public PhsDetailComplainHelper(IPhsDetailComplain view, PritavikPhsDrillAlert model)
            : base(view, model)
        {
            Save = new ActionCommand(HandleSave);
            Close = new ActionCommand(HandleClose);
            Copy = new ActionCommand(HandleCopy);
            Add = new ActionCommand(HandleAddComplaint);
            Model.PritavikPhsDrillComplains.ListChanged += new ListChangedEventHandler(PhsDetailComplainsChanged);

            // Complaints present when the popup opens get this handler here; later ones get it when the list changes.
            foreach (PritavikPhsDrillComplain item in Model.PritavikPhsDrillComplains)
            {
                item.PropertyChanged += new PropertyChangedEventHandler(HandlePropertyChanged);
            }



            // Draws the table once when the popup opens; the handler ignores its arguments, so
            // passing nulls works.
            HandlePropertyChanged(null, null);


        }


        /// <summary>
        /// Save only closes the popup, the same as Close.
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

        /// <summary>
        /// The new complaint points back to this alert and starts with a CaseNumber one past the
        /// current count; for example, 2 existing complaints give 3.
        /// </summary>
        public void HandleAddComplaint(object parameter)
        {
            Model.PritavikPhsDrillComplains.Add(new PritavikPhsDrillComplain
                                              {
                                                  CaseNumber = (short) (Model.PritavikPhsDrillComplains.Count + 1),
                                                  PhsDrillAlert = Model

                                              });
        }
        
        /// <summary>
        /// Numbers the complaints that belong to this alert 1, 2, 3 and so on in list order, so
        /// removing one closes the gap.
        /// </summary>
        private void PhsDetailComplainsChanged(object sender, ListChangedEventArgs e)
        {
            int caseNumber = 0;
            foreach (PritavikPhsDrillComplain item in Model.PritavikPhsDrillComplains.Where(a=> a.PhsDrillAlert==Model))
            {
                // Removing the handler before adding it leaves each complaint with a single
                // subscription, however many times the list changes.
                item.PropertyChanged -= new PropertyChangedEventHandler(HandlePropertyChanged);
                item.PropertyChanged += new PropertyChangedEventHandler(HandlePropertyChanged);
                item.CaseNumber = (short)(caseNumber + 1);
                caseNumber++;
            }
            RefreshTable();
        }


        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
           
            RefreshTable();
        }

        /// <summary>
        /// Builds a whole new FlowDocument on every call and hands it to the view, so nothing from
        /// the earlier table is kept.
        /// </summary>
        private void RefreshTable()
        {
            FlowDocument complains = new FlowDocument();

            Table table = new Table();
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());

            TableRowGroup headings = new TableRowGroup();
            TableRow headingRow = new TableRow();
            headingRow.Cells.Add(CreateHeaderTableCell("Case Number"));
            headingRow.Cells.Add(CreateHeaderTableCell("Symptom"));
            headingRow.Cells.Add(CreateHeaderTableCell("Location"));
            headingRow.Cells.Add(CreateHeaderTableCell("Time"));

            headings.Rows.Add(headingRow);

            table.RowGroups.Add(headings);


            // Lists every complaint in the collection, each in its own row group. Bracketed
            // placeholders stand in for an empty symptom or location and for a missing time.
            foreach (PritavikPhsDrillComplain item in Model.PritavikPhsDrillComplains)
            {
             
                TableRowGroup complainData = new TableRowGroup();
                TableRow complainRow = new TableRow();
                complainRow.Cells.Add(CreateDataTableCell(item.CaseNumber.ToString()));
                complainRow.Cells.Add(CreateDataTableCell(!string.IsNullOrEmpty(item.Symptom) ? item.Symptom : "[Symptom]"));
                complainRow.Cells.Add(CreateDataTableCell(!string.IsNullOrEmpty(item.Location) ? item.Location : "[Location]"));
                // The time shows as hour, minutes and AM/PM designator; for example, 14:05 gives
                // "2:05 PM".
                complainRow.Cells.Add(CreateDataTableCell(item.Time.HasValue ? item.Time.Value.ToString("h:mm tt") : "[Alert Time]"));
                complainData.Rows.Add(complainRow);
                table.RowGroups.Add(complainData);
            }

            complains.Blocks.Add(table);
          
            View.DisplayComplains(complains);
        }


        TableCell CreateHeaderTableCell(string name)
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
        /// Data cells have red text and no background, unlike header cells.
        /// </summary>
        TableCell CreateDataTableCell(string value)
        {
            Span s = new Span(new Run(value));
            s.Foreground = new SolidColorBrush(Colors.Red);
            return new TableCell(new Paragraph(s))
            {
                BorderThickness = new Thickness(0.5),
                BorderBrush = new SolidColorBrush(Colors.Black),
                TextAlignment = TextAlignment.Center

            };
        }

        public ICommand Save { get; set; }

        public ICommand Close { get; set; }

        public ICommand Copy { get; set; }

        public ICommand Add { get; set; }

        /// <summary>
        /// Detaches the list handler and the handler on each complaint still in the list.
        /// </summary>
        public override void Dispose()
        {
            Model.PritavikPhsDrillComplains.ListChanged -= new ListChangedEventHandler(PhsDetailComplainsChanged);
            foreach (PritavikPhsDrillComplain item in Model.PritavikPhsDrillComplains)
            {
                item.PropertyChanged -= new PropertyChangedEventHandler(HandlePropertyChanged);
            }
            
            base.Dispose();
        }
    }
}

/*
 * Shows a drill's complaints as a table inside a popup and wires the popup's three commands. The
 * constructor subscribes to PropertyChanged on every complaint, then builds the first table at
 * once. After that, any property change on any complaint rebuilds the whole FlowDocument from the
 * model and hands it to the view. Dispose removes those subscriptions before the base class
 * disposes.
 */
using System;
using FenteVo.Source.UI;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WpfControls = System.Windows.Controls;
using Input = System.Windows.Input;
using System.ComponentModel;
using FenteVo.Source.Constants;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Models;
using FenteVo.Source.Events;
using FenteVo.Source.Utilities;
using System.Windows.Input;
using FenteVo.Modules.Drills.Validators;
using FenteVo.Modules.Drills.Views;

namespace FenteVo.Modules.Drills.Helpers
{
    // Inside the namespace, so that it is found before the namespace FenteVo.Modules.Drills.Documents.
    using Documents = System.Windows.Documents;

    public class CcsDrillComplainHelper : BaseViewHelper<ICcsDrillComplain, FenteVo.Source.Models.PritavikCcsDrill>
    {
        #region Properties
        public ICommand Save { get; set; }
        public ICommand Close { get; set; }
        public ICommand Copy { get; set; }
        #endregion Properties


        public CcsDrillComplainHelper(ICcsDrillComplain view, FenteVo.Source.Models.PritavikCcsDrill model) : base(view, model)
        {
            Save = new ActionCommand(HandleSave);
            Close = new ActionCommand(HandleClose);
            Copy = new ActionCommand(HandleCopy);

            // Only complaints already in the collection at this point are subscribed, and a change
            // on any one of them triggers a full rebuild.
            foreach (FenteVo.Source.Models.PritavikCcsDrillComplain complain in Model.PritavikCcsDrillComplains)
            {
                complain.PropertyChanged += new PropertyChangedEventHandler(HandlePropertyChanged);
            }

            // Builds the initial table; the handler reads neither argument, so passing nulls here
            // is fine.
            HandlePropertyChanged(null, null);
        }

        public void HandleSave(object parameter)
        {
            this.View.ClosePopup();
        }

        public void HandleClose(object parameter)
        {
            this.View.ClosePopup();
        }

        public void HandleCopy(object parameter)
        {
            this.View.CopyComplainsToClipboard();
        }

        /// <summary>
        /// Rebuilds the whole document on every call, whichever property changed, so the display
        /// follows the current list order and values.
        /// </summary>
        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            Documents.FlowDocument flow = new Documents.FlowDocument();

            // Seven columns are declared; the header row and each complaint row fill the first
            // four.
            Documents.Table table = new Documents.Table();
            table.Columns.Add(new Documents.TableColumn());
            table.Columns.Add(new Documents.TableColumn());
            table.Columns.Add(new Documents.TableColumn());
            table.Columns.Add(new Documents.TableColumn());
            table.Columns.Add(new Documents.TableColumn());
            table.Columns.Add(new Documents.TableColumn());
            table.Columns.Add(new Documents.TableColumn());
          
            Documents.TableRowGroup tableRowGroup = new Documents.TableRowGroup();
            Documents.TableRow tableRow = new Documents.TableRow();
            tableRow.Cells.Add(CreateHeaderTableCell("Complaint Number"));
            tableRow.Cells.Add(CreateHeaderTableCell("Problem"));
            tableRow.Cells.Add(CreateHeaderTableCell("Location"));
            tableRow.Cells.Add(CreateHeaderTableCell("Time"));

            tableRowGroup.Rows.Add(tableRow);
            table.RowGroups.Add(tableRowGroup);

            // Each complaint gets its own row group holding one row, added after the header group
            // in collection order.
            foreach (PritavikCcsDrillComplain complain in Model.PritavikCcsDrillComplains)
            {
                Documents.TableRowGroup complainTableRowGroup = new Documents.TableRowGroup();
                Documents.TableRow complainTableRow = new Documents.TableRow();

                complainTableRow.Cells.Add(CreateDataTableCell(complain.ComplainNumber.ToString()));
                // A null or empty value shows a bracketed placeholder, so an unfilled field still
                // shows a visible entry in the cell.
                complainTableRow.Cells.Add(CreateDataTableCell(!String.IsNullOrEmpty(complain.Problem) ? complain.Problem : "[Problem]"));
                complainTableRow.Cells.Add(CreateDataTableCell(!String.IsNullOrEmpty(complain.Location) ? complain.Location : "[Location]"));
                // With an English culture, a time of 14:05 prints as 2:05 PM; the format keeps
                // only the hour and minute in 12-hour form.
                complainTableRow.Cells.Add(CreateDataTableCell(complain.Time.HasValue ? complain.Time.Value.ToString("h:mm tt") : "[Alert Time]"));

                complainTableRowGroup.Rows.Add(complainTableRow);
                table.RowGroups.Add(complainTableRowGroup);
            }

            flow.Blocks.Add(table);
            this.View.DisplayComplains(flow);
        }
        private Documents.TableCell CreateHeaderTableCell(string name)
        {
            // Header cells get a thin black border, a light gray background and centered text; the
            // styling is set on the Paragraph, not on the TableCell.
            return new Documents.TableCell(new Documents.Paragraph(new Documents.Run(name))
            {
                BorderThickness = new System.Windows.Thickness(0.5),
                BorderBrush = new System.Windows.Media.SolidColorBrush(Colors.Black),
                Background = new System.Windows.Media.SolidColorBrush(Colors.LightGray),
                TextAlignment = TextAlignment.Center
            });
        }
        private Documents.TableCell CreateDataTableCell(string value)
        {
            // Data text is colored red through the Span; the border matches the header cells, but
            // there is no background.
            Documents.Span span = new Documents.Span(new Documents.Run(value));
            span.Foreground = new System.Windows.Media.SolidColorBrush(Colors.Red);

            return new Documents.TableCell(new Documents.Paragraph(span)
            {
                BorderThickness = new System.Windows.Thickness(0.5),
                BorderBrush = new System.Windows.Media.SolidColorBrush(Colors.Black),
                TextAlignment = TextAlignment.Center
            });
        }
 
        public override void Dispose()
        {
            foreach (FenteVo.Source.Models.PritavikCcsDrillComplain complain in Model.PritavikCcsDrillComplains)
            {
                // A new delegate with the same target and method compares equal, so this removes
                // the handler that the constructor added.
                complain.PropertyChanged -= new PropertyChangedEventHandler(HandlePropertyChanged);
            }
            base.Dispose();
        }
    }
}

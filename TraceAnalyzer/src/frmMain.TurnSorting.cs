using System;
using System.Windows.Forms;

namespace TraceAnalyzer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Sorts dgvTurnDetails by the clicked column, toggling the direction,
        /// and reselects the previously selected turn afterwards.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTurnDetails_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // when column is clicked for sorting
            DataGridViewColumn newColumn = dgvTurnDetails.Columns[e.ColumnIndex];
            DataGridViewColumn lastColumn = dgvTurnDetails.SortedColumn;
            System.ComponentModel.ListSortDirection direction;

            // Stays 0 unless exactly one row is selected, and the search below then reselects a
            // row whose first cell holds 0, if one exists.
            int turnID = 0;
            if (((DataGridView)sender).SelectedRows.Count == 1)
            {
                DataGridViewRow selectedRow = ((DataGridView)sender).SelectedRows[0];
                if (dgvTurnDetails.SelectedCells.Count > 0)
                {
                    // The first cell must hold a boxed int, because the unboxing cast throws for
                    // null or any other type.
                    turnID = (int)selectedRow.Cells[0].Value;
                }
            }

            if (lastColumn != null)
            {
                // Only a second click on the same ascending column flips to descending; any other
                // click sorts ascending.
                if (lastColumn == newColumn && dgvTurnDetails.SortOrder == SortOrder.Ascending)
                {
                    direction = System.ComponentModel.ListSortDirection.Descending;
                }
                else
                {
                    direction = System.ComponentModel.ListSortDirection.Ascending;
                    // The previous column's arrow is cleared here, and the new column's arrow is
                    // set after sorting.
                    lastColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
            else
            {
                direction = System.ComponentModel.ListSortDirection.Ascending;
            }

            // Sort the selected column
            dgvTurnDetails.Sort(newColumn, direction);
            newColumn.HeaderCell.SortGlyphDirection = direction == System.ComponentModel.ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;

            // Find and select previously selected row
            foreach (DataGridViewRow row in dgvTurnDetails.Rows)
            {
                if ((int)row.Cells[0].Value == turnID)
                {
                    row.Selected = true;
                    dgvTurnDetails.FirstDisplayedScrollingRowIndex = row.Index;
                    break;
                }
            }
        }


        /// <summary>
        /// Sets all dgvTurnDetails columns to programmatic sorting once data binding is complete.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTurnDetails_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn column in dgvTurnDetails.Columns)
            {
                // Programmatic mode stops headers from sorting by themselves, so the click handler
                // does the sorting and sets the arrows.
                column.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

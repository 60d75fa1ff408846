/*
 * A DataGridView that filters rows through the DefaultView of a bound DataTable or through a bound
 * DataView. It deletes the selected rows itself, raising OnMirenoGridDeleteRow before and
 * UserDeletedRow after each row.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ElteLor.Windows.Forms
{
    public class MirenoDataGridView : DataGridView
    {
        public delegate void DeleteRowHandler(DataGridViewRowEventArgs e);

        public event DeleteRowHandler OnMirenoGridDeleteRow;

        public MirenoDataGridView() { }

        /// <summary>
        /// Adding itself to the container lets the container dispose the grid along with its other
        /// components.
        /// </summary>
        public MirenoDataGridView(IContainer container) { container.Add(this); }

        private DataView View
        {
            get
            {
                if (DataSource is DataTable) return ((DataTable)DataSource).DefaultView;
                // Any other kind of DataSource gives null, so Filter and UnFilter then do nothing.
                return DataSource as DataView;
            }
        }

        // shows only the rows of the bound table that match rowFilter (DataView.RowFilter syntax)
        public void Filter(string rowFilter)
        {
            if (View != null) View.RowFilter = rowFilter;
        }

        public void UnFilter()
        {
            if (View != null) View.RowFilter = "";
        }

        // deletes the selected rows (or the rows of the selected cells), telling OnMirenoGridDeleteRow of each first
        public void DeleteSelected()
        {
            // The rows are copied to a list first, because deleting a row changes SelectedRows
            // while it would still be walked.
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow r in SelectedRows) rows.Add(r);
            // When no whole row is selected, every row that owns a selected cell is taken, each
            // only once.
            if (rows.Count == 0)
                foreach (DataGridViewCell c in SelectedCells)
                    if (!rows.Contains(c.OwningRow)) rows.Add(c.OwningRow);
            foreach (DataGridViewRow r in rows)
            {
                // The new-row placeholder at the bottom is never deleted or reported.
                if (r.IsNewRow) continue;
                DataGridViewRowEventArgs e = new DataGridViewRowEventArgs(r);
                if (OnMirenoGridDeleteRow != null) OnMirenoGridDeleteRow(e);
                // A bound row is deleted through its DataRowView, which marks the DataRow deleted
                // (or drops it when it was newly added), so it leaves the view; an unbound row is
                // removed from the grid directly.
                if (r.DataBoundItem is DataRowView) ((DataRowView)r.DataBoundItem).Delete();
                else Rows.Remove(r);
                OnUserDeletedRow(e);
            }
        }
    }
}

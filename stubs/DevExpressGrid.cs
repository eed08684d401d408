// Stand-in for the DevExpress grid (DevExpress.XtraGrid), a commercial component that no
// registry serves. A small working replacement on a Windows Forms DataGridView: it shows the
// bound DataView's rows in the view's visible columns and raises the button editor's ButtonClick.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Table = new DataGridView();

        public GridControl()
        {
            Table.Dock = DockStyle.Fill;
            Table.AutoGenerateColumns = false;
            Table.AllowUserToAddRows = false;
            Table.RowHeadersVisible = false;
            Table.CellContentClick += Table_CellContentClick;
            Table.MouseDown += (s, e) => ((GridView)MainView).OnMouseDown(e);
            Controls.Add(Table);
        }

        /// <summary>
        /// A plain control that is never added or shown, unlike the DevExpress grid, whose embedded
        /// navigator is a record navigation bar.
        /// </summary>
        public Control EmbeddedNavigator { get; } = new Control();

        public BaseView MainView { get; set; }

        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        /// <summary>Binds the rows and lays out the main view's visible columns in VisibleIndex order.</summary>
        public object DataSource
        {
            get { return Table.DataSource; }
            set
            {
                Table.Columns.Clear();
                IEnumerable<GridColumn> shown = ((GridView)MainView).Columns
                    .Where(c => c.VisibleIndex >= 0 && (c.Options & ColumnOptions.Invisible) == 0)
                    .OrderBy(c => c.VisibleIndex);
                foreach (GridColumn c in shown)
                {
                    DataGridViewColumn col = c.ColumnEdit is RepositoryItemButtonEdit
                        ? (DataGridViewColumn)new DataGridViewButtonColumn() : new DataGridViewTextBoxColumn();
                    col.Name = c.Name;
                    col.DataPropertyName = c.FieldName;
                    col.HeaderText = c.Caption;
                    col.Width = c.Width;
                    col.ReadOnly = (c.Options & ColumnOptions.ReadOnly) != 0;
                    col.Tag = c;
                    Table.Columns.Add(col);
                }
                Table.DataSource = value;
            }
        }

        private void Table_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            RepositoryItemButtonEdit edit = ((GridColumn)Table.Columns[e.ColumnIndex].Tag).ColumnEdit as RepositoryItemButtonEdit;
            if (edit != null)
            {
                Table.CurrentCell = Table[e.ColumnIndex, e.RowIndex];
                edit.OnButtonClick(new ButtonPressedEventArgs());
            }
        }

        /// <summary>
        /// Empty here, whereas the DevExpress grid holds back updates between BeginInit and
        /// EndInit.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowHeightEventArgs : System.EventArgs
    {
    }

    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);

    public class GridView : BaseView
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();

        public GridControl GridControl { get; set; }

        /// <summary>
        /// Never raised in this stub, whereas a DevExpress grid view raises CalcRowHeight so that
        /// handlers can set each row's height.
        /// </summary>
        public event RowHeightEventHandler CalcRowHeight;

        public event MouseEventHandler MouseDown;

        internal void OnMouseDown(MouseEventArgs e)
        {
            MouseDown?.Invoke(this, e);
        }

        public int RowCount
        {
            get { return GridControl.Table.Rows.Count; }
        }

        /// <summary>The row shown at the handle, or null when there is none.</summary>
        public DataRow GetDataRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= RowCount)
            {
                return null;
            }
            DataRowView rv = GridControl.Table.Rows[rowHandle].DataBoundItem as DataRowView;
            return rv == null ? null : rv.Row;
        }

        public int FocusedRowHandle
        {
            get { return GridControl.Table.CurrentCell == null ? -1 : GridControl.Table.CurrentCell.RowIndex; }
        }

        public int RowHeight
        {
            get { return GridControl.Table.RowTemplate.Height; }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    [System.Flags]
    public enum ColumnOptions
    {
        CanFiltered = 1,
        CanGrouped = 2,
        CanMoved = 4,
        CanSorted = 8,
        ReadOnly = 16,
        Invisible = 32
    }

    public class GridColumn : Component
    {
        public string Caption { get; set; }

        public string FieldName { get; set; }

        public string Name { get; set; }

        public ColumnOptions Options { get; set; }

        public int VisibleIndex { get; set; } = -1;

        public int Width { get; set; } = 75;

        public RepositoryItem ColumnEdit { get; set; }
    }
}

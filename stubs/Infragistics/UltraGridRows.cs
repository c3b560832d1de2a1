// Stand-in for Infragistics NetAdvantage UltraWinGrid: the grid's rows and cells,
// written for this project; only the members SG2008 uses.
using System;
using System.Collections.Generic;
using System.Data;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The rows of the grid, in the order they are shown (sorted when the user sorts by a column).
    /// </summary>
    public class RowsCollection
    {
        private readonly List<UltraGridRow> list;

        internal RowsCollection(List<UltraGridRow> list)
        {
            this.list = list;
        }

        /// <summary>
        /// Gets the number of rows.
        /// </summary>
        public int Count
        {
            get
            {
                return this.list.Count;
            }
        }

        /// <summary>
        /// Gets the row shown at the index.
        /// </summary>
        /// <param name="index">The row index.</param>
        public UltraGridRow this[int index]
        {
            get
            {
                return this.list[index];
            }
        }
    }

    /// <summary>
    /// A row of the grid, showing one row of the bound DataTable.
    /// </summary>
    public class UltraGridRow
    {
        private readonly UltraGrid grid;
        private readonly DataRow dataRow;
        private readonly CellsCollection cells;

        internal UltraGridRow(UltraGrid grid, DataRow dataRow)
        {
            this.grid = grid;
            this.dataRow = dataRow;
            this.cells = new CellsCollection(this, grid.DisplayLayout.Bands[0].Columns);
        }

        /// <summary>
        /// Gets the cells, by column key or by column index.
        /// </summary>
        public CellsCollection Cells
        {
            get
            {
                return this.cells;
            }
        }

        /// <summary>
        /// Gets or sets whether the row holds the active cell.
        /// </summary>
        public bool Activated
        {
            get
            {
                return this.grid.ActiveCell != null && this.grid.ActiveCell.Row == this;
            }

            set
            {
                if (value && !this.Activated)
                {
                    this.grid.ActivateFirstCell(this);
                }
                else if (!value && this.Activated)
                {
                    this.grid.ActiveCell = null;
                }
            }
        }

        internal UltraGrid Grid
        {
            get
            {
                return this.grid;
            }
        }

        internal DataRow DataRow
        {
            get
            {
                return this.dataRow;
            }
        }

        /// <summary>
        /// The row's place in the DataTable when it was bound, which keeps sorting stable.
        /// </summary>
        internal int SourceIndex { get; set; }
    }

    /// <summary>
    /// The cells of a row; Cells[i] belongs to the band's Columns[i].
    /// </summary>
    public class CellsCollection
    {
        private readonly UltraGridRow row;
        private readonly ColumnsCollection columns;
        private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>();

        internal CellsCollection(UltraGridRow row, ColumnsCollection columns)
        {
            this.row = row;
            this.columns = columns;
        }

        /// <summary>
        /// Gets the cell of the column at the index.
        /// </summary>
        /// <param name="index">The column index.</param>
        public UltraGridCell this[int index]
        {
            get
            {
                return this[this.columns[index]];
            }
        }

        /// <summary>
        /// Gets the cell of the column with the key.
        /// </summary>
        /// <param name="key">The column key.</param>
        public UltraGridCell this[string key]
        {
            get
            {
                return this[this.columns[key]];
            }
        }

        internal UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                UltraGridCell cell;
                if (!this.cells.TryGetValue(column, out cell))
                {
                    cell = new UltraGridCell(this.row, column);
                    this.cells.Add(column, cell);
                }

                return cell;
            }
        }
    }

    /// <summary>
    /// A cell. Cells of DataTable columns read and write the DataRow; cells of columns the table lacks keep their
    /// own value.
    /// </summary>
    public class UltraGridCell
    {
        private readonly UltraGridRow row;
        private readonly UltraGridColumn column;
        private object value;
        private Appearance appearance;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            this.row = row;
            this.column = column;
        }

        /// <summary>
        /// Gets or sets the value (DBNull.Value for an empty database field, null for an unset cell of a column the
        /// table lacks); a new value is shown at once.
        /// </summary>
        public object Value
        {
            get
            {
                if (this.IsBound)
                {
                    return this.row.DataRow[this.column.Key];
                }

                return this.value;
            }

            set
            {
                if (this.IsBound)
                {
                    // The grid follows the table's RowChanged event, which repaints the row.
                    this.row.DataRow[this.column.Key] = value ?? DBNull.Value;
                }
                else
                {
                    this.value = value;
                    this.row.Grid.RefreshRow(this.row);
                }
            }
        }

        /// <summary>
        /// Gets the text shown for the value (empty for null and DBNull).
        /// </summary>
        public string Text
        {
            get
            {
                object v = this.Value;
                return v == null ? string.Empty : v.ToString();
            }
        }

        /// <summary>
        /// Gets or sets any object the code keeps with the cell.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Gets the cell's column.
        /// </summary>
        public UltraGridColumn Column
        {
            get
            {
                return this.column;
            }
        }

        /// <summary>
        /// Gets the cell's row.
        /// </summary>
        public UltraGridRow Row
        {
            get
            {
                return this.row;
            }
        }

        /// <summary>
        /// Gets or sets whether the cell is the grid's active cell.
        /// </summary>
        public bool Activated
        {
            get
            {
                return this.row.Grid.ActiveCell == this;
            }

            set
            {
                if (value)
                {
                    this.row.Grid.ActiveCell = this;
                }
                else if (this.Activated)
                {
                    this.row.Grid.ActiveCell = null;
                }
            }
        }

        /// <summary>
        /// Gets the cell's own appearance; settings left unset there come from the column's CellAppearance.
        /// </summary>
        public Appearance Appearance
        {
            get
            {
                if (this.appearance == null)
                {
                    this.appearance = new Appearance();
                }

                return this.appearance;
            }
        }

        private bool IsBound
        {
            get
            {
                DataRow dataRow = this.row.DataRow;
                return dataRow != null && dataRow.RowState != DataRowState.Detached && dataRow.Table.Columns.Contains(this.column.Key);
            }
        }
    }
}

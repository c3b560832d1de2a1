// Stand-in for Infragistics NetAdvantage UltraWinGrid (UltraGrid): a Control hosting a Windows Forms DataGridView,
// written for this project; only the members SG2008 uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// A grid showing the rows of a DataTable. A DataGridView in virtual mode does the showing, scrolling and column
    /// sizing; the grid keeps the rows, cells and appearances and paints the cells itself.
    /// </summary>
    public class UltraGrid : Control, ISupportInitialize
    {
        #region Private Fields

        private const int TextPadding = 3;

        private readonly UltraGridLayout layout;
        private readonly List<UltraGridRow> rowList = new List<UltraGridRow>();
        private readonly RowsCollection rows;
        private readonly GridView view;
        private object dataSource;
        private DataTable boundTable;
        private UltraGridCell activeCell;
        private UltraGridColumn sortColumn;
        private bool sortDescending;
        private bool rebuilding;
        private bool fitting;
        private Font underlineFont;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the UltraGrid class.
        /// </summary>
        public UltraGrid()
        {
            this.layout = new UltraGridLayout(this);
            this.rows = new RowsCollection(this.rowList);
            this.view = new GridView(this);
            this.view.Dock = DockStyle.Fill;
            this.view.BorderStyle = BorderStyle.None;
            this.view.VirtualMode = true;
            this.view.ReadOnly = true;
            this.view.AllowUserToAddRows = false;
            this.view.AllowUserToDeleteRows = false;
            this.view.AllowUserToOrderColumns = false;
            this.view.AllowUserToResizeRows = false;
            this.view.MultiSelect = false;
            this.view.ShowCellToolTips = false;
            this.view.CellValueNeeded += this.ViewOnCellValueNeeded;
            this.view.CellPainting += this.ViewOnCellPainting;
            this.view.ColumnHeaderMouseClick += this.ViewOnColumnHeaderMouseClick;
            this.view.ColumnWidthChanged += this.ViewOnColumnWidthChanged;
            this.view.Resize += this.ViewOnResize;
            this.Controls.Add(this.view);
            this.RebuildView();
        }

        #endregion Public Constructors

        #region Public Events

        /// <summary>
        /// Raised when a DataSource is set, after its rows are loaded and before they are initialized.
        /// </summary>
        public event InitializeLayoutEventHandler InitializeLayout;

        /// <summary>
        /// Raised once for every row when it is bound, before it is shown.
        /// </summary>
        public event InitializeRowEventHandler InitializeRow;

        /// <summary>
        /// Raised when the user clicks a cell, before it becomes the active cell; Cancel keeps it from activating.
        /// </summary>
        public event CancelableCellEventHandler BeforeCellActivate;

        #endregion Public Events

        #region Public Properties

        /// <summary>
        /// Gets the layout: bands, columns and settings.
        /// </summary>
        public UltraGridLayout DisplayLayout
        {
            get
            {
                return this.layout;
            }
        }

        /// <summary>
        /// Gets the rows in the order they are shown.
        /// </summary>
        public RowsCollection Rows
        {
            get
            {
                return this.rows;
            }
        }

        /// <summary>
        /// Gets or sets the DataTable shown. Setting it binds the rows: the table's columns join the band, InitializeLayout
        /// is raised, then InitializeRow for every row. Rows later added to or removed from the table follow.
        /// </summary>
        public object DataSource
        {
            get
            {
                return this.dataSource;
            }

            set
            {
                if (this.boundTable != null)
                {
                    this.boundTable.RowChanged -= this.TableOnRowChanged;
                    this.boundTable.RowDeleted -= this.TableOnRowChanged;
                    this.boundTable.TableCleared -= this.TableOnTableCleared;
                }

                this.dataSource = value;
                this.boundTable = value as DataTable;
                this.rowList.Clear();
                this.activeCell = null;
                this.sortColumn = null;
                if (this.boundTable != null)
                {
                    this.boundTable.RowChanged += this.TableOnRowChanged;
                    this.boundTable.RowDeleted += this.TableOnRowChanged;
                    this.boundTable.TableCleared += this.TableOnTableCleared;
                    this.layout.Bands[0].Columns.Sync(this.boundTable, this.layout.NewColumnLoadStyle == NewColumnLoadStyle.Hide);
                }

                this.Bind(true);
            }
        }

        #endregion Public Properties

        #region Internal Properties

        /// <summary>
        /// The active cell (the clicked cell whose activation was not cancelled), or null.
        /// </summary>
        internal UltraGridCell ActiveCell
        {
            get
            {
                return this.activeCell;
            }

            set
            {
                this.activeCell = value;
                this.view.Invalidate();
            }
        }

        #endregion Internal Properties

        #region Public Methods

        /// <summary>
        /// Binds the DataSource's rows that are not bound yet (setting DataSource already binds them).
        /// </summary>
        public void DataBind()
        {
            this.Bind(false);
        }

        /// <summary>
        /// Carries out an action as the keyboard would.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <returns>Whether anything was done.</returns>
        public bool PerformAction(UltraGridAction action)
        {
            if (action == UltraGridAction.ExitEditMode || this.activeCell == null || this.view.Columns.Count == 0)
            {
                return false;
            }

            int index = this.rowList.IndexOf(this.activeCell.Row) + (action == UltraGridAction.NextRowFirstCell ? 1 : -1);
            if (index < 0 || index >= this.rowList.Count)
            {
                return false;
            }

            this.ActivateFirstCell(this.rowList[index]);
            return true;
        }

        /// <summary>
        /// Starts initialization (nothing to do).
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
        }

        /// <summary>
        /// Ends initialization: the columns are laid out again.
        /// </summary>
        void ISupportInitialize.EndInit()
        {
            this.RebuildView();
        }

        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// Lays the DataGridView out again from the columns, rows and settings.
        /// </summary>
        internal void RebuildView()
        {
            if (this.view == null)
            {
                return;
            }

            this.rebuilding = true;
            this.view.Rows.Clear();
            this.view.Columns.Clear();

            List<UltraGridColumn> shown = new List<UltraGridColumn>();
            ColumnsCollection columns = this.layout.Bands[0].Columns;
            for (int i = 0; i < columns.Count; i++)
            {
                columns[i].ViewColumn = null;
                if (!columns[i].Hidden)
                {
                    shown.Add(columns[i]);
                }
            }

            // Visible columns go from left to right by VisiblePosition; equal positions keep the column order.
            List<UltraGridColumn> ordered = new List<UltraGridColumn>(shown);
            ordered.Sort(delegate(UltraGridColumn a, UltraGridColumn b)
            {
                int c = a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition);
                return c != 0 ? c : shown.IndexOf(a).CompareTo(shown.IndexOf(b));
            });

            bool sortable = this.layout.Override.HeaderClickAction == HeaderClickAction.SortSingle;
            foreach (UltraGridColumn column in ordered)
            {
                DataGridViewTextBoxColumn viewColumn = new DataGridViewTextBoxColumn();
                viewColumn.Name = column.Key;
                viewColumn.HeaderText = column.Header.Caption;
                viewColumn.Width = Math.Max(column.StoredWidth, viewColumn.MinimumWidth);
                viewColumn.SortMode = sortable ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
                viewColumn.Tag = column;
                this.view.Columns.Add(viewColumn);
                column.ViewColumn = viewColumn;
                if (column == this.sortColumn)
                {
                    viewColumn.HeaderCell.SortGlyphDirection = this.sortDescending ? SortOrder.Descending : SortOrder.Ascending;
                }
            }

            this.view.RowHeadersVisible = this.layout.Override.RowSelectors != DefaultableBoolean.False;
            if (this.view.Columns.Count > 0 && this.rowList.Count > 0)
            {
                this.view.RowCount = this.rowList.Count;
            }

            this.view.CurrentCell = null;
            this.rebuilding = false;
            this.RefreshView();
        }

        /// <summary>
        /// Sets row heights and the last column's width again and repaints.
        /// </summary>
        internal void RefreshView()
        {
            if (this.view == null || this.rebuilding)
            {
                return;
            }

            this.UpdateRowHeights();
            this.FitLastColumn();
            this.view.Invalidate();
        }

        /// <summary>
        /// Repaints a row after one of its values changed.
        /// </summary>
        internal void RefreshRow(UltraGridRow row)
        {
            int index = this.rowList.IndexOf(row);
            if (index >= 0 && index < this.view.RowCount)
            {
                this.UpdateRowHeight(index);
                this.view.InvalidateRow(index);
            }
        }

        /// <summary>
        /// Gives a column's kept width to the DataGridView.
        /// </summary>
        internal void ApplyWidth(UltraGridColumn column)
        {
            if (column.ViewColumn != null)
            {
                this.rebuilding = true;
                column.ViewColumn.Width = Math.Max(column.StoredWidth, column.ViewColumn.MinimumWidth);
                this.rebuilding = false;
                this.RefreshView();
            }
        }

        /// <summary>
        /// Makes the first shown cell of a row the active cell.
        /// </summary>
        internal void ActivateFirstCell(UltraGridRow row)
        {
            if (this.view.Columns.Count > 0)
            {
                this.ActiveCell = row.Cells[(UltraGridColumn)this.view.Columns[0].Tag];
            }
        }

        /// <summary>
        /// Measures the width a column needs for the text of its cells and, if asked, its caption.
        /// </summary>
        internal int MeasureColumn(UltraGridColumn column, bool includeHeader)
        {
            float width = 0;
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                foreach (UltraGridRow row in this.rowList)
                {
                    UltraGridCell cell = row.Cells[column];
                    width = Math.Max(width, graphics.MeasureString(cell.Text, this.CellFont(cell), int.MaxValue, format).Width);
                }

                if (includeHeader)
                {
                    Font headerFont = this.view.ColumnHeadersDefaultCellStyle.Font ?? this.view.Font;
                    // The header also leaves room for the sort glyph.
                    width = Math.Max(width, graphics.MeasureString(column.Header.Caption ?? string.Empty, headerFont, int.MaxValue, format).Width + 16);
                }
            }

            return (int)Math.Ceiling(width) + (2 * TextPadding) + 2;
        }

        /// <summary>
        /// Handles a left click on a shown cell: raises BeforeCellActivate and activates the cell unless cancelled.
        /// </summary>
        internal void OnCellClicked(int rowIndex, int columnIndex)
        {
            UltraGridCell cell = this.CellAt(rowIndex, columnIndex);
            if (cell == null || cell == this.activeCell)
            {
                return;
            }

            CancelableCellEventArgs e = new CancelableCellEventArgs(cell);
            if (this.BeforeCellActivate != null)
            {
                this.BeforeCellActivate(this, e);
            }

            if (!e.Cancel)
            {
                this.ActiveCell = cell;
            }
        }

        /// <summary>
        /// Gives the cursor for a shown cell: the cell's own, the column's, or null for the default.
        /// </summary>
        internal Cursor CellCursor(int rowIndex, int columnIndex)
        {
            UltraGridCell cell = this.CellAt(rowIndex, columnIndex);
            if (cell == null)
            {
                return null;
            }

            return cell.Appearance.Cursor ?? cell.Column.CellAppearance.Cursor;
        }

        #endregion Internal Methods

        #region Protected Methods

        /// <summary>
        /// Releases the underline font and stops following the table.
        /// </summary>
        /// <param name="disposing">Whether managed resources are released.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.boundTable != null)
                {
                    this.boundTable.RowChanged -= this.TableOnRowChanged;
                    this.boundTable.RowDeleted -= this.TableOnRowChanged;
                    this.boundTable.TableCleared -= this.TableOnTableCleared;
                }

                if (this.underlineFont != null)
                {
                    this.underlineFont.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Matches the rows to the table's current rows: rows still there keep their cells, new rows are created and
        /// initialized, removed rows go.
        /// </summary>
        private void Bind(bool newSource)
        {
            List<UltraGridRow> created = new List<UltraGridRow>();
            if (this.boundTable != null)
            {
                Dictionary<DataRow, UltraGridRow> existing = new Dictionary<DataRow, UltraGridRow>();
                foreach (UltraGridRow row in this.rowList)
                {
                    existing[row.DataRow] = row;
                }

                this.rowList.Clear();
                for (int i = 0; i < this.boundTable.Rows.Count; i++)
                {
                    DataRow dataRow = this.boundTable.Rows[i];
                    if (dataRow.RowState == DataRowState.Deleted || dataRow.RowState == DataRowState.Detached)
                    {
                        continue;
                    }

                    UltraGridRow row;
                    if (!existing.TryGetValue(dataRow, out row))
                    {
                        row = new UltraGridRow(this, dataRow);
                        created.Add(row);
                    }

                    row.SourceIndex = i;
                    this.rowList.Add(row);
                }

                this.SortRows();
            }

            if (this.activeCell != null && !this.rowList.Contains(this.activeCell.Row))
            {
                this.activeCell = null;
            }

            this.RebuildView();
            if (newSource && this.boundTable != null && this.InitializeLayout != null)
            {
                this.InitializeLayout(this, new InitializeLayoutEventArgs());
            }

            foreach (UltraGridRow row in created)
            {
                if (this.InitializeRow != null)
                {
                    this.InitializeRow(this, new InitializeRowEventArgs(row));
                }
            }

            this.RefreshView();
        }

        private void SortRows()
        {
            if (this.sortColumn == null)
            {
                return;
            }

            UltraGridColumn column = this.sortColumn;
            int direction = this.sortDescending ? -1 : 1;
            this.rowList.Sort(delegate(UltraGridRow a, UltraGridRow b)
            {
                int c = CompareValues(a.Cells[column].Value, b.Cells[column].Value) * direction;
                return c != 0 ? c : a.SourceIndex.CompareTo(b.SourceIndex);
            });
        }

        private static int CompareValues(object a, object b)
        {
            bool aEmpty = a == null || a == DBNull.Value;
            bool bEmpty = b == null || b == DBNull.Value;
            if (aEmpty || bEmpty)
            {
                return aEmpty == bEmpty ? 0 : (aEmpty ? -1 : 1);
            }

            if (a.GetType() == b.GetType() && a is IComparable)
            {
                return ((IComparable)a).CompareTo(b);
            }

            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        private UltraGridCell CellAt(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || rowIndex >= this.rowList.Count || columnIndex < 0 || columnIndex >= this.view.Columns.Count)
            {
                return null;
            }

            return this.rowList[rowIndex].Cells[(UltraGridColumn)this.view.Columns[columnIndex].Tag];
        }

        private Font CellFont(UltraGridCell cell)
        {
            DefaultableBoolean underline = cell.Appearance.FontData.Underline;
            if (underline == DefaultableBoolean.Default)
            {
                underline = cell.Column.CellAppearance.FontData.Underline;
            }

            Font font = this.view.Font;
            if (underline != DefaultableBoolean.True)
            {
                return font;
            }

            if (this.underlineFont == null || !this.underlineFont.FontFamily.Equals(font.FontFamily) || this.underlineFont.Size != font.Size)
            {
                if (this.underlineFont != null)
                {
                    this.underlineFont.Dispose();
                }

                this.underlineFont = new Font(font, font.Style | FontStyle.Underline);
            }

            return this.underlineFont;
        }

        private static StringFormat CellFormat(UltraGridCell cell)
        {
            StringFormat format = new StringFormat();
            HAlign align = cell.Appearance.TextHAlign != HAlign.Default ? cell.Appearance.TextHAlign : cell.Column.CellAppearance.TextHAlign;
            format.Alignment = align == HAlign.Center ? StringAlignment.Center : StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.EllipsisCharacter;
            if (cell.Column.CellMultiLine != DefaultableBoolean.True)
            {
                format.FormatFlags = StringFormatFlags.NoWrap;
            }

            return format;
        }

        private void UpdateRowHeights()
        {
            for (int i = 0; i < this.view.RowCount; i++)
            {
                this.UpdateRowHeight(i);
            }
        }

        /// <summary>
        /// With RowSizing.AutoFree a row is as high as the wrapped text of its multi-line cells needs.
        /// </summary>
        private void UpdateRowHeight(int index)
        {
            if (this.layout.Override.RowSizing != RowSizing.AutoFree)
            {
                return;
            }

            int height = this.view.RowTemplate.Height;
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                foreach (DataGridViewColumn viewColumn in this.view.Columns)
                {
                    UltraGridCell cell = this.CellAt(index, viewColumn.Index);
                    if (cell.Column.CellMultiLine == DefaultableBoolean.True && cell.Text.Length > 0)
                    {
                        using (StringFormat format = CellFormat(cell))
                        {
                            SizeF size = graphics.MeasureString(cell.Text, this.CellFont(cell), Math.Max(1, viewColumn.Width - (2 * TextPadding)), format);
                            height = Math.Max(height, (int)Math.Ceiling(size.Height) + (2 * TextPadding));
                        }
                    }
                }
            }

            if (this.view.Rows[index].Height != height)
            {
                this.view.Rows[index].Height = height;
            }
        }

        /// <summary>
        /// With AutoFitStyle.ExtendLastColumn the last shown column takes the width the others leave, and never less
        /// than its own width.
        /// </summary>
        private void FitLastColumn()
        {
            if (this.layout.AutoFitStyle != AutoFitStyle.ExtendLastColumn || this.view.Columns.Count == 0 || this.fitting)
            {
                return;
            }

            int available = this.view.ClientSize.Width;
            if (this.view.RowHeadersVisible)
            {
                available -= this.view.RowHeadersWidth;
            }

            int rowsHeight = this.view.ColumnHeadersHeight + this.view.Rows.GetRowsHeight(DataGridViewElementStates.Visible);
            if (rowsHeight > this.view.ClientSize.Height)
            {
                available -= SystemInformation.VerticalScrollBarWidth;
            }

            DataGridViewColumn last = this.view.Columns[this.view.Columns.Count - 1];
            for (int i = 0; i < this.view.Columns.Count - 1; i++)
            {
                available -= this.view.Columns[i].Width;
            }

            int width = Math.Max(Math.Max(((UltraGridColumn)last.Tag).StoredWidth, last.MinimumWidth), available);
            if (last.Width != width)
            {
                this.fitting = true;
                last.Width = width;
                this.fitting = false;
            }
        }

        private void TableOnRowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Change)
            {
                foreach (UltraGridRow row in this.rowList)
                {
                    if (row.DataRow == e.Row)
                    {
                        this.RefreshRow(row);
                        break;
                    }
                }
            }
            else
            {
                this.Bind(false);
            }
        }

        private void TableOnTableCleared(object sender, DataTableClearEventArgs e)
        {
            this.Bind(false);
        }

        private void ViewOnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            UltraGridCell cell = this.CellAt(e.RowIndex, e.ColumnIndex);
            if (cell != null)
            {
                e.Value = cell.Text;
            }
        }

        /// <summary>
        /// Paints a cell: background (highlighted in the active row), border, the appearance's image fitted in the
        /// middle, then the text with the appearance's underline, alignment, wrapping and transparency.
        /// </summary>
        private void ViewOnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            UltraGridCell cell = this.CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null)
            {
                return;
            }

            Appearance own = cell.Appearance;
            Appearance column = cell.Column.CellAppearance;
            bool active = this.activeCell != null && this.activeCell.Row == cell.Row;
            using (SolidBrush back = new SolidBrush(active ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
            {
                e.Graphics.FillRectangle(back, e.CellBounds);
            }

            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
            Rectangle inner = new Rectangle(e.CellBounds.X + TextPadding, e.CellBounds.Y + 1, e.CellBounds.Width - (2 * TextPadding) - 1, e.CellBounds.Height - 3);

            Image image = own.ImageBackground ?? column.ImageBackground;
            if (image != null && inner.Width > 0 && inner.Height > 0)
            {
                float scale = Math.Min(1f, Math.Min((float)inner.Width / image.Width, (float)inner.Height / image.Height));
                int width = (int)(image.Width * scale);
                int height = (int)(image.Height * scale);
                e.Graphics.DrawImage(image, inner.X + ((inner.Width - width) / 2), inner.Y + ((inner.Height - height) / 2), width, height);
            }

            Alpha alpha = own.ForegroundAlpha != Alpha.Default ? own.ForegroundAlpha : column.ForegroundAlpha;
            if (alpha != Alpha.Transparent)
            {
                using (StringFormat format = CellFormat(cell))
                using (SolidBrush fore = new SolidBrush(active ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor))
                {
                    e.Graphics.DrawString(cell.Text, this.CellFont(cell), fore, inner, format);
                }
            }

            e.Handled = true;
        }

        private void ViewOnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0 || this.layout.Override.HeaderClickAction != HeaderClickAction.SortSingle)
            {
                return;
            }

            UltraGridColumn column = (UltraGridColumn)this.view.Columns[e.ColumnIndex].Tag;
            this.sortDescending = column == this.sortColumn && !this.sortDescending;
            this.sortColumn = column;
            this.SortRows();
            foreach (DataGridViewColumn viewColumn in this.view.Columns)
            {
                viewColumn.HeaderCell.SortGlyphDirection = viewColumn.Tag != column ? SortOrder.None : (this.sortDescending ? SortOrder.Descending : SortOrder.Ascending);
            }

            this.RefreshView();
        }

        private void ViewOnColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (this.rebuilding)
            {
                return;
            }

            if (!this.fitting)
            {
                // The user dragged a header border: the new width is kept.
                ((UltraGridColumn)e.Column.Tag).StoredWidth = e.Column.Width;
                this.FitLastColumn();
            }

            this.UpdateRowHeights();
        }

        private void ViewOnResize(object sender, EventArgs e)
        {
            this.FitLastColumn();
        }

        #endregion Private Methods

        #region Private Types

        /// <summary>
        /// The DataGridView underneath. A left click on a cell goes to the grid (BeforeCellActivate) instead of the
        /// DataGridView's own selection; the mouse cursor follows the cells' appearances.
        /// </summary>
        private sealed class GridView : DataGridView
        {
            private readonly UltraGrid owner;
            private bool cursorSet;

            public GridView(UltraGrid owner)
            {
                this.owner = owner;
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                HitTestInfo hit = this.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.Cell)
                {
                    this.Focus();
                    if (e.Button == MouseButtons.Left)
                    {
                        this.owner.OnCellClicked(hit.RowIndex, hit.ColumnIndex);
                    }

                    return;
                }

                base.OnMouseDown(e);
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                // The DataGridView sets its own cursor first (column borders); over a cell the appearance's wins.
                base.OnMouseMove(e);
                HitTestInfo hit = this.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.Cell)
                {
                    Cursor cursor = this.owner.CellCursor(hit.RowIndex, hit.ColumnIndex);
                    this.Cursor = cursor ?? Cursors.Default;
                    this.cursorSet = cursor != null;
                }
                else if (this.cursorSet)
                {
                    this.Cursor = Cursors.Default;
                    this.cursorSet = false;
                }
            }
        }

        #endregion Private Types
    }
}

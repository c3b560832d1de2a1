// Stand-in for Infragistics NetAdvantage UltraWinGrid: the grid's layout (band, columns, headers, override settings),
// written for this project; only the members SG2008 uses.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// The layout settings of an UltraGrid.
    /// </summary>
    public class UltraGridLayout
    {
        private readonly UltraGrid grid;
        private readonly UltraGridOverride gridOverride;
        private readonly BandsCollection bands;
        private AutoFitStyle autoFitStyle;

        internal UltraGridLayout(UltraGrid grid)
        {
            this.grid = grid;
            this.gridOverride = new UltraGridOverride(grid);
            this.bands = new BandsCollection(new UltraGridBand(grid));
        }

        /// <summary>
        /// Gets or sets how the columns are fitted to the grid's width.
        /// </summary>
        public AutoFitStyle AutoFitStyle
        {
            get
            {
                return this.autoFitStyle;
            }

            set
            {
                this.autoFitStyle = value;
                this.grid.RebuildView();
            }
        }

        /// <summary>
        /// Gets or sets the most column scroll regions (kept as set; the grid has one).
        /// </summary>
        public int MaxColScrollRegions { get; set; }

        /// <summary>
        /// Gets or sets the most row scroll regions (kept as set; the grid has one).
        /// </summary>
        public int MaxRowScrollRegions { get; set; }

        /// <summary>
        /// Gets or sets whether data source columns not added to the band are shown or hidden.
        /// </summary>
        public NewColumnLoadStyle NewColumnLoadStyle { get; set; }

        /// <summary>
        /// Gets the settings for all rows, cells and headers.
        /// </summary>
        public UltraGridOverride Override
        {
            get
            {
                return this.gridOverride;
            }
        }

        /// <summary>
        /// Gets or sets how far the rows scroll (kept as set).
        /// </summary>
        public ScrollBounds ScrollBounds { get; set; }

        /// <summary>
        /// Gets or sets how the rows follow the scroll thumb (kept as set).
        /// </summary>
        public ScrollStyle ScrollStyle { get; set; }

        /// <summary>
        /// Gets the bands; the grid has one, Bands[0].
        /// </summary>
        public BandsCollection Bands
        {
            get
            {
                return this.bands;
            }
        }
    }

    /// <summary>
    /// Settings for all rows, cells and headers. Those the DataGridView has are applied to it; the others are kept as set.
    /// </summary>
    public class UltraGridOverride
    {
        private readonly UltraGrid grid;
        private HeaderClickAction headerClickAction;
        private RowSizing rowSizing;
        private DefaultableBoolean rowSelectors;

        internal UltraGridOverride(UltraGrid grid)
        {
            this.grid = grid;
        }

        /// <summary>
        /// Gets or sets whether the user may move columns (columns are never moved).
        /// </summary>
        public AllowColMoving AllowColMoving { get; set; }

        /// <summary>
        /// Gets or sets how the user may size columns (columns can always be sized by dragging a header border).
        /// </summary>
        public AllowColSizing AllowColSizing { get; set; }

        /// <summary>
        /// Gets or sets whether the user may swap columns (kept as set).
        /// </summary>
        public AllowColSwapping AllowColSwapping { get; set; }

        /// <summary>
        /// Gets or sets whether the user may filter rows (kept as set; the grid shows no filter).
        /// </summary>
        public DefaultableBoolean AllowRowFiltering { get; set; }

        /// <summary>
        /// Gets or sets whether the user may add summaries (kept as set).
        /// </summary>
        public AllowRowSummaries AllowRowSummaries { get; set; }

        /// <summary>
        /// Gets or sets whether the user may delete rows (the grid never deletes rows).
        /// </summary>
        public DefaultableBoolean AllowDelete { get; set; }

        /// <summary>
        /// Gets or sets what a click on a column header does.
        /// </summary>
        public HeaderClickAction HeaderClickAction
        {
            get
            {
                return this.headerClickAction;
            }

            set
            {
                this.headerClickAction = value;
                this.grid.RebuildView();
            }
        }

        /// <summary>
        /// Gets or sets the most rows that can be selected (kept as set).
        /// </summary>
        public int MaxSelectedRows { get; set; }

        /// <summary>
        /// Gets or sets how row heights are set.
        /// </summary>
        public RowSizing RowSizing
        {
            get
            {
                return this.rowSizing;
            }

            set
            {
                this.rowSizing = value;
                this.grid.RebuildView();
            }
        }

        /// <summary>
        /// Gets or sets how rows are selected (kept as set; no rows are selected).
        /// </summary>
        public SelectType SelectTypeRow { get; set; }

        /// <summary>
        /// Gets or sets whether the row selectors (row headers) are shown; only False hides them.
        /// </summary>
        public DefaultableBoolean RowSelectors
        {
            get
            {
                return this.rowSelectors;
            }

            set
            {
                this.rowSelectors = value;
                this.grid.RebuildView();
            }
        }
    }

    /// <summary>
    /// The bands of a grid; this grid has a single band.
    /// </summary>
    public class BandsCollection
    {
        private readonly UltraGridBand band;

        internal BandsCollection(UltraGridBand band)
        {
            this.band = band;
        }

        /// <summary>
        /// Gets the band at the index; only 0 exists.
        /// </summary>
        /// <param name="index">The band index.</param>
        public UltraGridBand this[int index]
        {
            get
            {
                if (index != 0)
                {
                    throw new ArgumentOutOfRangeException("index");
                }

                return this.band;
            }
        }
    }

    /// <summary>
    /// A band: the columns of the grid's rows.
    /// </summary>
    public class UltraGridBand
    {
        private readonly ColumnsCollection columns;

        internal UltraGridBand(UltraGrid grid)
        {
            this.columns = new ColumnsCollection(grid);
        }

        /// <summary>
        /// Gets the columns.
        /// </summary>
        public ColumnsCollection Columns
        {
            get
            {
                return this.columns;
            }
        }
    }

    /// <summary>
    /// The columns of a band. Once data is bound, the data source's columns come first in their own order (those
    /// added with Add take their place there), followed by the added columns the data source lacks.
    /// </summary>
    public class ColumnsCollection
    {
        private readonly UltraGrid grid;
        private readonly List<UltraGridColumn> list = new List<UltraGridColumn>();

        internal ColumnsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        /// <summary>
        /// Gets the number of columns.
        /// </summary>
        public int Count
        {
            get
            {
                return this.list.Count;
            }
        }

        /// <summary>
        /// Gets the column at the index.
        /// </summary>
        /// <param name="index">The column index.</param>
        public UltraGridColumn this[int index]
        {
            get
            {
                return this.list[index];
            }
        }

        /// <summary>
        /// Gets the column with the key (compared without regard to case).
        /// </summary>
        /// <param name="key">The column key.</param>
        public UltraGridColumn this[string key]
        {
            get
            {
                UltraGridColumn column = this.Find(key);
                if (column == null)
                {
                    throw new ArgumentException("Key not found: " + key, "key");
                }

                return column;
            }
        }

        /// <summary>
        /// Adds a column. A data source column with the same key is shown in it; otherwise it holds the values set in code.
        /// </summary>
        /// <param name="key">The column key.</param>
        /// <param name="caption">The header text.</param>
        /// <returns>The new column.</returns>
        public UltraGridColumn Add(string key, string caption)
        {
            UltraGridColumn column = new UltraGridColumn(this.grid, key, caption, this.list.Count);
            this.list.Add(column);
            this.grid.RebuildView();
            return column;
        }

        internal UltraGridColumn Find(string key)
        {
            foreach (UltraGridColumn column in this.list)
            {
                if (string.Equals(column.Key, key, StringComparison.OrdinalIgnoreCase))
                {
                    return column;
                }
            }

            return null;
        }

        /// <summary>
        /// Puts the table's columns first, in the table's order, creating those not added yet (hidden when
        /// hideNew), and keeps the other columns after them.
        /// </summary>
        internal void Sync(DataTable table, bool hideNew)
        {
            List<UltraGridColumn> ordered = new List<UltraGridColumn>();
            foreach (DataColumn dataColumn in table.Columns)
            {
                UltraGridColumn column = this.Find(dataColumn.ColumnName);
                if (column == null)
                {
                    column = new UltraGridColumn(this.grid, dataColumn.ColumnName, dataColumn.Caption, this.list.Count + ordered.Count);
                    column.SetHidden(hideNew);
                }

                ordered.Add(column);
            }

            foreach (UltraGridColumn column in this.list)
            {
                if (!ordered.Contains(column))
                {
                    ordered.Add(column);
                }
            }

            this.list.Clear();
            this.list.AddRange(ordered);
        }
    }

    /// <summary>
    /// A column of the band.
    /// </summary>
    public class UltraGridColumn
    {
        private readonly UltraGrid grid;
        private readonly string key;
        private readonly ColumnHeader header;
        private readonly Appearance cellAppearance = new Appearance();
        private bool hidden;
        private int width = 100;
        private DefaultableBoolean cellMultiLine;

        internal UltraGridColumn(UltraGrid grid, string key, string caption, int visiblePosition)
        {
            this.grid = grid;
            this.key = key;
            this.header = new ColumnHeader(this, caption, visiblePosition);
        }

        /// <summary>
        /// Gets the key of the column (the data source column it shows, if any).
        /// </summary>
        public string Key
        {
            get
            {
                return this.key;
            }
        }

        /// <summary>
        /// Gets the header: caption and visible position.
        /// </summary>
        public ColumnHeader Header
        {
            get
            {
                return this.header;
            }
        }

        /// <summary>
        /// Gets or sets whether the column is hidden.
        /// </summary>
        public bool Hidden
        {
            get
            {
                return this.hidden;
            }

            set
            {
                this.hidden = value;
                this.grid.RebuildView();
            }
        }

        /// <summary>
        /// Gets whether the column is shown.
        /// </summary>
        public bool IsVisibleInLayout
        {
            get
            {
                return !this.hidden;
            }
        }

        /// <summary>
        /// Gets or sets the width in pixels; reads give the width shown, including the user's resizing.
        /// </summary>
        public int Width
        {
            get
            {
                return this.ViewColumn != null ? this.ViewColumn.Width : this.width;
            }

            set
            {
                this.width = value;
                this.grid.ApplyWidth(this);
            }
        }

        /// <summary>
        /// Gets or sets whether the cells can be edited (kept as set; the grid never edits).
        /// </summary>
        public Activation CellActivation { get; set; }

        /// <summary>
        /// Gets or sets whether the cells wrap their text over several lines.
        /// </summary>
        public DefaultableBoolean CellMultiLine
        {
            get
            {
                return this.cellMultiLine;
            }

            set
            {
                this.cellMultiLine = value;
                this.grid.RefreshView();
            }
        }

        /// <summary>
        /// Gets the appearance of all cells of the column; a cell's own appearance wins over it.
        /// </summary>
        public Appearance CellAppearance
        {
            get
            {
                return this.cellAppearance;
            }
        }

        /// <summary>
        /// The DataGridView column showing this column, or null while it is not shown.
        /// </summary>
        internal DataGridViewColumn ViewColumn { get; set; }

        /// <summary>
        /// The width kept for the column, whether or not it is shown.
        /// </summary>
        internal int StoredWidth
        {
            get
            {
                return this.width;
            }

            set
            {
                this.width = value;
            }
        }

        /// <summary>
        /// Sizes the column to the text of its cells.
        /// </summary>
        /// <param name="type">Which rows to measure (all rows are measured).</param>
        /// <param name="includeHeader">Whether the header caption is measured too.</param>
        public void PerformAutoResize(PerformAutoSizeType type, bool includeHeader)
        {
            this.Width = this.grid.MeasureColumn(this, includeHeader);
        }

        internal void SetHidden(bool value)
        {
            this.hidden = value;
        }

        internal void CaptionChanged()
        {
            if (this.ViewColumn != null)
            {
                this.ViewColumn.HeaderText = this.header.Caption;
            }
        }

        internal void PositionChanged()
        {
            this.grid.RebuildView();
        }
    }

    /// <summary>
    /// The header of a column.
    /// </summary>
    public class ColumnHeader
    {
        private readonly UltraGridColumn column;
        private string caption;
        private int visiblePosition;

        internal ColumnHeader(UltraGridColumn column, string caption, int visiblePosition)
        {
            this.column = column;
            this.caption = caption;
            this.visiblePosition = visiblePosition;
        }

        /// <summary>
        /// Gets or sets the header text.
        /// </summary>
        public string Caption
        {
            get
            {
                return this.caption;
            }

            set
            {
                this.caption = value;
                this.column.CaptionChanged();
            }
        }

        /// <summary>
        /// Gets or sets where the column is shown: visible columns are shown from left to right by this number.
        /// </summary>
        public int VisiblePosition
        {
            get
            {
                return this.visiblePosition;
            }

            set
            {
                this.visiblePosition = value;
                this.column.PositionChanged();
            }
        }
    }
}

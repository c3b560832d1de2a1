// Stand-in for GemBox.Spreadsheet's worksheets, cells, ranges and columns: written for this project, only the
// members SG2008 uses. They hand on to an NPOI 2.4.1 HSSF sheet.
namespace GemBox.Spreadsheet
{
    using System.Collections.Generic;
    using NPOI.SS.UserModel;

    /// <summary>
    /// A worksheet.
    /// </summary>
    public sealed class ExcelWorksheet
    {
        /// <summary>
        /// The cells handed out so far, by row and column, so that a cell keeps its style.
        /// </summary>
        private readonly Dictionary<long, ExcelCell> cells = new Dictionary<long, ExcelCell>();

        /// <summary>
        /// The file the worksheet belongs to.
        /// </summary>
        private readonly ExcelFile file;

        /// <summary>
        /// Initializes a new instance of the ExcelWorksheet class around an HSSF sheet.
        /// </summary>
        internal ExcelWorksheet(ExcelFile file, ISheet sheet)
        {
            this.file = file;
            this.Sheet = sheet;
            this.Cells = new CellRange(this, 0, 0, 65535, 255);
            this.Columns = new ExcelColumnCollection(sheet);
            this.ViewOptions = new WorksheetViewOptions(sheet);
        }

        /// <summary>
        /// Gets all the cells of the worksheet.
        /// </summary>
        public CellRange Cells { get; private set; }

        /// <summary>
        /// Gets the columns.
        /// </summary>
        public ExcelColumnCollection Columns { get; private set; }

        /// <summary>
        /// Gets the view options.
        /// </summary>
        public WorksheetViewOptions ViewOptions { get; private set; }

        /// <summary>
        /// Gets the HSSF sheet.
        /// </summary>
        internal ISheet Sheet { get; private set; }

        /// <summary>
        /// Gets the cell at a row and column (from 0), making it the first time.
        /// </summary>
        internal ExcelCell GetCell(int row, int column)
        {
            long key = ((long)row << 16) | (long)column;
            ExcelCell cell;
            if (!this.cells.TryGetValue(key, out cell))
            {
                IRow sheetRow = this.Sheet.GetRow(row) ?? this.Sheet.CreateRow(row);
                cell = new ExcelCell(sheetRow.GetCell(column) ?? sheetRow.CreateCell(column));
                this.cells.Add(key, cell);
            }

            return cell;
        }

        /// <summary>
        /// Gives every cell whose style was used its HSSF style.
        /// </summary>
        internal void ApplyStyles()
        {
            foreach (ExcelCell cell in this.cells.Values)
            {
                if (cell.HasStyle)
                {
                    cell.Cell.CellStyle = this.file.GetCellStyle(cell.Style);
                }
            }
        }
    }

    /// <summary>
    /// The view options of a worksheet.
    /// </summary>
    public sealed class WorksheetViewOptions
    {
        /// <summary>
        /// The HSSF sheet.
        /// </summary>
        private readonly ISheet sheet;

        /// <summary>
        /// Initializes a new instance of the WorksheetViewOptions class.
        /// </summary>
        internal WorksheetViewOptions(ISheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>
        /// Gets or sets whether the grid lines are shown.
        /// </summary>
        public bool ShowGridLines
        {
            get { return this.sheet.DisplayGridlines; }
            set { this.sheet.DisplayGridlines = value; }
        }
    }

    /// <summary>
    /// A rectangular range of cells.
    /// </summary>
    public sealed class CellRange
    {
        /// <summary>
        /// The worksheet.
        /// </summary>
        private readonly ExcelWorksheet worksheet;

        /// <summary>
        /// The first and last rows and columns (from 0).
        /// </summary>
        private readonly int firstRow, firstColumn, lastRow, lastColumn;

        /// <summary>
        /// Whether the range has been merged.
        /// </summary>
        private bool merged;

        /// <summary>
        /// Initializes a new instance of the CellRange class.
        /// </summary>
        internal CellRange(ExcelWorksheet worksheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            this.worksheet = worksheet;
            this.firstRow = firstRow;
            this.firstColumn = firstColumn;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        /// <summary>
        /// Gets or sets whether the range is merged into one cell. SG2008 only merges; a merge stays.
        /// </summary>
        public bool Merged
        {
            get
            {
                return this.merged;
            }

            set
            {
                if (value && !this.merged)
                {
                    this.worksheet.Sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(this.firstRow, this.lastRow, this.firstColumn, this.lastColumn));
                    this.merged = true;
                }
            }
        }

        /// <summary>
        /// Gets the cell at a row and column (from 0) of the range.
        /// </summary>
        public ExcelCell this[int row, int column]
        {
            get { return this.worksheet.GetCell(this.firstRow + row, this.firstColumn + column); }
        }

        /// <summary>
        /// Gets the range between two cells named like "A1" and "F1", relative to this range.
        /// </summary>
        public CellRange GetSubrange(string firstCell, string lastCell)
        {
            NPOI.SS.Util.CellReference first = new NPOI.SS.Util.CellReference(firstCell);
            NPOI.SS.Util.CellReference last = new NPOI.SS.Util.CellReference(lastCell);
            return new CellRange(this.worksheet, this.firstRow + first.Row, this.firstColumn + first.Col, this.firstRow + last.Row, this.firstColumn + last.Col);
        }
    }

    /// <summary>
    /// A cell.
    /// </summary>
    public sealed class ExcelCell
    {
        /// <summary>
        /// The style, made when first asked for.
        /// </summary>
        private CellStyle style;

        /// <summary>
        /// Initializes a new instance of the ExcelCell class around an HSSF cell.
        /// </summary>
        internal ExcelCell(ICell cell)
        {
            this.Cell = cell;
        }

        /// <summary>
        /// Gets or sets the value; it is written as text.
        /// </summary>
        public object Value
        {
            get { return this.Cell.StringCellValue; }
            set { this.Cell.SetCellValue(value == null ? null : value.ToString()); }
        }

        /// <summary>
        /// Gets the style of the cell alone; changing it changes only this cell.
        /// </summary>
        public CellStyle Style
        {
            get
            {
                if (this.style == null)
                {
                    this.style = new CellStyle();
                }

                return this.style;
            }
        }

        /// <summary>
        /// Gets the HSSF cell.
        /// </summary>
        internal ICell Cell { get; private set; }

        /// <summary>
        /// Gets whether the style has been asked for.
        /// </summary>
        internal bool HasStyle
        {
            get { return this.style != null; }
        }
    }

    /// <summary>
    /// The columns of a worksheet.
    /// </summary>
    public sealed class ExcelColumnCollection
    {
        /// <summary>
        /// The HSSF sheet.
        /// </summary>
        private readonly ISheet sheet;

        /// <summary>
        /// Initializes a new instance of the ExcelColumnCollection class.
        /// </summary>
        internal ExcelColumnCollection(ISheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>
        /// Gets the column at an index (from 0).
        /// </summary>
        public ExcelColumn this[int index]
        {
            get { return new ExcelColumn(this.sheet, index); }
        }
    }

    /// <summary>
    /// A column of a worksheet.
    /// </summary>
    public sealed class ExcelColumn
    {
        /// <summary>
        /// The HSSF sheet.
        /// </summary>
        private readonly ISheet sheet;

        /// <summary>
        /// The column index (from 0).
        /// </summary>
        private readonly int index;

        /// <summary>
        /// Initializes a new instance of the ExcelColumn class.
        /// </summary>
        internal ExcelColumn(ISheet sheet, int index)
        {
            this.sheet = sheet;
            this.index = index;
        }

        /// <summary>
        /// Gets or sets the width in 1/256 of a character's width.
        /// </summary>
        public int Width
        {
            get { return this.sheet.GetColumnWidth(this.index); }
            set { this.sheet.SetColumnWidth(this.index, value); }
        }
    }
}

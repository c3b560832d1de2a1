// Stand-in for GemBox.Spreadsheet's cell styles: written for this project, only the members SG2008 uses.
// A style keeps its settings; the file turns them into an NPOI 2.4.1 HSSF cell style and font when it is saved.
namespace GemBox.Spreadsheet
{
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;

    /// <summary>
    /// The borders SetBorders can draw.
    /// </summary>
    public enum MultipleBorders
    {
        /// <summary>
        /// The top, bottom, left and right borders.
        /// </summary>
        Outside
    }

    /// <summary>
    /// The line styles of borders.
    /// </summary>
    public enum LineStyle
    {
        /// <summary>
        /// No line (the default).
        /// </summary>
        None,

        /// <summary>
        /// A dotted line.
        /// </summary>
        Dotted
    }

    /// <summary>
    /// The vertical alignments of a cell.
    /// </summary>
    public enum VerticalAlignmentStyle
    {
        /// <summary>
        /// At the bottom (the default).
        /// </summary>
        Bottom,

        /// <summary>
        /// At the top.
        /// </summary>
        Top
    }

    /// <summary>
    /// The horizontal alignments of a cell.
    /// </summary>
    public enum HorizontalAlignmentStyle
    {
        /// <summary>
        /// By the kind of value (the default).
        /// </summary>
        General,

        /// <summary>
        /// To the left.
        /// </summary>
        Left,

        /// <summary>
        /// In the centre.
        /// </summary>
        Center
    }

    /// <summary>
    /// The style of a cell.
    /// </summary>
    public sealed class CellStyle
    {
        /// <summary>
        /// Initializes a new instance of the CellStyle class with the defaults: locked, no borders, no wrap.
        /// </summary>
        internal CellStyle()
        {
            this.Font = new ExcelFont();
            this.Borders = new CellBorders();
            this.Locked = true;
        }

        /// <summary>
        /// Gets the font.
        /// </summary>
        public ExcelFont Font { get; private set; }

        /// <summary>
        /// Gets the borders.
        /// </summary>
        public CellBorders Borders { get; private set; }

        /// <summary>
        /// Gets or sets the vertical alignment.
        /// </summary>
        public VerticalAlignmentStyle VerticalAlignment { get; set; }

        /// <summary>
        /// Gets or sets the horizontal alignment.
        /// </summary>
        public HorizontalAlignmentStyle HorizontalAlignment { get; set; }

        /// <summary>
        /// Gets or sets whether the text wraps within the cell's width.
        /// </summary>
        public bool WrapText { get; set; }

        /// <summary>
        /// Gets or sets whether the cell is locked when its worksheet is protected.
        /// </summary>
        public bool Locked { get; set; }

        /// <summary>
        /// Gets a text that is the same for styles with the same settings.
        /// </summary>
        internal string Key
        {
            get
            {
                return string.Join("|", this.Font.Italic, this.Font.Weight, this.Font.Color.ToArgb(), this.Borders.LineStyle, this.Borders.Color.ToArgb(), this.VerticalAlignment, this.HorizontalAlignment, this.WrapText, this.Locked);
            }
        }

        /// <summary>
        /// Writes the settings to an HSSF cell style, with a new font of the workbook.
        /// </summary>
        internal void WriteTo(ICellStyle cellStyle, HSSFWorkbook workbook)
        {
            IFont font = workbook.CreateFont();
            font.IsItalic = this.Font.Italic;
            font.Boldweight = (short)this.Font.Weight;
            if (!this.Font.Color.IsEmpty)
            {
                font.Color = ColorIndex(workbook, this.Font.Color);
            }

            cellStyle.SetFont(font);

            if (this.Borders.LineStyle == LineStyle.Dotted)
            {
                short color = ColorIndex(workbook, this.Borders.Color);
                cellStyle.BorderTop = BorderStyle.Dotted;
                cellStyle.BorderBottom = BorderStyle.Dotted;
                cellStyle.BorderLeft = BorderStyle.Dotted;
                cellStyle.BorderRight = BorderStyle.Dotted;
                cellStyle.TopBorderColor = color;
                cellStyle.BottomBorderColor = color;
                cellStyle.LeftBorderColor = color;
                cellStyle.RightBorderColor = color;
            }

            cellStyle.VerticalAlignment = this.VerticalAlignment == VerticalAlignmentStyle.Top ? NPOI.SS.UserModel.VerticalAlignment.Top : NPOI.SS.UserModel.VerticalAlignment.Bottom;
            switch (this.HorizontalAlignment)
            {
                case HorizontalAlignmentStyle.Left:
                    cellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
                    break;
                case HorizontalAlignmentStyle.Center:
                    cellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                    break;
                default:
                    cellStyle.Alignment = NPOI.SS.UserModel.HorizontalAlignment.General;
                    break;
            }

            cellStyle.WrapText = this.WrapText;
            cellStyle.IsLocked = this.Locked;
        }

        /// <summary>
        /// Gets the index of the workbook palette's colour nearest to a colour.
        /// </summary>
        private static short ColorIndex(HSSFWorkbook workbook, System.Drawing.Color color)
        {
            return workbook.GetCustomPalette().FindSimilarColor(color.R, color.G, color.B).Indexed;
        }
    }

    /// <summary>
    /// The font of a cell style.
    /// </summary>
    public sealed class ExcelFont
    {
        /// <summary>
        /// The weight of bold text.
        /// </summary>
        public const int BoldWeight = 700;

        /// <summary>
        /// Initializes a new instance of the ExcelFont class: normal weight (400), upright, automatic colour.
        /// </summary>
        internal ExcelFont()
        {
            this.Weight = 400;
        }

        /// <summary>
        /// Gets or sets whether the text is italic.
        /// </summary>
        public bool Italic { get; set; }

        /// <summary>
        /// Gets or sets the weight, from 100 to 1000; 400 is normal, BoldWeight is bold.
        /// </summary>
        public int Weight { get; set; }

        /// <summary>
        /// Gets or sets the colour; Color.Empty is automatic.
        /// </summary>
        public System.Drawing.Color Color { get; set; }
    }

    /// <summary>
    /// The borders of a cell style.
    /// </summary>
    public sealed class CellBorders
    {
        /// <summary>
        /// Gets the line style of the outside borders.
        /// </summary>
        internal LineStyle LineStyle { get; private set; }

        /// <summary>
        /// Gets the colour of the outside borders.
        /// </summary>
        internal System.Drawing.Color Color { get; private set; }

        /// <summary>
        /// Sets the given borders (MultipleBorders.Outside: all four sides) to a colour and line style.
        /// </summary>
        public void SetBorders(MultipleBorders multipleBorders, System.Drawing.Color lineColor, LineStyle lineStyle)
        {
            this.Color = lineColor;
            this.LineStyle = lineStyle;
        }
    }
}

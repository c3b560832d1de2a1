// Stand-in for GemBox.Spreadsheet: written for this project, only the members SG2008 uses.
// The workbook is NPOI 2.4.1's HSSFWorkbook, which writes the .xls file; cell styles are gathered per cell and
// turned into shared HSSF styles when the file is saved.
namespace GemBox.Spreadsheet
{
    using System.Collections.Generic;
    using System.IO;
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;

    /// <summary>
    /// The licence of the library.
    /// </summary>
    public static class SpreadsheetInfo
    {
        /// <summary>
        /// Takes the licence key. Nothing behind the stand-in checks it.
        /// </summary>
        public static void SetLicense(string serialKey)
        {
        }
    }

    /// <summary>
    /// A workbook of worksheets, saved as .xls.
    /// </summary>
    public sealed class ExcelFile
    {
        /// <summary>
        /// The HSSF styles made so far, by the settings they were made from.
        /// </summary>
        private readonly Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();

        /// <summary>
        /// Initializes a new instance of the ExcelFile class with no worksheets.
        /// </summary>
        public ExcelFile()
        {
            this.Workbook = new HSSFWorkbook();
            this.Worksheets = new ExcelWorksheetCollection(this);
        }

        /// <summary>
        /// Gets or sets whether the file is protected: when saved, every worksheet is protected (with an empty
        /// password), so that locked cells cannot be changed.
        /// </summary>
        public bool Protected { get; set; }

        /// <summary>
        /// Gets the worksheets.
        /// </summary>
        public ExcelWorksheetCollection Worksheets { get; private set; }

        /// <summary>
        /// Gets the HSSF workbook.
        /// </summary>
        internal HSSFWorkbook Workbook { get; private set; }

        /// <summary>
        /// Saves the workbook as an .xls file, replacing any file of that name.
        /// </summary>
        public void SaveXls(string fileName)
        {
            foreach (ExcelWorksheet sheet in this.Worksheets.Items)
            {
                sheet.ApplyStyles();
                if (this.Protected)
                {
                    sheet.Sheet.ProtectSheet(string.Empty);
                }
            }

            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                this.Workbook.Write(stream);
            }
        }

        /// <summary>
        /// Gets the HSSF style for the settings of a cell style, making it the first time.
        /// </summary>
        internal ICellStyle GetCellStyle(CellStyle style)
        {
            string key = style.Key;
            ICellStyle cellStyle;
            if (!this.styles.TryGetValue(key, out cellStyle))
            {
                cellStyle = this.Workbook.CreateCellStyle();
                style.WriteTo(cellStyle, this.Workbook);
                this.styles.Add(key, cellStyle);
            }

            return cellStyle;
        }
    }

    /// <summary>
    /// The worksheets of an ExcelFile.
    /// </summary>
    public sealed class ExcelWorksheetCollection
    {
        /// <summary>
        /// The file the worksheets belong to.
        /// </summary>
        private readonly ExcelFile file;

        /// <summary>
        /// Initializes a new instance of the ExcelWorksheetCollection class.
        /// </summary>
        internal ExcelWorksheetCollection(ExcelFile file)
        {
            this.file = file;
            this.Items = new List<ExcelWorksheet>();
        }

        /// <summary>
        /// Gets the worksheets in their order.
        /// </summary>
        internal List<ExcelWorksheet> Items { get; private set; }

        /// <summary>
        /// Adds a worksheet with the given name at the end.
        /// </summary>
        public ExcelWorksheet Add(string name)
        {
            ExcelWorksheet sheet = new ExcelWorksheet(this.file, this.file.Workbook.CreateSheet(name));
            this.Items.Add(sheet);
            return sheet;
        }
    }
}

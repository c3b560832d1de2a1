/*
 * Shows a side-by-side comparison of two product groups, one tab per property type. On load it
 * reads translated texts, queries both groups to build the three header labels and the
 * comparison-query inputs, logs the comparison, and then builds one Infragistics grid per property
 * type that has rows. Each grid's InitializeRow handler replaces the -10 and -20 markers with
 * text, marks File rows as clickable links, and judges each rule with a smiley for the own-brand
 * side. Column widths live in user settings shared by every tab: they are saved when a tab is
 * left, on OK and on closing, and reapplied when a tab is shown. Print and Save walk the same
 * grids to write a PDF with iTextSharp or an XLS with GemBox, and then open the written file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using SG2008.Properties;
using GemBox.Spreadsheet;
using Infragistics.Win.UltraWinGrid;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace SG2008
{
  public partial class Comparison : Form
  {
    /// <summary>
    /// Group ids given to the constructor; they feed every group query, the comparison query, the
    /// log entry and the favourites dialog.
    /// </summary>
    private int compareGroupId;
    private int withGroupId;
    /// <summary>
    /// Translated captions filled in by LoadTranslations; LoadTabGrid uses them as column headers,
    /// so LoadTranslations must run before LoadTabs.
    /// </summary>
    private string ultraGridHeaderProperty;
    private string ultraGridHeaderPositiveComment;
    private string ultraGridHeaderNegativeComment;
    /// <summary>
    /// Producer descriptions read during load; LoadTabGrid uses them as the captions of the two
    /// value columns.
    /// </summary>
    private string compareProducerDescription;
    private string withProducerDescription;
    /// <summary>
    /// Translated word that goes in front of a dedicated module description in the compare and with
    /// labels; it is set by LoadTranslations, which runs first in ComparisonOnLoad.
    /// </summary>
    private string labelWithModule;
    /// <summary>
    /// True when the compare group's producer description equals the literal tested in
    /// ComparisonOnLoad; the smiley rule uses it to decide which column is the own-brand side that
    /// is judged against the other.
    /// </summary>
    private bool dravevioIsCompareGroup;
    /// <summary>
    /// Master-data producer id of whichever group is not the own-brand side; it is passed to the
    /// comparison query in LoadTabGrid.
    /// </summary>
    private int nonDravevioProducerId;
    /// <summary>
    /// Property ids of Type, RangesOfApplications and Typology, always read from the compare group
    /// and passed to the comparison query.
    /// </summary>
    private int idType;
    private int idRangesOfApplications;
    private int idTypology;
    private string fileNotFoundErrorText;
    private string viewFileText;
    private string fileNotAvailableText;
    private string fileNotApplicableText;

    #region Protected Types

    /// <summary>
    /// Styles shared by the PDF helper CreatePdfCellStyle and the Excel helper SetCellStyle;
    /// SetCellStyle has no LeftHeader case, so an Excel cell given that style keeps its default
    /// look.
    /// </summary>
    protected enum CellStyle
    {
      TopHeader,
      LeftHeader,
      DisplayTextCentered,
      DisplayTextLefted
    }

    #endregion Protected Types

    #region Public Constructors

    /// <summary>
    /// Initializes a new instance of the Comparison class.
    /// </summary>
    /// <param name="compareGroupIdIn">The first group to compare.</param>
    /// <param name="withGroupIdIn">The second group to compare.</param>
    public Comparison(int compareGroupIdIn, int withGroupIdIn)
    {
      // The ids are stored before anything else so the Load handler, which reads them, finds them
      // set.
      this.compareGroupId = compareGroupIdIn;
      this.withGroupId = withGroupIdIn;
      this.InitializeComponent();
      // Attached after InitializeComponent so the tab control exists; Deselecting saves the widths
      // of the page being left and Selected applies the stored widths to the page being shown, so
      // every tab shows the same widths.
      this.tabControlPropertyTypes.Deselecting += this.TabControlPropertyTypesOnDeselecting;
      this.tabControlPropertyTypes.Selected += this.TabControlPropertyTypesOnSelected;
      // Closing through the title bar also goes through this handler, so widths are saved however
      // the form closes.
      this.FormClosing += this.ComparisonOnFormClosing;
    }

    #endregion Public Constructors

    #region Private Methods

    /// <summary>
    /// Load handler: fills the header labels from both groups, sets the fields the comparison query
    /// needs, writes a log entry and only then builds the tabs.
    /// </summary>
    private void ComparisonOnLoad(object sender, EventArgs e)
    {
      // Must come first: labelWithModule and the column captions it sets are used below and by
      // LoadTabs.
      this.LoadTranslations();

      // Opens the main database for the BolGroups lookups; it is closed again before LoadTabs,
      // which opens its own connection.
      SG2008.DataManagement.BusinessObjectLayer.BolApplication.MdbConnectionOpen();

      SG2008.DataManagement.BusinessObjectLayer.BolPropertyValues bolPropertyValues = new SG2008.DataManagement.BusinessObjectLayer.BolPropertyValues();
      SG2008.DataManagement.BusinessObjectLayer.BolGroups bolGroups = new SG2008.DataManagement.BusinessObjectLayer.BolGroups();

      // Descriptions of the compare group only; they form labelCommonInfo, which is shown once for
      // both groups.
      string compareType = bolGroups.GetPropertyValueDescription(this.compareGroupId, PropertyKey.Type.ToString("G"));
      string compareRangesOfApplications = bolGroups.GetPropertyValueDescription(this.compareGroupId, PropertyKey.RangesOfApplications.ToString("G"));
      string compareTypology = bolGroups.GetPropertyValueDescription(this.compareGroupId, PropertyKey.Typology.ToString("G"));

      // The matching property ids are kept in fields because LoadTabGrid passes them to the
      // comparison query for every tab.
      this.idType = bolGroups.GetPropertyId(this.compareGroupId, PropertyKey.Type.ToString("G"));
      this.idRangesOfApplications = bolGroups.GetPropertyId(this.compareGroupId, PropertyKey.RangesOfApplications.ToString("G"));
      this.idTypology = bolGroups.GetPropertyId(this.compareGroupId, PropertyKey.Typology.ToString("G"));

      // Kept in a field so LoadTabGrid can use it as the caption of the compare value column.
      string compareProducer = bolGroups.GetProducerDescription(this.compareGroupId);
      this.compareProducerDescription = compareProducer;
      int producerId;

      // An exact, case-sensitive match; when the compare group belongs to the own brand, the other
      // producer is looked up from the with group, otherwise from the compare group itself, so
      // nonDravevioProducerId always refers to the opposite side.
      if (compareProducer == "DRAVEVIO")
      {
        this.dravevioIsCompareGroup = true;
        producerId = bolGroups.GetPropertyId(this.withGroupId, PropertyKey.Producer.ToString("G"));
        // Maps the producer property id of the with group to its master-data producer id.
        this.nonDravevioProducerId = new SG2008.DataManagement.BusinessObjectLayer.BolProducers().GetProducersFromMasterDataByPropertyValueId(producerId);
      }
      else
      {
        this.dravevioIsCompareGroup = false;
        producerId = bolGroups.GetPropertyId(this.compareGroupId, PropertyKey.Producer.ToString("G"));
        // Same mapping, taken from the compare group because here it is the other producer.
        this.nonDravevioProducerId = new SG2008.DataManagement.BusinessObjectLayer.BolProducers().GetProducersFromMasterDataByPropertyValueId(producerId);
      }

      string compareSeries = bolGroups.GetPropertyValueDescription(this.compareGroupId, PropertyKey.Series.ToString("G"));
      string compareFrame = bolGroups.GetPropertyValueDescription(this.compareGroupId, PropertyKey.Frame.ToString("G"));
      string comparePerformanceLevel = bolGroups.GetPropertyValueDescription(this.compareGroupId, PropertyKey.PerformanceLevel.ToString("G"));
      string compareTripUnit = bolGroups.GetPropertyValueDescription(this.compareGroupId, PropertyKey.TripUnit.ToString("G"));
      string compareMeasuringUnit = bolGroups.GetPropertyValueDescription(this.compareGroupId, PropertyKey.MeasuringUnit.ToString("G"));
      string compareCommunicationUnit = bolGroups.GetPropertyValueDescription(this.compareGroupId, PropertyKey.CommunicationUnit.ToString("G"));
      // Raw values, not descriptions: they are only tested against "-10" below to choose between
      // the dedicated module and the general unit.
      string compareDedicatedMeasuringUnit = bolGroups.GetPropertyValue(this.compareGroupId, PropertyKey.DedicatedMeasuringUnit.ToString("G"));
      string compareDedicatedCommunicationUnit = bolGroups.GetPropertyValue(this.compareGroupId, PropertyKey.DedicatedCommunicationUnit.ToString("G"));
      string compareDedicatedMeasuringUnitDescription = bolGroups.GetPropertyValueDescription(this.compareGroupId, PropertyKey.DedicatedMeasuringUnit.ToString("G"));
      string compareDedicatedCommunicationUnitDescription = bolGroups.GetPropertyValueDescription(this.compareGroupId, PropertyKey.DedicatedCommunicationUnit.ToString("G"));

      // Kept in a field for the caption of the with value column.
      string withProducer = bolGroups.GetProducerDescription(this.withGroupId);
      this.withProducerDescription = withProducer;
      string withSeries = bolGroups.GetPropertyValueDescription(this.withGroupId, PropertyKey.Series.ToString("G"));
      string withFrame = bolGroups.GetPropertyValueDescription(this.withGroupId, PropertyKey.Frame.ToString("G"));
      string withPerformanceLevel = bolGroups.GetPropertyValueDescription(this.withGroupId, PropertyKey.PerformanceLevel.ToString("G"));
      string withTripUnit = bolGroups.GetPropertyValueDescription(this.withGroupId, PropertyKey.TripUnit.ToString("G"));
      string withMeasuringUnit = bolGroups.GetPropertyValueDescription(this.withGroupId, PropertyKey.MeasuringUnit.ToString("G"));
      string withCommunicationUnit = bolGroups.GetPropertyValueDescription(this.withGroupId, PropertyKey.CommunicationUnit.ToString("G"));
      string withDedicatedMeasuringUnit = bolGroups.GetPropertyValue(this.withGroupId, PropertyKey.DedicatedMeasuringUnit.ToString("G"));
      string withDedicatedCommunicationUnit = bolGroups.GetPropertyValue(this.withGroupId, PropertyKey.DedicatedCommunicationUnit.ToString("G"));
      string withDedicatedMeasuringUnitDescription = bolGroups.GetPropertyValueDescription(this.withGroupId, PropertyKey.DedicatedMeasuringUnit.ToString("G"));
      string withDedicatedCommunicationUnitDescription = bolGroups.GetPropertyValueDescription(this.withGroupId, PropertyKey.DedicatedCommunicationUnit.ToString("G"));

      this.labelCommonInfo.Text = compareType + " " + compareRangesOfApplications + " " + compareTypology;

      // Builds "producer series frame level tripunit", then appends the measuring and
      // communication parts, each after a comma.
      this.labelCompareInfo.Text = compareProducer + " " + compareSeries + " " + compareFrame + " " + comparePerformanceLevel + " " + compareTripUnit;
      // A raw value other than "-10" shows the dedicated module as ", <labelWithModule>
      // <description>"; "-10" falls back to the general unit description, e.g. ", X" when
      // MeasuringUnit is X.
      if (compareDedicatedMeasuringUnit != "-10")
      {
        this.labelCompareInfo.Text += ", " + this.labelWithModule + " " + compareDedicatedMeasuringUnitDescription;
      }
      else
      {
        this.labelCompareInfo.Text += ", " + compareMeasuringUnit;
      }

      if (compareDedicatedCommunicationUnit != "-10")
      {
        this.labelCompareInfo.Text += ", " + this.labelWithModule + " " + compareDedicatedCommunicationUnitDescription;
      }
      else
      {
        this.labelCompareInfo.Text += ", " + compareCommunicationUnit;
      }

      // Same layout as the compare label, built from the with group's values.
      this.labelWithInfo.Text = withProducer + " " + withSeries + " " + withFrame + " " + withPerformanceLevel + " " + withTripUnit;
      if (withDedicatedMeasuringUnit != "-10")
      {
        this.labelWithInfo.Text += ", " + this.labelWithModule + " " + withDedicatedMeasuringUnitDescription;
      }
      else
      {
        this.labelWithInfo.Text += ", " + withMeasuringUnit;
      }

      if (withDedicatedCommunicationUnit != "-10")
      {
        this.labelWithInfo.Text += ", " + this.labelWithModule + " " + withDedicatedCommunicationUnitDescription;
      }
      else
      {
        this.labelWithInfo.Text += ", " + withCommunicationUnit;
      }

      // The location part joins the two ids with a dash, e.g. groups 12 and 34 give "12-34".
      string logAction = "GroupsComparison";
      string logLocation = compareGroupId.ToString() + "-" + withGroupId.ToString();
      string logItem = this.labelCommonInfo.Text + " " + this.labelCompareInfo.Text + " " + this.labelVersus.Text + " " + this.labelCommonInfo.Text + " " + this.labelWithInfo.Text;

      Logger.LogAction(logAction, logLocation, logItem);

      // Closed before LoadTabs, which opens the connection again for the per-type queries.
      SG2008.DataManagement.BusinessObjectLayer.BolApplication.MdbConnectionClose();

      // Runs last because LoadTabGrid needs the producer descriptions, the property ids and
      // nonDravevioProducerId set above.
      this.LoadTabs();
      this.tabsLoaded = true;
    }

    private void ButtonOkOnClick(object sender, EventArgs e)
    {
      // Column widths are shared across all tabs through the settings, so the ones on the visible
      // grid are saved before closing; a comparison without tabs has none.
      if (this.tabControlPropertyTypes.SelectedTab != null)
      {
        // Each tab's first control is the grid that LoadTabs put there; Close then raises
        // FormClosing, which saves the same widths again.
        this.UpdateSettings((UltraGrid)this.tabControlPropertyTypes.SelectedTab.Controls[0]);
      }

      this.Close();
    }

    /// <summary>
    /// Writes every tab as a section of an A4 PDF, with a bold summary of the three labels at the
    /// top and a six-column table per tab, and then opens the file.
    /// </summary>
    private void ButtonPrintOnClick(object sender, EventArgs e)
    {
      SaveFileDialog sfd = new SaveFileDialog();
      sfd.DefaultExt = "pdf";
      sfd.Filter = "pdf files|*.pdf";

      if (sfd.ShowDialog() == DialogResult.OK)
      {
        // An empty name writes nothing.
        if (!string.IsNullOrEmpty(sfd.FileName))
        {
          iTextSharp.text.Document document = new Document(PageSize.A4);
          PdfWriter writer;
          try
          {
            // FileMode.Create truncates an existing file; any failure to open the stream is
            // reported with the same "file open" message and nothing is written.
            writer = PdfWriter.GetInstance(document, new FileStream(sfd.FileName, System.IO.FileMode.Create));
          }
          catch
          {
            MessageBox.Show("A file with the name '" + sfd.FileName + "' seems to be currently open.\r\nPlease close the file before exporting again.");
            return;
          }

          // The translations database is opened only for the two texts and closed before the
          // document is built.
          SG2008.DataManagement.BusinessObjectLayer.BolApplication.MdbConnectionOpen(SG2008.DataManagement.BusinessObjectLayer.BolApplication.TargetDataBase.SG2008Translations);

          string pageText = SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Comparison", "Page");
          string companyConfidentialText = SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Main", "toolStripStatusLabelCompanyConfidential");

          SG2008.DataManagement.BusinessObjectLayer.BolApplication.MdbConnectionClose();

          // Header line: confidential text, logged user and the current time as dd/MM/yyyy
          // HH:mm:ss, right aligned without border.
          iTextSharp.text.Phrase headerPhrase = new iTextSharp.text.Phrase(companyConfidentialText + " - " + Program.LoggedUser + " - " + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
          HeaderFooter header = new HeaderFooter(headerPhrase, false);
          header.Alignment = iTextSharp.text.Element.ALIGN_RIGHT;
          header.Border = 0;
          document.Header = header;
          // Passing true makes iTextSharp append the page number after the translated "Page "
          // text.
          HeaderFooter footer = new HeaderFooter(new Phrase(pageText + " "), true);
          footer.Border = 0;
          document.Footer = footer;

          document.Open();

          // One logo image instance, converted from the GIF resource, is added again at the top of
          // every tab section.
          iTextSharp.text.Image imageDRAVEVIOLogo = iTextSharp.text.Image.GetInstance(Resources.DRAVEVIOLogo2, System.Drawing.Imaging.ImageFormat.Gif);
          imageDRAVEVIOLogo.BackgroundColor = iTextSharp.text.Color.WHITE;
          imageDRAVEVIOLogo.Alignment = iTextSharp.text.Element.ALIGN_LEFT;

          // The summary is written once, before the first tab; each label sits on its own line,
          // followed by a blank line.
          string headerText = "\r\n" + this.labelCommonInfo.Text + "\r\n" + this.labelCompareInfo.Text + "\r\n" + this.labelVersus.Text + "\r\n" + this.labelWithInfo.Text + "\r\n \r\n";
          iTextSharp.text.Phrase p1Header = new Phrase(headerText);
          p1Header.Font.SetStyle(iTextSharp.text.Font.BOLD);
          document.Add(p1Header);

          // Every tab page becomes one section, ending with its table, the confidential image and
          // a page break.
          for (int s = 0; s < this.tabControlPropertyTypes.TabPages.Count; s++)
          {
            // Table row index: row 0 holds the header, and each printed grid row increments it
            // before its cells are added, so the first data row lands in row 1 and skipped rows
            // leave no gaps.
            int counter = 0;
            document.Add(imageDRAVEVIOLogo);
            document.Add(new Phrase(this.tabControlPropertyTypes.TabPages[s].Text));
            // Six columns match the six columns LoadTabGrid adds; the data-table columns are
            // hidden by NewColumnLoadStyle.Hide, so IsVisibleInLayout keeps them out of the table
            // and the visible count stays at six.
            Table table = new Table(6, 1);
            table.AutoFillEmptyCells = true;
            table.CellsFitPage = true;
            table.Cellpadding = 2f;
            table.Border = 0;
            UltraGrid myGrid = (UltraGrid)this.tabControlPropertyTypes.TabPages[s].Controls[0];

            int gridCol = 0;
            for (int loops = 0; loops < myGrid.DisplayLayout.Bands[0].Columns.Count; loops++)
            {
              if (myGrid.DisplayLayout.Bands[0].Columns[loops].IsVisibleInLayout)
              {
                iTextSharp.text.Cell cell = this.CreatePdfCellStyle(myGrid.DisplayLayout.Bands[0].Columns[loops].Header.Caption, CellStyle.TopHeader);
                // Point(row, column) places the cell; gridCol counts only visible columns, so
                // hidden ones leave no empty cells.
                table.AddCell(cell, new Point(counter, gridCol));
                gridCol++;
              }
            }

            // A row is skipped if any of its cells is underlined; InitializeRow underlines only
            // File-format cells that have a file, so those rows never reach the PDF, while the
            // Excel export keeps them.
            for (int loop = 0; loop < myGrid.Rows.Count; loop++)
            {
              gridCol = 0;
              bool doNotPrintRow = false;
              for (int loops = 0; loops < myGrid.DisplayLayout.Bands[0].Columns.Count; loops++)
              {
                if (myGrid.Rows[loop].Cells[loops].Appearance.FontData.Underline == Infragistics.Win.DefaultableBoolean.True)
                {
                  doNotPrintRow = true;
                  break;
                }
              }

              if (doNotPrintRow)
              {
                continue;
              }

              counter++;
              for (int loops = 0; loops < myGrid.DisplayLayout.Bands[0].Columns.Count; loops++)
              {
                if (myGrid.DisplayLayout.Bands[0].Columns[loops].IsVisibleInLayout)
                {
                  CellStyle cellStyleTxt;

                  // The band column at index 1 always gets the LeftHeader style; every other cell
                  // follows the grid cell's horizontal alignment, centred or left.
                  if (loops == 1)
                  {
                    cellStyleTxt = Comparison.CellStyle.LeftHeader;
                  }
                  else
                  {
                    if (myGrid.Rows[loop].Cells[loops].Appearance.TextHAlign == Infragistics.Win.HAlign.Center)
                    {
                      cellStyleTxt = Comparison.CellStyle.DisplayTextCentered;
                    }
                    else
                    {
                      cellStyleTxt = Comparison.CellStyle.DisplayTextLefted;
                    }
                  }

                  iTextSharp.text.Cell cell;
                  // Cells with a background image, which InitializeRow sets only on the smiley
                  // column, get the image at half size instead of their text; other cells print
                  // their value, or nothing when the value is null.
                  if (myGrid.Rows[loop].Cells[loops].Appearance.ImageBackground == null)
                  {
                    cell = this.CreatePdfCellStyle(myGrid.Rows[loop].Cells[loops].Value != null ? myGrid.Rows[loop].Cells[loops].Value.ToString() : string.Empty, cellStyleTxt);
                  }
                  else
                  {
                    cell = this.CreatePdfCellStyle(string.Empty, cellStyleTxt);
                    iTextSharp.text.Image i = iTextSharp.text.Image.GetInstance(myGrid.Rows[loop].Cells[loops].Appearance.ImageBackground, System.Drawing.Imaging.ImageFormat.Bmp);
                    i.BackgroundColor = iTextSharp.text.Color.WHITE;
                    i.ScalePercent(50f);
                    cell.Add(i);
                  }

                  table.AddCell(cell, new Point(counter, gridCol));
                  gridCol++;
                }
              }
            }

            // The confidential image goes at absolute position x=400, y=0 on the current page;
            // ScaleToFit keeps the 96/299 ratio, so an image of 598 by 299 fits into 192 by 96.
            document.Add(table);
            iTextSharp.text.Image imageAtBottomOfPdf = iTextSharp.text.Image.GetInstance(Resources.CompanyConfidential, System.Drawing.Imaging.ImageFormat.Png);
            imageAtBottomOfPdf.ScaleToFit(imageAtBottomOfPdf.Width * 96 / 299, imageAtBottomOfPdf.Height * 96 / 299);
            imageAtBottomOfPdf.SetAbsolutePosition(400f, 0f);
            document.Add(imageAtBottomOfPdf);
            // Starts the next tab on a fresh page, after the table and the image.
            document.NewPage();
          }

          // Closing the document flushes and closes the file stream given to PdfWriter.
          document.Close();

          //OPENING THE PDF FILE 
          int timestamp = 0;
          while (timestamp < 5000000)
          {
            timestamp++;
          }

          // Starts the saved file by name, so the viewer associated with .pdf opens it.
          Process procc = new Process();
          procc.EnableRaisingEvents = false;
          procc.StartInfo.FileName = sfd.FileName;
          procc.Start();
        }
      }
    }

    /// <summary>
    /// Copies sourceFile to outputFile with img drawn under the content of every page, in the top
    /// right corner; when sourceFile does not exist only a message box appears and no output is
    /// written.
    /// </summary>
    public void AddWatermarkImage(string sourceFile, string outputFile, iTextSharp.text.Image img)
    {
      PdfReader pdfReader;
      PdfStamper pdfStamper;
      PdfContentByte cb;
      int nuOfPages = 0;

      try
      {
        if (System.IO.File.Exists(sourceFile))
        {
          pdfReader = new PdfReader(sourceFile);
          // Only page 1's size, rotation included, is read; the position computed from it is used
          // on every page.
          iTextSharp.text.Rectangle pageSize = pdfReader.GetPageSizeWithRotation(1);
          pdfStamper = new PdfStamper(pdfReader,
                   new System.IO.FileStream(outputFile, System.IO.FileMode.Create));

          // Same 96/299 scaling as in the print export: a 598 by 299 image fits into 192 by 96.
          img.ScaleToFit(img.Width * 96 / 299, img.Height * 96 / 299);
          // Right and top aligned: on a 595 by 842 page a 192 by 96 image is placed at (403, 746).
          float ImagePosFromLeft = pageSize.Width - img.ScaledWidth;
          float ImagePosFromBottom = pageSize.Height - img.ScaledHeight;

          img.SetAbsolutePosition(ImagePosFromLeft, ImagePosFromBottom);
          nuOfPages = pdfReader.NumberOfPages;

          for (int i = 1; i <= nuOfPages; i++)
          {
            // GetUnderContent draws beneath the existing page content, so text stays readable over
            // the image; pages are numbered from 1.
            cb = pdfStamper.GetUnderContent(i);
            cb.AddImage(img);
          }

          // The stamper is closed first because closing it writes outputFile from the reader's
          // pages.
          pdfStamper.Close();
          pdfReader.Close();
        }
        else
        {
          System.Windows.Forms.MessageBox.Show("File Does Not Exist", "Missing File");
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Writes one protected worksheet per tab: five italic, merged summary rows, then the grid's
    /// visible columns with their header, and opens the file afterwards.
    /// </summary>
    private void ButtonSaveOnClick(object sender, EventArgs e)
    {
      // Export to XLS.
      SaveFileDialog sfd = new SaveFileDialog();
      sfd.DefaultExt = "xls";
      sfd.Filter = "xls files|*.xls";

      if (sfd.ShowDialog() == DialogResult.OK)
      {
        // Processes pending window messages before the export starts.
        Application.DoEvents();
        if (!string.IsNullOrEmpty(sfd.FileName))
        {
          // GemBox needs its license set before the first ExcelFile is created.
          SpreadsheetInfo.SetLicense("XXXX-XXXX-XXXX-XXXX");
          ExcelFile excelFile = new ExcelFile();
          // Together with Locked on every styled cell this makes the workbook read-only in Excel.
          excelFile.Protected = true;
          for (int s = 0; s < this.tabControlPropertyTypes.TabPages.Count; s++)
          {
            // The worksheet takes the tab's text as its name.
            ExcelWorksheet sheet = excelFile.Worksheets.Add(this.tabControlPropertyTypes.TabPages[s].Text);
            sheet.ViewOptions.ShowGridLines = false;

            // Rows 0 to 4 hold a fixed "Company Confidential" line and the four header labels,
            // each merged over columns A to F so the text spans the table width.
            ExcelCell c = sheet.Cells[0, 0];
            this.SetCell(ref c, "Company Confidential", CellStyle.DisplayTextLefted);
            c.Style.Font.Italic = true;
            CellRange cRange = sheet.Cells.GetSubrange("A1", "F1");
            cRange.Merged = true;

            c = sheet.Cells[1, 0];
            this.SetCell(ref c, this.labelCommonInfo.Text, CellStyle.DisplayTextLefted);
            c.Style.Font.Italic = true;
            cRange = sheet.Cells.GetSubrange("A2", "F2");
            cRange.Merged = true;

            c = sheet.Cells[2, 0];
            this.SetCell(ref c, this.labelCompareInfo.Text, CellStyle.DisplayTextLefted);
            c.Style.Font.Italic = true;
            cRange = sheet.Cells.GetSubrange("A3", "F3");
            cRange.Merged = true;

            c = sheet.Cells[3, 0];
            this.SetCell(ref c, this.labelVersus.Text, CellStyle.DisplayTextLefted);
            c.Style.Font.Italic = true;
            cRange = sheet.Cells.GetSubrange("A4", "F4");
            cRange.Merged = true;

            c = sheet.Cells[4, 0];
            this.SetCell(ref c, this.labelWithInfo.Text, CellStyle.DisplayTextLefted);
            c.Style.Font.Italic = true;
            cRange = sheet.Cells.GetSubrange("A5", "F5");
            cRange.Merged = true;

            // Sheet row 5 takes the column headers; each grid row then moves down one row, so the
            // first data row is sheet row 6.
            int gridRow = 5;
            UltraGrid myGrid = (UltraGrid)this.tabControlPropertyTypes.TabPages[s].Controls[0];

            int gridCol = 0;
            for (int loops = 0; loops < myGrid.DisplayLayout.Bands[0].Columns.Count; loops++)
            {
              if (myGrid.DisplayLayout.Bands[0].Columns[loops].IsVisibleInLayout)
              {
                // gridCol counts only visible columns, so the hidden data columns leave no gaps in
                // the sheet.
                c = sheet.Cells[gridRow, gridCol];
                this.SetCell(ref c, myGrid.DisplayLayout.Bands[0].Columns[loops].Header.Caption, CellStyle.TopHeader);
                gridCol++;
              }
            }

            // Unlike the PDF export, every grid row is written here, File rows included.
            for (int loop = 0; loop < myGrid.Rows.Count; loop++)
            {
              gridRow++;
              gridCol = 0;
              for (int loops = 0; loops < myGrid.DisplayLayout.Bands[0].Columns.Count; loops++)
              {
                if (myGrid.DisplayLayout.Bands[0].Columns[loops].IsVisibleInLayout)
                {
                  c = sheet.Cells[gridRow, gridCol];
                  string t = string.Empty;
                  if (myGrid.Rows[loop].Cells[loops].Value != null)
                  {
                    t = myGrid.Rows[loop].Cells[loops].Value.ToString();
                  }

                  // Smiley cells have an image but a transparent value, so their Tag, ":-)" or
                  // ":-(" as set by InitializeRow, is written as the text instead.
                  if (myGrid.Rows[loop].Cells[loops].Appearance.ImageBackground != null)
                  {
                    t = myGrid.Rows[loop].Cells[loops].Tag.ToString();
                  }

                  // The cell's horizontal alignment in the grid chooses between the centred and
                  // the left style.
                  if (myGrid.Rows[loop].Cells[loops].Appearance.TextHAlign == Infragistics.Win.HAlign.Center)
                  {
                    this.SetCell(ref c, t, CellStyle.DisplayTextCentered);
                  }
                  else
                  {
                    this.SetCell(ref c, t, CellStyle.DisplayTextLefted);
                  }

                  gridCol++;
                }
              }
            }

            // Fixed widths for the six columns A to F, the same span the summary rows are merged
            // over.
            sheet.Columns[0].Width = 8000;
            sheet.Columns[1].Width = 9000;
            sheet.Columns[2].Width = 9000;
            sheet.Columns[3].Width = 9000;
            sheet.Columns[4].Width = 9000;
            sheet.Columns[5].Width = 900;
          }

          try
          {
            // Any failure to save is reported as a file left open, and the method returns without
            // opening anything.
            excelFile.SaveXls(sfd.FileName);
          }
          catch
          {
            MessageBox.Show("A file with the name '" + sfd.FileName + "' seems to be currently open.\r\nPlease close the file before exporting again.");
            return;
          }

          // Opens the saved workbook through the program associated with .xls.
          Process proc = new Process();
          proc.EnableRaisingEvents = false;
          proc.StartInfo.FileName = sfd.FileName;
          proc.Start();
        }
      }
    }

    /// <summary>
    /// Opens the favourites dialog modally with both group ids.
    /// </summary>
    private void ButtonAddToFavoritesOnClick(object sender, EventArgs e)
    {
      AddFavourite f = new AddFavourite(this.compareGroupId, this.withGroupId);
      f.ShowDialog();
    }

    /// <summary>
    /// Every activation is cancelled, so no grid cell becomes active or editable; an underlined
    /// cell, i.e. a File row with a file, first opens the file named by the raw value of its
    /// column.
    /// </summary>
    private void UltraGridPropertiesOnBeforeCellActivate(object sender, CancelableCellEventArgs e)
    {
      if (e.Cell.Appearance.FontData.Underline == Infragistics.Win.DefaultableBoolean.True)
      {
        if (e.Cell.Column.Key == "ValueDescriptionCompare")
        {
          // The raw value column holds the file name; the description cell only shows
          // viewFileText.
          this.OpenFile(e.Cell.Row.Cells["ValueCompare"].Value.ToString());
        }

        if (e.Cell.Column.Key == "ValueDescriptionWith")
        {
          this.OpenFile(e.Cell.Row.Cells["ValueWith"].Value.ToString());
        }
      }

      // After cancelling, both the row and the cell are deactivated and the active row is moved
      // back and forth with the two grid actions.
      e.Cancel = true;
      e.Cell.Row.Activated = false;
      e.Cell.Activated = false;
      ((UltraGrid)sender).PerformAction(UltraGridAction.PrevRowFirstCell);
      ((UltraGrid)sender).PerformAction(UltraGridAction.NextRowFirstCell);
    }

    /// <summary>
    /// Runs for each row as the grid binds it: turns marker values into text, sets the smiley, and
    /// makes File rows into links.
    /// </summary>
    private void UltraGridPropertiesOnInitializeRow(object sender, InitializeRowEventArgs e)
    {
      #region Format ComparisonValues (-10/-20)

      // Values -10 and -20 in the description columns are shown as the program's not-applicable
      // and not-declared texts; other values are left unchanged.
      switch (e.Row.Cells["ValueDescriptionCompare"].Value.ToString())
      {
        case "-10":
          e.Row.Cells["ValueDescriptionCompare"].Value = Program.PropertyNotApplicableText;
          break;
        case "-20":
          e.Row.Cells["ValueDescriptionCompare"].Value = Program.PropertyNotDeclaredText;
          break;
      }

      switch (e.Row.Cells["ValueDescriptionWith"].Value.ToString())
      {
        case "-10":
          e.Row.Cells["ValueDescriptionWith"].Value = Program.PropertyNotApplicableText;
          break;
        case "-20":
          e.Row.Cells["ValueDescriptionWith"].Value = Program.PropertyNotDeclaredText;
          break;
      }

      #endregion Format ComparisonValues (-10/-20)

      #region Item Comparison Result (Smiley)

      // The decimal separator is swapped to the current culture's one: under a "," culture "1.5"
      // becomes "1,5", so the TryParse calls below use the culture's separator.
      string numberSymbol = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == "." ? "." : ",";
      string opposedNumberSymbol = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == "." ? "," : ".";

      string ruleDescription = e.Row.Cells["Description"].Value.ToString().Replace(opposedNumberSymbol, numberSymbol);
      string format = e.Row.Cells["Format"].Value.ToString().Replace(opposedNumberSymbol, numberSymbol);
      string valueCompare = e.Row.Cells["ValueCompare"].Value.ToString().Replace(opposedNumberSymbol, numberSymbol);
      string rankCompare = e.Row.Cells["RankCompare"].Value.ToString().Replace(opposedNumberSymbol, numberSymbol);
      string valueWith = e.Row.Cells["ValueWith"].Value.ToString().Replace(opposedNumberSymbol, numberSymbol);
      string rankWith = e.Row.Cells["RankWith"].Value.ToString().Replace(opposedNumberSymbol, numberSymbol);
      string ruleOrder = e.Row.Cells["RuleOrder"].Value.ToString().Replace(opposedNumberSymbol, numberSymbol);
      string dravevioWinsIf = e.Row.Cells["DRAVEVIOWinsIF"].Value.ToString().Replace(opposedNumberSymbol, numberSymbol);
      string dravevioLosesIf = e.Row.Cells["DRAVEVIOLosesIF"].Value.ToString().Replace(opposedNumberSymbol, numberSymbol);

      decimal valueCompareDecimal = 0;
      decimal valueWithDecimal = 0;

      decimal ruleOrderDecimal;
      decimal rankCompareDecimal;
      decimal rankWithDecimal;
      decimal dravevioWinsIfDecimal;
      decimal dravevioLosesIfDecimal;

      // A smiley is only judged when order, win and lose factors are present and every number
      // parses, including both ranks even for Number rules, and neither raw value is -10 or -20;
      // otherwise the smiley cell stays empty.
      if (ruleOrder != string.Empty && dravevioWinsIf != string.Empty && dravevioLosesIf != string.Empty && decimal.TryParse(ruleOrder, out ruleOrderDecimal) && decimal.TryParse(rankCompare, out rankCompareDecimal) && decimal.TryParse(rankWith, out rankWithDecimal) && decimal.TryParse(dravevioWinsIf, out dravevioWinsIfDecimal) && decimal.TryParse(dravevioLosesIf, out dravevioLosesIfDecimal) && valueCompare != "-10" && valueCompare != "-20" && valueWith != "-10" && valueWith != "-20")
      {
        // Remains false when the values for the row's format do not parse, which also leaves the
        // smiley empty.
        bool ruleIsComparable = false;

        // Number rules compare the raw values themselves.
        if (format == "Number")
        {
          decimal valueCompareParse;
          decimal valueWithParse;

          if (decimal.TryParse(valueCompare, out valueCompareParse) && decimal.TryParse(valueWith, out valueWithParse))
          {
            valueCompareDecimal = valueCompareParse;
            valueWithDecimal = valueWithParse;
            ruleIsComparable = true;
          }
        }
        else if (format == "Yes/No")
        {
          decimal valueCompareParse;
          decimal valueWithParse;

          if (decimal.TryParse(valueCompare, out valueCompareParse) && decimal.TryParse(valueWith, out valueWithParse))
          {
            // Invert -1/1 compare values.
            valueCompareDecimal = -1 * valueCompareParse;
            // Negating turns 1 and -1 into -1 and 1, so a rule that prefers higher values favours
            // the side whose raw value was -1.
            valueWithDecimal = -1 * valueWithParse;

            // Revert if -10 or -20.
            if (valueCompareParse == -10 || valueCompareParse == -20)
            {
              valueCompareDecimal = -1 * valueCompareDecimal;
            }

            if (valueWithParse == -10 || valueWithParse == -20)
            {
              valueWithDecimal = -1 * valueWithDecimal;
            }

            ruleIsComparable = true;
          }
        }
        else
        {
          // Every other format compares the ranks instead of the values.
          if (decimal.TryParse(rankCompare, out rankCompareDecimal) && decimal.TryParse(rankWith, out rankWithDecimal))
          {
            valueCompareDecimal = decimal.Parse(rankCompare);
            valueWithDecimal = decimal.Parse(rankWith);
            ruleIsComparable = true;
          }
        }

        if (ruleIsComparable)
        {
          bool hasWon = false;
          bool hasLost = false;

          // Rule order 1 means higher is better: own > other × WinsIf wins, own < other × LosesIf
          // loses. Any other order means lower is better, with the factors swapped. Example with
          // order 1, WinsIf 1.1, LosesIf 0.9 and other = 100: own 120 wins (120 > 110), own 85
          // loses (85 < 90), own 100 gets no smiley.
          if (ruleOrderDecimal == 1)
          {
            // dravevioIsCompareGroup decides which column is the own-brand side, so the comparison
            // always judges that side against the other, whichever column it sits in.
            if (this.dravevioIsCompareGroup)
            {
              hasWon = valueCompareDecimal > (valueWithDecimal * dravevioWinsIfDecimal);
              hasLost = valueCompareDecimal < (valueWithDecimal * dravevioLosesIfDecimal);
            }
            else
            {
              hasWon = valueWithDecimal > (valueCompareDecimal * dravevioWinsIfDecimal);
              hasLost = valueWithDecimal < (valueCompareDecimal * dravevioLosesIfDecimal);
            }
          }
          else
          {
            if (this.dravevioIsCompareGroup)
            {
              hasWon = valueCompareDecimal < (valueWithDecimal * dravevioLosesIfDecimal);
              hasLost = valueCompareDecimal > (valueWithDecimal * dravevioWinsIfDecimal);
            }
            else
            {
              hasWon = valueWithDecimal < (valueCompareDecimal * dravevioLosesIfDecimal);
              hasLost = valueWithDecimal > (valueCompareDecimal * dravevioWinsIfDecimal);
            }
          }

          // Won takes precedence when both tests hold; the Value text is hidden by the column's
          // transparent foreground, and the Tag is what the Excel export writes.
          if (hasWon)
          {
            e.Row.Cells["SmileyColumn"].Appearance.ImageBackground = Resources.smiley_winning;
            e.Row.Cells["SmileyColumn"].Tag = ":-)";
            e.Row.Cells["SmileyColumn"].Value = ":-)";
          }
          if (hasLost && !hasWon)
          {
            e.Row.Cells["SmileyColumn"].Appearance.ImageBackground = Resources.smiley_losing;
            e.Row.Cells["SmileyColumn"].Tag = ":-(";
            e.Row.Cells["SmileyColumn"].Value = ":-(";
          }
        }
      }

      #endregion Item Comparison Result (Smiley)

      #region Properties Values Format

      // File rows: a raw value other than -10 or -20 turns the description into an underlined,
      // hand-cursor "view file" link, which the click handler and the PDF skip both rely on; -10
      // shows the not-applicable text, -20 the not-available text.
      if (format == "File")
      {
        // This overwrites the texts the first region put into the description cells for File rows.
        if (e.Row.Cells["ValueCompare"].Value.ToString() != "-10" && e.Row.Cells["ValueCompare"].Value.ToString() != "-20")
        {
          e.Row.Cells["ValueDescriptionCompare"].Appearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
          e.Row.Cells["ValueDescriptionCompare"].Appearance.Cursor = Cursors.Hand;
          e.Row.Cells["ValueDescriptionCompare"].Value = this.viewFileText;
        }
        else
        {
          if (e.Row.Cells["ValueCompare"].Value.ToString() == "-10")
          {
            e.Row.Cells["ValueDescriptionCompare"].Value = this.fileNotApplicableText;
          }
          else
          {
            e.Row.Cells["ValueDescriptionCompare"].Value = this.fileNotAvailableText;
          }
        }

        if (e.Row.Cells["ValueWith"].Value.ToString() != "-10" && e.Row.Cells["ValueWith"].Value.ToString() != "-20")
        {
          e.Row.Cells["ValueDescriptionWith"].Appearance.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
          e.Row.Cells["ValueDescriptionWith"].Appearance.Cursor = Cursors.Hand;
          e.Row.Cells["ValueDescriptionWith"].Value = this.viewFileText;
        }
        else
        {
          if (e.Row.Cells["ValueWith"].Value.ToString() == "-10")
          {
            e.Row.Cells["ValueDescriptionWith"].Value = this.fileNotApplicableText;
          }
          else
          {
            e.Row.Cells["ValueDescriptionWith"].Value = this.fileNotAvailableText;
          }
        }
      }

      #endregion Properties Values Format
    }

    /// <summary>
    /// Saves the widths of the visible grid however the form is closed; when there are no tabs
    /// nothing is saved.
    /// </summary>
    private void ComparisonOnFormClosing(object sender, FormClosingEventArgs e)
    {
      if (this.tabControlPropertyTypes.SelectedTab != null)
      {
        this.UpdateSettings((UltraGrid)this.tabControlPropertyTypes.SelectedTab.Controls[0]);
      }
    }

    /// <summary>
    /// Writes the text and then applies the style; both write to the same cell object.
    /// </summary>
    private void SetCell(ref ExcelCell cell, string textValue, CellStyle cellStyle)
    {
      cell.Value = textValue;
      this.SetCellStyle(ref cell, cellStyle);
    }

    /// <summary>
    /// Builds a PDF table cell holding the text and styles it; the font changes are made through
    /// the first element, cast to Phrase, and are skipped when the cell has no elements.
    /// </summary>
    private iTextSharp.text.Cell CreatePdfCellStyle(string text, CellStyle cellStyle)
    {
      iTextSharp.text.Cell c = new iTextSharp.text.Cell(text);

      switch (cellStyle)
      {
        // Headers are bold, 7 pt, in the same colour (0, 204, 255) as the Excel headers.
        case CellStyle.TopHeader:
          c.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
          c.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
          if (c.Elements.Count > 0)
          {
            ((Phrase)c.Elements[0]).Font.SetStyle(iTextSharp.text.Font.BOLD);
            ((Phrase)c.Elements[0]).Font.Size = 7f;
            ((Phrase)c.Elements[0]).Font.Color = new iTextSharp.text.Color(0, 204, 255);
          }
          break;
        // Bold 6 pt, top-left; the print export gives it to every cell of band column index 1.
        case CellStyle.LeftHeader:
          c.VerticalAlignment = iTextSharp.text.Element.ALIGN_TOP;
          c.SetVerticalAlignment(iTextSharp.text.Element.ALIGN_TOP.ToString());
          c.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
          if (c.Elements.Count > 0)
          {
            ((Phrase)c.Elements[0]).Font.SetStyle(iTextSharp.text.Font.BOLD);
            ((Phrase)c.Elements[0]).Font.Size = 6f;
          }
          break;
        // Data cells use 6 pt text at the top, centred or left as in the grid.
        case CellStyle.DisplayTextCentered:
          c.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
          c.VerticalAlignment = iTextSharp.text.Element.ALIGN_TOP;
          c.SetVerticalAlignment(iTextSharp.text.Element.ALIGN_TOP.ToString());
          if (c.Elements.Count > 0)
          {
            ((Phrase)c.Elements[0]).Font.Size = 6f;
          }
          break;
        case CellStyle.DisplayTextLefted:
          c.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
          c.VerticalAlignment = iTextSharp.text.Element.ALIGN_TOP;
          c.SetVerticalAlignment(iTextSharp.text.Element.ALIGN_TOP.ToString());
          if (c.Elements.Count > 0)
          {
            ((Phrase)c.Elements[0]).Font.Size = 6f;
          }
          break;
      }

      return c;
    }

    /// <summary>
    /// Applies the Excel look for each style: dotted black outside border, top alignment, and
    /// Locked so that the workbook protection applies; data styles also wrap text, and LeftHeader
    /// has no case.
    /// </summary>
    private void SetCellStyle(ref ExcelCell cell, CellStyle cellStyle)
    {
      switch (cellStyle)
      {
        // Bold text in (0, 204, 255), centred, matching the PDF header style.
        case CellStyle.TopHeader:
          cell.Style.Borders.SetBorders(MultipleBorders.Outside, System.Drawing.Color.FromArgb(0, 0, 0), LineStyle.Dotted);
          cell.Style.Font.Weight = ExcelFont.BoldWeight;
          cell.Style.Font.Color = System.Drawing.Color.FromArgb(0, 204, 255);
          cell.Style.VerticalAlignment = VerticalAlignmentStyle.Top;
          cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
          cell.Style.Locked = true;
          break;
        case CellStyle.DisplayTextCentered:
          cell.Style.Borders.SetBorders(MultipleBorders.Outside, System.Drawing.Color.FromArgb(0, 0, 0), LineStyle.Dotted);
          cell.Style.VerticalAlignment = VerticalAlignmentStyle.Top;
          cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
          cell.Style.WrapText = true;
          cell.Style.Locked = true;
          break;
        case CellStyle.DisplayTextLefted:
          cell.Style.Borders.SetBorders(MultipleBorders.Outside, System.Drawing.Color.FromArgb(0, 0, 0), LineStyle.Dotted);
          cell.Style.VerticalAlignment = VerticalAlignmentStyle.Top;
          cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Left;
          cell.Style.WrapText = true;
          cell.Style.Locked = true;
          break;
      }
    }

    /// <summary>
    /// Translate the strings according to the current language.
    /// </summary>
    private void LoadTranslations()
    {
      // Every lookup below needs the translations database open; it is closed at the end of the
      // method.
      SG2008.DataManagement.BusinessObjectLayer.BolApplication.MdbConnectionOpen(SG2008.DataManagement.BusinessObjectLayer.BolApplication.TargetDataBase.SG2008Translations);

      // The title gets three leading spaces before the translated text.
      this.Text = "   " + SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Comparison", "Comparison");
      this.labelVersus.Text = SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Comparison", "labelVersus");
      this.buttonPrint.Text = SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Comparison", "buttonPrint");
      this.buttonSave.Text = SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Comparison", "buttonSave");
      this.buttonOk.Text = SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Comparison", "buttonOk");
      this.buttonAddToFavorites.Text = SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Comparison", "buttonAddToFavorites");
      this.ultraGridHeaderProperty = SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Comparison", "ultraGridHeaderProperty");
      this.ultraGridHeaderPositiveComment = SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Comparison", "ultraGridHeaderPositiveComment");
      this.ultraGridHeaderNegativeComment = SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Comparison", "ultraGridHeaderNegativeComment");
      this.lblCompnyInfoFirstRow.Text = SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Common", "labelCompanyInfoFirstRow");
      this.lblCompanyInformationSecondRow.Text = SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Common", "labelCompanyInfoSecondRow");
      this.fileNotFoundErrorText = SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Common", "fileNotFoundErrorText");
      this.viewFileText = SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Comparison", "viewFileText");
      this.fileNotAvailableText = SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Comparison", "fileNotAvailableText");
      this.fileNotApplicableText = SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Comparison", "fileNotApplicableText");
      // Must be set before ComparisonOnLoad builds the labels, which is why this method runs first
      // there.
      this.labelWithModule = SG2008.DataManagement.BusinessObjectLayer.BolApplication.GetTranslation("Comparison", "labelWithModule");

      // Clears the group box captions, which the designer sets to the control names.
      this.groupBoxResults.Text = string.Empty;
      this.groupBoxInfo.Text = string.Empty;
      SG2008.DataManagement.BusinessObjectLayer.BolApplication.MdbConnectionClose();
    }

    /// <summary>
    /// Populate property group comparison tabs.
    /// </summary>
    private void LoadTabs()
    {
      // One connection stays open while every property type's comparison query runs.
      SG2008.DataManagement.BusinessObjectLayer.BolApplication.MdbConnectionOpen();

      DataTable dt = new SG2008.DataManagement.BusinessObjectLayer.BolProperties().GetPropertyTypes();
      for (int i = 0; i < dt.Rows.Count; i++)
      {
        // A grid is built and queried for every property type, but only the ones with rows get a
        // tab, so a comparison can end up with no tabs at all.
        UltraGrid uG_PropertyTypeGrid = this.LoadTabGrid(int.Parse(dt.Rows[i]["IdPropertyType"].ToString()));
        if (((DataTable)uG_PropertyTypeGrid.DataSource).Rows.Count > 0)
        {
          // Create your tab...
          TabPage tp = new TabPage(dt.Rows[i]["Description"].ToString());

          // Put the control on the tab before the tab is added, as adding the first tab selects it.
          tp.Controls.Add(uG_PropertyTypeGrid);
          this.tabControlPropertyTypes.TabPages.Add(tp);
        }
      }

      SG2008.DataManagement.BusinessObjectLayer.BolApplication.MdbConnectionClose();
    }

    /// <summary>
    /// Applies the shared widths of five columns to the grid being shown; NegativeComment is not
    /// stored, and ExtendLastColumn sizes it to fill the rest.
    /// </summary>
    private void TabControlPropertyTypesOnSelected(object sender, TabControlEventArgs e)
    {
      ((UltraGrid)e.TabPage.Controls[0]).DisplayLayout.Bands[0].Columns["Description"].Width = Settings.Default.ComparisonColumnWidthDescription;
      ((UltraGrid)e.TabPage.Controls[0]).DisplayLayout.Bands[0].Columns["ValueDescriptionCompare"].Width = Settings.Default.ComparisonColumnWidthValueDescriptionCompare;
      ((UltraGrid)e.TabPage.Controls[0]).DisplayLayout.Bands[0].Columns["ValueDescriptionWith"].Width = Settings.Default.ComparisonColumnWidthValueDescriptionWith;
      ((UltraGrid)e.TabPage.Controls[0]).DisplayLayout.Bands[0].Columns["SmileyColumn"].Width = Settings.Default.ComparisonColumnWidthSmileyColumn;
      ((UltraGrid)e.TabPage.Controls[0]).DisplayLayout.Bands[0].Columns["PositiveComment"].Width = Settings.Default.ComparisonColumnWidthPositiveComment;
    }

    /// <summary>
    /// WinForms raises Deselecting for the page being left before Selected for the new one, so the
    /// widths saved here are the ones the new page receives.
    /// </summary>
    private void TabControlPropertyTypesOnDeselecting(object sender, TabControlCancelEventArgs e)
    {
      // Mono deselects no page when the first tab is added.
      if (e.TabPage != null)
      {
        this.UpdateSettings((UltraGrid)e.TabPage.Controls[0]);
      }
    }

    /// <summary>
    /// Copies the five stored column widths from the given grid into user settings and writes them
    /// at once, so the last saved grid decides the widths for every tab and the next session.
    /// </summary>
    private void UpdateSettings(UltraGrid ultraGrid)
    {
      Settings.Default.ComparisonColumnWidthDescription = ultraGrid.DisplayLayout.Bands[0].Columns["Description"].Width;
      Settings.Default.ComparisonColumnWidthValueDescriptionCompare = ultraGrid.DisplayLayout.Bands[0].Columns["ValueDescriptionCompare"].Width;
      Settings.Default.ComparisonColumnWidthValueDescriptionWith = ultraGrid.DisplayLayout.Bands[0].Columns["ValueDescriptionWith"].Width;
      Settings.Default.ComparisonColumnWidthSmileyColumn = ultraGrid.DisplayLayout.Bands[0].Columns["SmileyColumn"].Width;
      Settings.Default.ComparisonColumnWidthPositiveComment = ultraGrid.DisplayLayout.Bands[0].Columns["PositiveComment"].Width;
      Settings.Default.Save();
    }

    /// <summary>
    /// Set the settings for each and every group comparison tab.
    /// </summary>
    /// <param name="idPropertyType">The property type.</param>
    /// <returns>UltraGrid.</returns>
    private UltraGrid LoadTabGrid(int idPropertyType)
    {
      // Fetches the rows of one property type for both groups, using the ids and producer set
      // during load.
      DataTable dataTable = new SG2008.DataManagement.BusinessObjectLayer.BolProperties().GetPropertiesComparisonByType(idPropertyType, this.compareGroupId, this.withGroupId, this.nonDravevioProducerId, this.idType, this.idRangesOfApplications, this.idTypology);

      UltraGrid uG_PropertyGrid = new UltraGrid();
      // The last column is stretched to fill the grid width.
      uG_PropertyGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
      uG_PropertyGrid.DisplayLayout.MaxColScrollRegions = 1;
      uG_PropertyGrid.DisplayLayout.MaxRowScrollRegions = 1;
      // Data-table columns that are not added below stay hidden: InitializeRow can still read
      // Value, Rank and Format, but the exports skip them because they are not visible in the
      // layout.
      uG_PropertyGrid.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
      uG_PropertyGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
      // Synchronized sizing resizes columns together in the band.
      uG_PropertyGrid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
      uG_PropertyGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
      uG_PropertyGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
      uG_PropertyGrid.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
      uG_PropertyGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      uG_PropertyGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
      // With selection types set to none as well, no rows can be selected; cell activation is
      // cancelled in BeforeCellActivate.
      uG_PropertyGrid.DisplayLayout.Override.MaxSelectedRows = 0;
      uG_PropertyGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
      uG_PropertyGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
      uG_PropertyGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      uG_PropertyGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
      uG_PropertyGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      uG_PropertyGrid.Dock = DockStyle.Fill;

      // Category
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns.Add("Description", this.ultraGridHeaderProperty).Header.VisiblePosition = 0;
      // These column keys are the ones InitializeRow, the settings and the exports look up by
      // name.
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns["Description"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

      // Compare Group
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns.Add("ValueDescriptionCompare", this.compareProducerDescription).Header.VisiblePosition = 1;
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns["ValueDescriptionCompare"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

      // With Group
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns.Add("ValueDescriptionWith", this.withProducerDescription).Header.VisiblePosition = 2;
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns["ValueDescriptionWith"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

      // Smiley
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns.Add("SmileyColumn", string.Empty).Header.VisiblePosition = 3;
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns["SmileyColumn"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
      // A transparent foreground hides the ":-)" and ":-(" values, so only the background smiley
      // image shows.
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns["SmileyColumn"].CellAppearance.ForegroundAlpha = Infragistics.Win.Alpha.Transparent;

      // PositiveComment
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns.Add("PositiveComment", this.ultraGridHeaderPositiveComment).Header.VisiblePosition = 4;
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns["PositiveComment"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns["PositiveComment"].CellMultiLine = Infragistics.Win.DefaultableBoolean.True;

      // NegativeComment
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns.Add("NegativeComment", this.ultraGridHeaderNegativeComment).Header.VisiblePosition = 5;
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns["NegativeComment"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns["NegativeComment"].CellMultiLine = Infragistics.Win.DefaultableBoolean.True;

      // Initial widths from the shared settings, the same ones the Selected handler applies later.
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns["Description"].Width = Settings.Default.ComparisonColumnWidthDescription;
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns["ValueDescriptionCompare"].Width = Settings.Default.ComparisonColumnWidthValueDescriptionCompare;
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns["ValueDescriptionWith"].Width = Settings.Default.ComparisonColumnWidthValueDescriptionWith;
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns["SmileyColumn"].Width = Settings.Default.ComparisonColumnWidthSmileyColumn;
      uG_PropertyGrid.DisplayLayout.Bands[0].Columns["PositiveComment"].Width = Settings.Default.ComparisonColumnWidthPositiveComment;

      // Attached before DataSource is set, so InitializeRow runs for every row during binding.
      uG_PropertyGrid.InitializeRow += this.UltraGridPropertiesOnInitializeRow;
      uG_PropertyGrid.BeforeCellActivate += this.UltraGridPropertiesOnBeforeCellActivate;

      uG_PropertyGrid.DataSource = dataTable;
      uG_PropertyGrid.DataBind();

      // The caller decides from the bound table's row count whether the grid gets a tab.
      return uG_PropertyGrid;
    }

    /// <summary>
    /// Opens a property document stored under the data folder's DocumentsProperties folder: if it
    /// exists it is logged, decrypted into that same folder and started; if not, an error naming
    /// the file is shown.
    /// </summary>
    private void OpenFile(string filename)
    {
      string path = Program.DataFolder + "\\DocumentsProperties\\" + filename;
      string targetFolderPath = Program.DataFolder + "\\DocumentsProperties";

      if (System.IO.File.Exists(path))
      {
        Logger.LogAction("FileOpened", string.Empty, filename);

        // An empty name from decryptFile means nothing is opened.
        string destFileName = Crypting.decryptFile(path, targetFolderPath);
        if (destFileName != string.Empty)
        {
          Process.Start(destFileName);
        }
      }
      else
      {
        // The error text's @FILE@ placeholder is replaced by the requested file name.
        MessageBox.Show(this.fileNotFoundErrorText.Replace("@FILE@", filename), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    #endregion Private Methods

    #region Private Fields

    /// <summary>
    /// Indicates whether the tabs have been loaded or not.
    /// </summary>
    private bool tabsLoaded = false;

    #endregion Private Fields
  }
}

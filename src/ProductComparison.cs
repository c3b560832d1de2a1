/*
 * A WinForms user control that narrows product groups through ten property list boxes per row and
 * hands the resulting pair of group ids to the comparison and favourites dialogs. The Load event
 * loads translations and sets isLoaded; LoadDataFirstVersion must then be called to fill the boxes
 * and hook their ValueChanged handlers. Two arrays of ten boxes share the three product type boxes
 * at indices 0 to 2, so a change there affects both rows. LoadListBoxes walks an array, passing
 * each box's selection on as a group filter for the next box, and at the last box stores the first
 * remaining group id in groupCompareInt or groupWithInt. LoadCompatibleGroups asks the data layer
 * for groups compatible with the Compare group, and when some exist it shows With boxes 4 to 9 and
 * enables the Compare and Add to Favourites buttons; the suspend flags stop handlers from running
 * again while code changes selections.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using BusinessObjectLayer = SG2008.DataManagement.BusinessObjectLayer;

namespace SG2008
{
   // Page that allows the search of technical products attributes, i.e. Type, Typology, Ranges of Applications and so on.
   // There are two main different possible search cases: the first one allows comparing products within the same group (through the groupCompareInt group)
   // and the second one allows finding for the best alternative with a different producer (through the groupWithInt group)
   public class ProductComparison : UserControl
   {
      private GroupBox groupBoxProductType;
      private GroupBox groupBoxCompare;
      private GroupBox groupBoxWith;
      private Button buttonSearchCompare;
      private TableLayoutPanel tableLayoutPanelCompare;
      private TableLayoutPanel tableLayoutPanelWith;
      private Button buttonFavorites;
      private Button buttonCompare;
      private TableLayoutPanel tableLayoutPanelMain;
      private TableLayoutPanel tableLayoutPanel1;
      /// <summary>
      /// The three product type boxes are stored at indices 0 to 2 of both
      /// propertyValuesListBoxArrayCompare and propertyValuesListBoxArrayWith.
      /// </summary>
      private PropertyValuesListBox propertyValuesListBoxProductTypeTypes;
      private PropertyValuesListBox propertyValuesListBoxProductTypeTypologies;
      private PropertyValuesListBox propertyValuesListBoxProductTypeRangesOfApplications;
      private PropertyValuesListBox propertyValuesListBoxCompareProducer;
      private PropertyValuesListBox propertyValuesListBoxCompareSeries;
      private PropertyValuesListBox propertyValuesListBoxCompareFrame;
      private PropertyValuesListBox propertyValuesListBoxComparePerformance;
      private PropertyValuesListBox propertyValuesListBoxCompareTripUnit;
      private PropertyValuesListBox propertyValuesListBoxCompareMeasurement;
      private PropertyValuesListBox propertyValuesListBoxCompareCommunication;
      private PropertyValuesListBox propertyValuesListBoxWithProducer;
      private PropertyValuesListBox propertyValuesListBoxWithCommunication;
      private PropertyValuesListBox propertyValuesListBoxWithMeasurement;
      private PropertyValuesListBox propertyValuesListBoxWithTripUnit;
      private PropertyValuesListBox propertyValuesListBoxWithSeries;
      private PropertyValuesListBox propertyValuesListBoxWithPerformance;
      private PropertyValuesListBox propertyValuesListBoxWithFrame;
      private Button buttonAddToFavorites;
      private CheckBox checkBoxRemoveFilterCompare;
      private Label labelCompatibilityWarnings;
      private Button buttonFindMatch;
      private Panel panelWith;

      /// <summary>
      /// Id of the first group left after the Compare filter chain has passed its last box. It
      /// stays -1 until LoadListBoxes reaches index 9 of the Compare array, and it is passed to
      /// GetCompatibleGroups, Comparison and AddFavourite.
      /// </summary>
      private int groupCompareInt;
      /// <summary>
      /// The With row counterpart of groupCompareInt, set only when a With pass reaches index 9.
      /// Passes that end at index 3 leave it unchanged.
      /// </summary>
      private int groupWithInt;
      /// <summary>
      /// Holds the SelectedGroup string from the Search dialog, which is handed to
      /// ResetTablesGroupsFiltered to rebuild the filtered group tables.
      /// </summary>
      private string groupsCompareStr;
      private string groupsWithStr;
      /// <summary>
      /// The last code and description filters typed in the Search dialog, kept here to prefill the
      /// dialog the next time it opens.
      /// </summary>
      private string filterCodeCompare;
      private string filterDescriptionCompare;
      /// <summary>
      /// True after a successful search. It is cleared by the remove-filter checkbox, by a change
      /// in the Compare producer box and by loading a favourite. While it is true and the checkbox
      /// is unchecked, the Compare and product type boxes load with their first flag set.
      /// </summary>
      private bool filterCompareIsCurrentlyApplied;
      /// <summary>
      /// Translated texts for the warning label, filled in by LoadTranslations and chosen by
      /// LoadCompatibilityWarningsText.
      /// </summary>
      private string labelCompatibilityWarningsStraightMatching;
      private string labelCompatibilityWarningsRelaxing;
      private string labelCompatibilityWarningsRelaxingNone;
      private string labelCompatibilityWarningsRelaxed;
      private string labelCompatibilityWarningsMissingCompatibleGroup;
      /// <summary>
      /// Descriptions of eight properties in a fixed order: Type, RangesOfApplications, Typology,
      /// Iu, IcuIcw, TripUnitFunctions, MeasuringUnit, CommunicationUnit. Entry i names the
      /// property flagged by relaxingPropertiesArray[i].
      /// </summary>
      private string[] relaxingPropertiesDescriptionsArray;
      /// <summary>
      /// Filled by GetCompatibleGroups through ref. LoadCompatibilityWarningsText reads its first
      /// eight entries, so it is only read after that call has run.
      /// </summary>
      private bool[] relaxingPropertiesArray;

      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Index order drives both the filter chain and the index ranges used everywhere: 0 Types, 1
      /// RangesOfApplications, 2 Typologies, 3 Producer, 4 Series, 5 Frame, 6 Performance, 7
      /// TripUnit, 8 Measurement, 9 Communication.
      /// </summary>
      private PropertyValuesListBox[] propertyValuesListBoxArrayCompare = new PropertyValuesListBox[10];
      private PropertyValuesListBox[] propertyValuesListBoxArrayWith = new PropertyValuesListBox[10];
      /// <summary>
      /// Set while code itself reloads or reselects boxes, so that
      /// PropertyValuesListBoxOnValueChanged ignores the ValueChanged events this raises.
      /// </summary>
      private bool suspendListBoxValueChangedEvent = false;
      /// <summary>
      /// Set around programmatic changes to checkBoxRemoveFilterCompare, so that its CheckedChanged
      /// handler skips the full reload.
      /// </summary>
      private bool suspendCheckBoxRemoveFilterCompareOnCheckedChangedEvent = false;        
      /// <summary>
      /// Set only by the Load handler, and only when Program.IsRunning. LoadDataFirstVersion does
      /// nothing until then.
      /// </summary>
      private bool isLoaded = false;
      /// <summary>
      /// Makes LoadDataFirstVersion run its body once, so the ValueChanged handlers are hooked only
      /// once.
      /// </summary>
      private bool isDataLoaded = false;
      /// <summary>
      /// Set by LoadListBoxes when a requested group's property value could not be selected in some
      /// box. Favourites reads it right after each call.
      /// </summary>
      private bool aListBoxHasNoGroupToBeLoadedValue = false;

      /// <summary>
      /// Mirrors buttonCompare.Enabled, which only ToggleCompatibleGroupsVisibility sets. It
      /// becomes true once LoadCompatibleGroups has found at least one compatible group.
      /// </summary>
      public bool IsComparisonAvailable
      {
         get { return buttonCompare.Enabled; }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
            components.Dispose();

         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds a three-row main layout holding the product type group, the Compare group and the
      /// With panel. The button and checkbox handlers are wired here; the list box ValueChanged
      /// handlers are wired later in LoadDataFirstVersion. The remove-filter checkbox starts
      /// disabled and is only enabled by a successful search.
      /// </summary>
      private void InitializeComponent()
      {
         groupBoxProductType = new GroupBox();
         checkBoxRemoveFilterCompare = new CheckBox();
         tableLayoutPanel1 = new TableLayoutPanel();
         propertyValuesListBoxProductTypeTypologies = new PropertyValuesListBox();
         propertyValuesListBoxProductTypeTypes = new PropertyValuesListBox();
         propertyValuesListBoxProductTypeRangesOfApplications = new PropertyValuesListBox();
         buttonSearchCompare = new Button();
         groupBoxCompare = new GroupBox();
         tableLayoutPanelCompare = new TableLayoutPanel();
         propertyValuesListBoxCompareCommunication = new PropertyValuesListBox();
         propertyValuesListBoxCompareMeasurement = new PropertyValuesListBox();
         propertyValuesListBoxCompareTripUnit = new PropertyValuesListBox();
         propertyValuesListBoxComparePerformance = new PropertyValuesListBox();
         propertyValuesListBoxCompareFrame = new PropertyValuesListBox();
         propertyValuesListBoxCompareSeries = new PropertyValuesListBox();
         propertyValuesListBoxCompareProducer = new PropertyValuesListBox();
         groupBoxWith = new GroupBox();
         labelCompatibilityWarnings = new Label();
         tableLayoutPanelWith = new TableLayoutPanel();
         propertyValuesListBoxWithCommunication = new PropertyValuesListBox();
         propertyValuesListBoxWithMeasurement = new PropertyValuesListBox();
         propertyValuesListBoxWithProducer = new PropertyValuesListBox();
         propertyValuesListBoxWithTripUnit = new PropertyValuesListBox();
         propertyValuesListBoxWithSeries = new PropertyValuesListBox();
         propertyValuesListBoxWithPerformance = new PropertyValuesListBox();
         propertyValuesListBoxWithFrame = new PropertyValuesListBox();
         buttonFindMatch = new Button();
         buttonFavorites = new Button();
         buttonCompare = new Button();
         tableLayoutPanelMain = new TableLayoutPanel();
         panelWith = new Panel();
         buttonAddToFavorites = new Button();
         groupBoxProductType.SuspendLayout();
         tableLayoutPanel1.SuspendLayout();
         groupBoxCompare.SuspendLayout();
         tableLayoutPanelCompare.SuspendLayout();
         groupBoxWith.SuspendLayout();
         tableLayoutPanelWith.SuspendLayout();
         tableLayoutPanelMain.SuspendLayout();
         panelWith.SuspendLayout();
         SuspendLayout();

         // groupBoxProductType
         groupBoxProductType.Controls.Add(checkBoxRemoveFilterCompare);
         groupBoxProductType.Controls.Add(tableLayoutPanel1);
         groupBoxProductType.Controls.Add(buttonSearchCompare);
         groupBoxProductType.Dock = DockStyle.Fill;
         groupBoxProductType.Location = new Point(3, 3);
         groupBoxProductType.Name = "groupBoxProductType";
         groupBoxProductType.Size = new Size(769, 151);
         groupBoxProductType.TabIndex = 0;
         groupBoxProductType.TabStop = false;
         groupBoxProductType.Text = "groupBoxProductType";

         // checkBoxRemoveFilterCompare
         checkBoxRemoveFilterCompare.AutoSize = true;
         checkBoxRemoveFilterCompare.Enabled = false;
         checkBoxRemoveFilterCompare.Location = new Point(178, 19);
         checkBoxRemoveFilterCompare.Name = "checkBoxRemoveFilterCompare";
         checkBoxRemoveFilterCompare.Size = new Size(178, 17);
         checkBoxRemoveFilterCompare.TabIndex = 1;
         checkBoxRemoveFilterCompare.Text = "checkBoxRemoveFilterCompare";
         checkBoxRemoveFilterCompare.UseVisualStyleBackColor = true;
         checkBoxRemoveFilterCompare.CheckedChanged += CheckBoxRemoveFilterCompareOnCheckedChanged;

         // tableLayoutPanel1
         tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         tableLayoutPanel1.ColumnCount = 3;
         tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
         tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
         tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
         tableLayoutPanel1.Controls.Add(propertyValuesListBoxProductTypeTypologies, 2, 0);
         tableLayoutPanel1.Controls.Add(propertyValuesListBoxProductTypeTypes, 0, 0);
         tableLayoutPanel1.Controls.Add(propertyValuesListBoxProductTypeRangesOfApplications, 1, 0);
         tableLayoutPanel1.Location = new Point(3, 39);
         tableLayoutPanel1.Margin = new Padding(0);
         tableLayoutPanel1.Name = "tableLayoutPanel1";
         tableLayoutPanel1.RowCount = 1;
         tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
         tableLayoutPanel1.Size = new Size(763, 109);
         tableLayoutPanel1.TabIndex = 0;

         // propertyValuesListBoxProductTypeTypologies
         propertyValuesListBoxProductTypeTypologies.Dock = DockStyle.Fill;
         propertyValuesListBoxProductTypeTypologies.Location = new Point(460, 3);
         propertyValuesListBoxProductTypeTypologies.Name = "propertyValuesListBoxProductTypeTypologies";
         propertyValuesListBoxProductTypeTypologies.ProducerIsDRAVEVIO = false;
         propertyValuesListBoxProductTypeTypologies.Size = new Size(300, 103);
         propertyValuesListBoxProductTypeTypologies.TabIndex = 2;
         propertyValuesListBoxProductTypeTypologies.TargetPropertyKey = PropertyKey.Typology;

         // propertyValuesListBoxProductTypeTypes
         propertyValuesListBoxProductTypeTypes.Dock = DockStyle.Fill;
         propertyValuesListBoxProductTypeTypes.Location = new Point(3, 3);
         propertyValuesListBoxProductTypeTypes.Name = "propertyValuesListBoxProductTypeTypes";
         propertyValuesListBoxProductTypeTypes.ProducerIsDRAVEVIO = false;
         propertyValuesListBoxProductTypeTypes.Size = new Size(146, 103);
         propertyValuesListBoxProductTypeTypes.TabIndex = 0;
         propertyValuesListBoxProductTypeTypes.TargetPropertyKey = PropertyKey.Type;

         // propertyValuesListBoxProductTypeRangesOfApplications
         propertyValuesListBoxProductTypeRangesOfApplications.Dock = DockStyle.Fill;
         propertyValuesListBoxProductTypeRangesOfApplications.Location = new Point(155, 3);
         propertyValuesListBoxProductTypeRangesOfApplications.Name = "propertyValuesListBoxProductTypeRangesOfApplications";
         propertyValuesListBoxProductTypeRangesOfApplications.ProducerIsDRAVEVIO = false;
         propertyValuesListBoxProductTypeRangesOfApplications.Size = new Size(299, 103);
         propertyValuesListBoxProductTypeRangesOfApplications.TabIndex = 1;
         propertyValuesListBoxProductTypeRangesOfApplications.TargetPropertyKey = PropertyKey.RangesOfApplications;

         // buttonSearchCompare
         buttonSearchCompare.Location = new Point(3, 15);
         buttonSearchCompare.Name = "buttonSearchCompare";
         buttonSearchCompare.Size = new Size(169, 23);
         buttonSearchCompare.TabIndex = 0;
         buttonSearchCompare.Text = "buttonSearchCompare";
         buttonSearchCompare.UseVisualStyleBackColor = true;
         buttonSearchCompare.Click += ButtonSearchCompareOnClick;

         // groupBoxCompare
         groupBoxCompare.Controls.Add(tableLayoutPanelCompare);
         groupBoxCompare.Dock = DockStyle.Fill;
         groupBoxCompare.Location = new Point(3, 160);
         groupBoxCompare.Name = "groupBoxCompare";
         groupBoxCompare.Size = new Size(769, 188);
         groupBoxCompare.TabIndex = 1;
         groupBoxCompare.TabStop = false;
         groupBoxCompare.Text = "groupBoxCompare";

         // tableLayoutPanelCompare
         tableLayoutPanelCompare.ColumnCount = 7;
         tableLayoutPanelCompare.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
         tableLayoutPanelCompare.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
         tableLayoutPanelCompare.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
         tableLayoutPanelCompare.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
         tableLayoutPanelCompare.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
         tableLayoutPanelCompare.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
         tableLayoutPanelCompare.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
         tableLayoutPanelCompare.Controls.Add(propertyValuesListBoxCompareCommunication, 6, 0);
         tableLayoutPanelCompare.Controls.Add(propertyValuesListBoxCompareMeasurement, 5, 0);
         tableLayoutPanelCompare.Controls.Add(propertyValuesListBoxCompareTripUnit, 4, 0);
         tableLayoutPanelCompare.Controls.Add(propertyValuesListBoxComparePerformance, 3, 0);
         tableLayoutPanelCompare.Controls.Add(propertyValuesListBoxCompareFrame, 2, 0);
         tableLayoutPanelCompare.Controls.Add(propertyValuesListBoxCompareSeries, 1, 0);
         tableLayoutPanelCompare.Controls.Add(propertyValuesListBoxCompareProducer, 0, 0);
         tableLayoutPanelCompare.Dock = DockStyle.Fill;
         tableLayoutPanelCompare.Location = new Point(3, 16);
         tableLayoutPanelCompare.Margin = new Padding(0);
         tableLayoutPanelCompare.Name = "tableLayoutPanelCompare";
         tableLayoutPanelCompare.RowCount = 1;
         tableLayoutPanelCompare.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
         tableLayoutPanelCompare.Size = new Size(763, 169);
         tableLayoutPanelCompare.TabIndex = 2;

         // propertyValuesListBoxCompareCommunication
         propertyValuesListBoxCompareCommunication.Dock = DockStyle.Fill;
         propertyValuesListBoxCompareCommunication.Location = new Point(639, 3);
         propertyValuesListBoxCompareCommunication.Name = "propertyValuesListBoxCompareCommunication";
         propertyValuesListBoxCompareCommunication.ProducerIsDRAVEVIO = false;
         propertyValuesListBoxCompareCommunication.Size = new Size(121, 163);
         propertyValuesListBoxCompareCommunication.TabIndex = 6;
         propertyValuesListBoxCompareCommunication.TargetPropertyKey = PropertyKey.DedicatedCommunicationUnit;

         // propertyValuesListBoxCompareMeasurement
         propertyValuesListBoxCompareMeasurement.Dock = DockStyle.Fill;
         propertyValuesListBoxCompareMeasurement.Location = new Point(533, 3);
         propertyValuesListBoxCompareMeasurement.Name = "propertyValuesListBoxCompareMeasurement";
         propertyValuesListBoxCompareMeasurement.ProducerIsDRAVEVIO = false;
         propertyValuesListBoxCompareMeasurement.Size = new Size(100, 163);
         propertyValuesListBoxCompareMeasurement.TabIndex = 5;
         propertyValuesListBoxCompareMeasurement.TargetPropertyKey = PropertyKey.DedicatedMeasuringUnit;

         // propertyValuesListBoxCompareTripUnit
         propertyValuesListBoxCompareTripUnit.Dock = DockStyle.Fill;
         propertyValuesListBoxCompareTripUnit.Location = new Point(427, 3);
         propertyValuesListBoxCompareTripUnit.Name = "propertyValuesListBoxCompareTripUnit";
         propertyValuesListBoxCompareTripUnit.ProducerIsDRAVEVIO = false;
         propertyValuesListBoxCompareTripUnit.Size = new Size(100, 163);
         propertyValuesListBoxCompareTripUnit.TabIndex = 4;
         propertyValuesListBoxCompareTripUnit.TargetPropertyKey = PropertyKey.TripUnit;

         // propertyValuesListBoxComparePerformance
         propertyValuesListBoxComparePerformance.Dock = DockStyle.Fill;
         propertyValuesListBoxComparePerformance.Location = new Point(321, 3);
         propertyValuesListBoxComparePerformance.Name = "propertyValuesListBoxComparePerformance";
         propertyValuesListBoxComparePerformance.ProducerIsDRAVEVIO = false;
         propertyValuesListBoxComparePerformance.Size = new Size(100, 163);
         propertyValuesListBoxComparePerformance.TabIndex = 3;
         propertyValuesListBoxComparePerformance.TargetPropertyKey = PropertyKey.PerformanceLevel;

         // propertyValuesListBoxCompareFrame
         propertyValuesListBoxCompareFrame.Dock = DockStyle.Fill;
         propertyValuesListBoxCompareFrame.Location = new Point(215, 3);
         propertyValuesListBoxCompareFrame.Name = "propertyValuesListBoxCompareFrame";
         propertyValuesListBoxCompareFrame.ProducerIsDRAVEVIO = false;
         propertyValuesListBoxCompareFrame.Size = new Size(100, 163);
         propertyValuesListBoxCompareFrame.TabIndex = 2;
         propertyValuesListBoxCompareFrame.TargetPropertyKey = PropertyKey.Frame;

         // propertyValuesListBoxCompareSeries
         propertyValuesListBoxCompareSeries.Dock = DockStyle.Fill;
         propertyValuesListBoxCompareSeries.Location = new Point(109, 3);
         propertyValuesListBoxCompareSeries.Name = "propertyValuesListBoxCompareSeries";
         propertyValuesListBoxCompareSeries.ProducerIsDRAVEVIO = false;
         propertyValuesListBoxCompareSeries.Size = new Size(100, 163);
         propertyValuesListBoxCompareSeries.TabIndex = 1;
         propertyValuesListBoxCompareSeries.TargetPropertyKey = PropertyKey.Series;

         // propertyValuesListBoxCompareProducer
         propertyValuesListBoxCompareProducer.Dock = DockStyle.Fill;
         propertyValuesListBoxCompareProducer.Location = new Point(3, 3);
         propertyValuesListBoxCompareProducer.Name = "propertyValuesListBoxCompareProducer";
         propertyValuesListBoxCompareProducer.ProducerIsDRAVEVIO = false;
         propertyValuesListBoxCompareProducer.Size = new Size(100, 163);
         propertyValuesListBoxCompareProducer.TabIndex = 0;
         propertyValuesListBoxCompareProducer.TargetPropertyKey = PropertyKey.Producer;

         // groupBoxWith
         groupBoxWith.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         groupBoxWith.Controls.Add(labelCompatibilityWarnings);
         groupBoxWith.Controls.Add(tableLayoutPanelWith);
         groupBoxWith.Location = new Point(0, 20);
         groupBoxWith.Name = "groupBoxWith";
         groupBoxWith.Size = new Size(769, 143);
         groupBoxWith.TabIndex = 2;
         groupBoxWith.TabStop = false;
         groupBoxWith.Text = "groupBoxWith";

         // labelCompatibilityWarnings
         labelCompatibilityWarnings.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         labelCompatibilityWarnings.AutoSize = true;
         labelCompatibilityWarnings.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
         labelCompatibilityWarnings.Location = new Point(7, 127);
         labelCompatibilityWarnings.Name = "labelCompatibilityWarnings";
         labelCompatibilityWarnings.Size = new Size(158, 13);
         labelCompatibilityWarnings.TabIndex = 1;
         labelCompatibilityWarnings.Text = "labelCompatibilityWarnings";

         // tableLayoutPanelWith
         tableLayoutPanelWith.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         tableLayoutPanelWith.ColumnCount = 7;
         tableLayoutPanelWith.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
         tableLayoutPanelWith.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
         tableLayoutPanelWith.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
         tableLayoutPanelWith.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
         tableLayoutPanelWith.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
         tableLayoutPanelWith.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14F));
         tableLayoutPanelWith.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
         tableLayoutPanelWith.Controls.Add(propertyValuesListBoxWithCommunication, 6, 0);
         tableLayoutPanelWith.Controls.Add(propertyValuesListBoxWithMeasurement, 5, 0);
         tableLayoutPanelWith.Controls.Add(propertyValuesListBoxWithProducer, 0, 0);
         tableLayoutPanelWith.Controls.Add(propertyValuesListBoxWithTripUnit, 4, 0);
         tableLayoutPanelWith.Controls.Add(propertyValuesListBoxWithSeries, 1, 0);
         tableLayoutPanelWith.Controls.Add(propertyValuesListBoxWithPerformance, 3, 0);
         tableLayoutPanelWith.Controls.Add(propertyValuesListBoxWithFrame, 2, 0);
         tableLayoutPanelWith.Location = new Point(4, 16);
         tableLayoutPanelWith.Margin = new Padding(0);
         tableLayoutPanelWith.Name = "tableLayoutPanelWith";
         tableLayoutPanelWith.RowCount = 1;
         tableLayoutPanelWith.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
         tableLayoutPanelWith.Size = new Size(763, 110);
         tableLayoutPanelWith.TabIndex = 0;

         // propertyValuesListBoxWithCommunication
         propertyValuesListBoxWithCommunication.Dock = DockStyle.Fill;
         propertyValuesListBoxWithCommunication.Location = new Point(639, 3);
         propertyValuesListBoxWithCommunication.Name = "propertyValuesListBoxWithCommunication";
         propertyValuesListBoxWithCommunication.ProducerIsDRAVEVIO = false;
         propertyValuesListBoxWithCommunication.Size = new Size(121, 104);
         propertyValuesListBoxWithCommunication.TabIndex = 6;
         propertyValuesListBoxWithCommunication.TargetPropertyKey = PropertyKey.DedicatedCommunicationUnit;

         // propertyValuesListBoxWithMeasurement
         propertyValuesListBoxWithMeasurement.Dock = DockStyle.Fill;
         propertyValuesListBoxWithMeasurement.Location = new Point(533, 3);
         propertyValuesListBoxWithMeasurement.Name = "propertyValuesListBoxWithMeasurement";
         propertyValuesListBoxWithMeasurement.ProducerIsDRAVEVIO = false;
         propertyValuesListBoxWithMeasurement.Size = new Size(100, 104);
         propertyValuesListBoxWithMeasurement.TabIndex = 5;
         propertyValuesListBoxWithMeasurement.TargetPropertyKey = PropertyKey.DedicatedMeasuringUnit;

         // propertyValuesListBoxWithProducer
         propertyValuesListBoxWithProducer.Dock = DockStyle.Fill;
         propertyValuesListBoxWithProducer.Location = new Point(3, 3);
         propertyValuesListBoxWithProducer.Name = "propertyValuesListBoxWithProducer";
         propertyValuesListBoxWithProducer.ProducerIsDRAVEVIO = false;
         propertyValuesListBoxWithProducer.Size = new Size(100, 104);
         propertyValuesListBoxWithProducer.TabIndex = 0;
         propertyValuesListBoxWithProducer.TargetPropertyKey = PropertyKey.Producer;

         // propertyValuesListBoxWithTripUnit
         propertyValuesListBoxWithTripUnit.Dock = DockStyle.Fill;
         propertyValuesListBoxWithTripUnit.Location = new Point(427, 3);
         propertyValuesListBoxWithTripUnit.Name = "propertyValuesListBoxWithTripUnit";
         propertyValuesListBoxWithTripUnit.ProducerIsDRAVEVIO = false;
         propertyValuesListBoxWithTripUnit.Size = new Size(100, 104);
         propertyValuesListBoxWithTripUnit.TabIndex = 4;
         propertyValuesListBoxWithTripUnit.TargetPropertyKey = PropertyKey.TripUnit;

         // propertyValuesListBoxWithSeries
         propertyValuesListBoxWithSeries.Dock = DockStyle.Fill;
         propertyValuesListBoxWithSeries.Location = new Point(109, 3);
         propertyValuesListBoxWithSeries.Name = "propertyValuesListBoxWithSeries";
         propertyValuesListBoxWithSeries.ProducerIsDRAVEVIO = false;
         propertyValuesListBoxWithSeries.Size = new Size(100, 104);
         propertyValuesListBoxWithSeries.TabIndex = 1;
         propertyValuesListBoxWithSeries.TargetPropertyKey = PropertyKey.Series;

         // propertyValuesListBoxWithPerformance
         propertyValuesListBoxWithPerformance.Dock = DockStyle.Fill;
         propertyValuesListBoxWithPerformance.Location = new Point(321, 3);
         propertyValuesListBoxWithPerformance.Name = "propertyValuesListBoxWithPerformance";
         propertyValuesListBoxWithPerformance.ProducerIsDRAVEVIO = false;
         propertyValuesListBoxWithPerformance.Size = new Size(100, 104);
         propertyValuesListBoxWithPerformance.TabIndex = 3;
         propertyValuesListBoxWithPerformance.TargetPropertyKey = PropertyKey.PerformanceLevel;

         // propertyValuesListBoxWithFrame
         propertyValuesListBoxWithFrame.Dock = DockStyle.Fill;
         propertyValuesListBoxWithFrame.Location = new Point(215, 3);
         propertyValuesListBoxWithFrame.Name = "propertyValuesListBoxWithFrame";
         propertyValuesListBoxWithFrame.ProducerIsDRAVEVIO = false;
         propertyValuesListBoxWithFrame.Size = new Size(100, 104);
         propertyValuesListBoxWithFrame.TabIndex = 2;
         propertyValuesListBoxWithFrame.TargetPropertyKey = PropertyKey.Frame;

         // buttonFindMatch
         buttonFindMatch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         buttonFindMatch.AutoSize = true;
         buttonFindMatch.Location = new Point(604, 0);
         buttonFindMatch.Name = "buttonFindMatch";
         buttonFindMatch.Size = new Size(165, 23);
         buttonFindMatch.TabIndex = 2;
         buttonFindMatch.Text = "buttonFindMatch";
         buttonFindMatch.UseVisualStyleBackColor = true;
         buttonFindMatch.Click += buttonFindMatchOnClick;

         // buttonFavorites
         buttonFavorites.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         buttonFavorites.Location = new Point(10, 535);
         buttonFavorites.Name = "buttonFavorites";
         buttonFavorites.Size = new Size(169, 23);
         buttonFavorites.TabIndex = 1;
         buttonFavorites.Text = "buttonFavorites";
         buttonFavorites.UseVisualStyleBackColor = true;
         buttonFavorites.Click += ButtonFavoritesOnClick;

         // buttonCompare
         buttonCompare.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         buttonCompare.Location = new Point(606, 535);
         buttonCompare.Name = "buttonCompare";
         buttonCompare.Size = new Size(169, 23);
         buttonCompare.TabIndex = 3;
         buttonCompare.Text = "buttonCompare";
         buttonCompare.UseVisualStyleBackColor = true;
         buttonCompare.Click += ButtonCompareOnClick;

         // tableLayoutPanelMain
         tableLayoutPanelMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         tableLayoutPanelMain.ColumnCount = 1;
         tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
         tableLayoutPanelMain.Controls.Add(panelWith, 0, 2);
         tableLayoutPanelMain.Controls.Add(groupBoxProductType, 0, 0);
         tableLayoutPanelMain.Controls.Add(groupBoxCompare, 0, 1);
         tableLayoutPanelMain.Location = new Point(3, 3);
         tableLayoutPanelMain.Name = "tableLayoutPanelMain";
         tableLayoutPanelMain.RowCount = 3;
         tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
         tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 37F));
         tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 33F));
         tableLayoutPanelMain.Size = new Size(775, 526);
         tableLayoutPanelMain.TabIndex = 0;

         // panelWith
         panelWith.Controls.Add(buttonFindMatch);
         panelWith.Controls.Add(groupBoxWith);
         panelWith.Dock = DockStyle.Fill;
         panelWith.Location = new Point(3, 354);
         panelWith.Name = "panelWith";
         panelWith.Size = new Size(769, 169);
         panelWith.TabIndex = 2;

         // buttonAddToFavorites
         buttonAddToFavorites.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         buttonAddToFavorites.Location = new Point(185, 535);
         buttonAddToFavorites.Name = "buttonAddToFavorites";
         buttonAddToFavorites.Size = new Size(169, 23);
         buttonAddToFavorites.TabIndex = 2;
         buttonAddToFavorites.Text = "buttonAddToFavorites";
         buttonAddToFavorites.UseVisualStyleBackColor = true;
         buttonAddToFavorites.Click += ButtonAddToFavoritesOnClick;

         // ProductComparison
         AutoScaleDimensions = new SizeF(6F, 13F);
         AutoScaleMode = AutoScaleMode.Font;
         Controls.Add(buttonAddToFavorites);
         Controls.Add(tableLayoutPanelMain);
         Controls.Add(buttonCompare);
         Controls.Add(buttonFavorites);
         Name = "ProductComparison";
         Size = new Size(781, 566);

         groupBoxProductType.ResumeLayout(false);
         groupBoxProductType.PerformLayout();
         tableLayoutPanel1.ResumeLayout(false);
         groupBoxCompare.ResumeLayout(false);
         tableLayoutPanelCompare.ResumeLayout(false);
         groupBoxWith.ResumeLayout(false);
         groupBoxWith.PerformLayout();
         tableLayoutPanelWith.ResumeLayout(false);
         tableLayoutPanelMain.ResumeLayout(false);
         panelWith.ResumeLayout(false);
         panelWith.PerformLayout();
         ResumeLayout(false);
      }

      /// <summary>
      /// Wires the Load handler, fills both box arrays in the shared index order and sets the group
      /// ids to -1, meaning no group has been determined yet.
      /// </summary>
      public ProductComparison()
      {                  
         InitializeComponent();

         Load += ProductComparisonOnLoad;

         propertyValuesListBoxArrayCompare[0] = propertyValuesListBoxProductTypeTypes;
         propertyValuesListBoxArrayCompare[1] = propertyValuesListBoxProductTypeRangesOfApplications;
         propertyValuesListBoxArrayCompare[2] = propertyValuesListBoxProductTypeTypologies;
         propertyValuesListBoxArrayCompare[3] = propertyValuesListBoxCompareProducer;
         propertyValuesListBoxArrayCompare[4] = propertyValuesListBoxCompareSeries;
         propertyValuesListBoxArrayCompare[5] = propertyValuesListBoxCompareFrame;
         propertyValuesListBoxArrayCompare[6] = propertyValuesListBoxComparePerformance;
         propertyValuesListBoxArrayCompare[7] = propertyValuesListBoxCompareTripUnit;
         propertyValuesListBoxArrayCompare[8] = propertyValuesListBoxCompareMeasurement;
         propertyValuesListBoxArrayCompare[9] = propertyValuesListBoxCompareCommunication;

         // Entries 0 to 2 are the same instances as in the Compare array. Only entries 3 to 9
         // belong to the With row.
         propertyValuesListBoxArrayWith[0] = propertyValuesListBoxProductTypeTypes;
         propertyValuesListBoxArrayWith[1] = propertyValuesListBoxProductTypeRangesOfApplications;
         propertyValuesListBoxArrayWith[2] = propertyValuesListBoxProductTypeTypologies;
         propertyValuesListBoxArrayWith[3] = propertyValuesListBoxWithProducer;
         propertyValuesListBoxArrayWith[4] = propertyValuesListBoxWithSeries;
         propertyValuesListBoxArrayWith[5] = propertyValuesListBoxWithFrame;
         propertyValuesListBoxArrayWith[6] = propertyValuesListBoxWithPerformance;
         propertyValuesListBoxArrayWith[7] = propertyValuesListBoxWithTripUnit;
         propertyValuesListBoxArrayWith[8] = propertyValuesListBoxWithMeasurement;
         propertyValuesListBoxArrayWith[9] = propertyValuesListBoxWithCommunication;

         groupCompareInt = -1;
         groupWithInt = -1;

         groupsCompareStr = string.Empty;
         groupsWithStr = string.Empty;
            
         filterCodeCompare = string.Empty;
         filterDescriptionCompare = string.Empty;
            
         filterCompareIsCurrentlyApplied = false;
      }   

      /// <summary>
      /// Does nothing before the Load event has set isLoaded, and does nothing on any call after
      /// its first run.
      /// </summary>
      public void LoadDataFirstVersion() // First version that simply loads properties listboxes
      {
         if (isLoaded )
         {
            if (!isDataLoaded)
               {
                  ToggleControlAvailability(false);

                  // The flag is set before the loads because LoadListBoxes calls
                  // Application.DoEvents. A second call arriving during those events returns
                  // without loading again.
                  isDataLoaded = true;

                  // LoadListBoxes reads propertyValuesListBoxArrayCompare[3].ProducerIsDRAVEVIO
                  // when it filters for the With producer in standard mode. Setting this flag to
                  // true makes the With row get "excludeDRAVEVIOAndExcludeFilteredProducers".
                  propertyValuesListBoxCompareProducer.ProducerIsDRAVEVIO = true;
                  propertyValuesListBoxWithProducer.ProducerIsDRAVEVIO = false;

                  // Loads all ten Compare boxes, including the shared ones, and sets
                  // groupCompareInt when the pass reaches index 9.
                  LoadListBoxes(-1, propertyValuesListBoxArrayCompare, 0, 9, false);
                  // The range 3 to 3 loads only the With producer box. The filter chain still runs
                  // through indices 0 to 2 first, and the loop breaks at 3, so groupWithInt is not
                  // touched.
                  LoadListBoxes(-1, propertyValuesListBoxArrayWith, 3, 3, false);

                  // The Compare loop also hooks the shared boxes 0 to 2. The With loop therefore
                  // starts at 3, so that no box gets the handler twice.
                  for (int i = 0; i < propertyValuesListBoxArrayCompare.Length; i++)
                     propertyValuesListBoxArrayCompare[i].ValueChanged += PropertyValuesListBoxOnValueChanged;

                  for (int i = 3; i < propertyValuesListBoxArrayWith.Length; i++)
                     propertyValuesListBoxArrayWith[i].ValueChanged += PropertyValuesListBoxOnValueChanged;

                  labelCompatibilityWarnings.TextChanged += LabelCompatibilityWarningsOnTextChanged;

                  // With boxes 4 to 9 stay hidden until Find Match has found compatible groups.
                  ToggleCompatibleGroupsVisibility(false);

                  ToggleControlAvailability(true);
               }
            }
         }

      /// <summary>
      /// Only runs while the control is visible. It refreshes the control texts first, then reloads
      /// the boxes so their values appear in the new language.
      /// </summary>
      public void ReLoadTranslations()
      {
         if (Visible)
         {
            ToggleControlAvailability(false);

            LoadTranslations();

            // It's necessary to reload properties in the property listboxes due to the change of translations
            LoadListBoxes(-1, propertyValuesListBoxArrayWith, 0, 3, false);
            // A full Compare pass from 0 to 9, which also sets groupCompareInt again at index 9.
            LoadListBoxes(-1, propertyValuesListBoxArrayCompare, 0, 9, false);
            LoadListBoxes(-1, propertyValuesListBoxArrayWith, 0, 3, false);

            // If the panel with compatible group texts and listboxes is visible, it's necessary to retranslate the text of the warnings label
            if (propertyValuesListBoxArrayWith[4].Visible)
               LoadCompatibleGroups(-1);

            ToggleControlAvailability(true);
         }
      }

      /// <summary>
      /// Runs at Load only when Program.IsRunning, and sets isLoaded so that LoadDataFirstVersion
      /// may run afterwards.
      /// </summary>
      private void ProductComparisonOnLoad(object sender, EventArgs e)
      {
         if (Program.IsRunning)
         {
            LoadTranslations();
            Application.DoEvents();

            isLoaded = true;
         }
      }
               
      /// <summary>
      /// Lets pending window messages, repaint among them, run when the warning text changes, so
      /// the new text shows while the form is disabled.
      /// </summary>
      private void LabelCompatibilityWarningsOnTextChanged(object sender, EventArgs e)
      {         
         Application.DoEvents();
      }
                           
      /// <summary>
      /// Reloads boxes startIndex to endIndex of the given array while rebuilding the group filter
      /// from box 0. When idGroupToBeLoaded is not -1, each reloaded box also selects that group's
      /// value for its key. forceCompatibility is passed on to the filtering and to the loads of
      /// boxes 3 and up.
      /// </summary>
      private void LoadListBoxes(int idGroupToBeLoaded, PropertyValuesListBox[] listBoxes, int indexToStartUpdatingListBoxes, int indexToEndUpdatingListBoxes, bool forceCompatibility)
      {
         // this is important to catch double checking of groups without data to be loaded (when more than two products categories have been
         // mixed up in comparison, i.e. the last group that can be checked has no valid group and so no product category is inserted
         aListBoxHasNoGroupToBeLoadedValue = false;
            
         var objPropertyValues = new BusinessObjectLayer.BolPropertyValues();
         var objGroups = new BusinessObjectLayer.BolGroups();

         // The data connection stays open for the whole pass and is closed at the end of the
         // method.
         BusinessObjectLayer.BolApplication.MdbConnectionOpen();

         // Resets the filtered group set, starting from the first box's key (Type in both arrays)
         // with an empty value.
         objPropertyValues.SetGroupsFilteredByPropertyValues(string.Empty, (listBoxes[0].TargetPropertyKey).ToString("G"), false);
            
         // Every pass starts at index 0, even when startIndex is higher. Boxes below startIndex
         // are not reloaded, but their current selections still narrow the groups seen by the
         // boxes after them.
         for (int i = 0; i < listBoxes.Length; i++)
         {
            // Dynamically updating groups filtering loop, based on what has been selected and checked within listboxes
            if (i > 0)
            {
               // The producer box decides whether the next stage keeps, excludes or isolates
               // DRAVEVIO groups. The filter is set on the previous box, listBoxes[i-1], because
               // the filter chain is advanced one step behind the box being loaded.
               if (listBoxes[i].TargetPropertyKey == PropertyKey.Producer)
               {
                  // this else-if-else set of commands manage the parameters respectively: a) loading of compatible groups, b) loading DRAVEVIO data for comparison
                  // purposes, c) excluding DRAVEVIO groups for comparison purposes with products from other producers
                     
                  if ((idGroupToBeLoaded != -1) && (!aListBoxHasNoGroupToBeLoadedValue))
                  {
                     // select the right compatible group to show, without changing the comparison with elements other than producers
                     if (listBoxes[i].Name == "propertyValuesListBoxCompareProducer")
                        listBoxes[i-1].SetProgressiveGroupsFiltering((listBoxes[i].TargetPropertyKey).ToString("G"), objGroups.GetPropertyId(idGroupToBeLoaded, (listBoxes[i].TargetPropertyKey).ToString()) == Program.IdDravevio 
                                                                     ? string.Empty : "excludeDRAVEVIOAndExcludeFilteredProducers", false);
                     else
                        listBoxes[i-1].SetProgressiveGroupsFiltering((listBoxes[i].TargetPropertyKey).ToString("G"), objGroups.GetPropertyId(idGroupToBeLoaded, (listBoxes[i].TargetPropertyKey).ToString()) == Program.IdDravevio 
                                                                     ? "includeDRAVEVIOOnly" : "excludeDRAVEVIOAndExcludeFilteredProducers", false);
                  }
                  else // restore standard filtering to show whatever group available
                  {
                     // In the Compare row both branches pass an empty filter, so the DRAVEVIO flag
                     // on this box has no effect here.
                     if (listBoxes[i].Name == "propertyValuesListBoxCompareProducer")
                        listBoxes[i-1].SetProgressiveGroupsFiltering((listBoxes[i].TargetPropertyKey).ToString("G"), listBoxes[i].ProducerIsDRAVEVIO 
                                                                     ? string.Empty : string.Empty, false);
                     else
                        listBoxes[i-1].SetProgressiveGroupsFiltering((listBoxes[i].TargetPropertyKey).ToString("G"), propertyValuesListBoxArrayCompare[i].ProducerIsDRAVEVIO 
                                                                     ? "excludeDRAVEVIOAndExcludeFilteredProducers" : "includeDRAVEVIOOnly", false);
                  }
               }
               else
               {
                  // For a key other than Producer, the previous box narrows the groups by its
                  // selected value for this box's key, using the caller's forceCompatibility.
                  listBoxes[i-1].SetProgressiveGroupsFiltering((listBoxes[i].TargetPropertyKey).ToString("G"), forceCompatibility);
               }
            }

            // Load of properties listboxes, for both standard and compare cases, from the index specified in the function call
            if (i >= indexToStartUpdatingListBoxes)
            {
               // Indices 0 to 2 are the shared product type boxes. They are the only ones loaded
               // with the last flag set to true, and they follow the Compare search filter in both
               // arrays.
               if (i < 3)
               {
                  listBoxes[i].LoadPropertyValues(filterCompareIsCurrentlyApplied && !checkBoxRemoveFilterCompare.Checked, false, false, true);
               }
               else
               {
                  // this is a filter that reduces the compatibility among proprieties in the WITH case to the compatibility made in compare level
                  if (listBoxes == propertyValuesListBoxArrayCompare)
                     listBoxes[i].LoadPropertyValues(filterCompareIsCurrentlyApplied && !checkBoxRemoveFilterCompare.Checked, false, forceCompatibility, false);
                  else
                     listBoxes[i].LoadPropertyValues(false, false, forceCompatibility, false);
               }

               // Once one box has failed to select the requested value, the later boxes skip
               // selection. From then on the producer filter also falls back to its standard
               // branch.
               if ((idGroupToBeLoaded != -1) && (!aListBoxHasNoGroupToBeLoadedValue))
               {
                  // Looks up the property value id that the requested group has for this box's
                  // key. If the box cannot select that id after loading, the mismatch flag is
                  // raised.
                  int idPropertyValue = objGroups.GetPropertyId(idGroupToBeLoaded, (listBoxes[i].TargetPropertyKey).ToString());

                  // this is to manage the group/properties selection in the WITH 'area'
                  listBoxes[i].SetSelectedPropertyValueId(idPropertyValue);

                  // to catch a checking of a group that has no correspondent data in terms of properties
                  if (listBoxes[i].GetSelectedPropertyValueId() != idPropertyValue )
                     aListBoxHasNoGroupToBeLoadedValue = true;
               }
            }

            // Only reached when the range includes index 9. For example, a With pass from 3 to 3
            // breaks earlier and leaves groupWithInt unchanged.
            if (i == listBoxes.Length - 1)
            {
               // The last box adds its own selection with an empty next key, closing the chain.
               // The first row of the filtered group ids then becomes the row's group id.
               listBoxes[i].SetProgressiveGroupsFiltering(string.Empty, forceCompatibility);
                  
               var dtbGroupsFilteredIds = new BusinessObjectLayer.BolGroups().GetFilteredGroupIds();
                  
               // The last Compare box is named propertyValuesListBoxCompareCommunication, so a
               // name containing "Compare" routes the id to groupCompareInt. The With row's last
               // box routes it to groupWithInt.
               if (listBoxes[i].Name.Contains("Compare"))
                  groupCompareInt = int.Parse(dtbGroupsFilteredIds.Rows[0][0].ToString());
               else
                  groupWithInt = int.Parse(dtbGroupsFilteredIds.Rows[0][0].ToString());
            }
               
            // The break comes after index endIndex has been fully processed, so a range ending at
            // 9 still stores the group id. An endIndex of 10 never matches, so the loop simply
            // ends after index 9.
            if (i == indexToEndUpdatingListBoxes)
               break;

            // Processes window messages between boxes, which can deliver events during a pass; the
            // suspend flags exist to cover this.
            Application.DoEvents();
         }

         BusinessObjectLayer.BolApplication.MdbConnectionClose();         
      }

      /// <summary>
      /// The shared boxes 0 to 2 are toggled through the Compare array only, and the With loop
      /// starts at 3 so no box is toggled twice. The parent form is also disabled, and a wait
      /// cursor is shown while unavailable.
      /// </summary>
      private void ToggleControlAvailability(bool available)
      {
         for (var i = 0; i < propertyValuesListBoxArrayCompare.Length; i++)
            propertyValuesListBoxArrayCompare[i].EnabledAppearence(available);

         for (var i = 3; i < propertyValuesListBoxArrayWith.Length; i++)
            propertyValuesListBoxArrayWith[i].EnabledAppearence(available);

         ParentForm.Enabled = available;
         ParentForm.Cursor = available ? Cursors.Default : Cursors.WaitCursor;
         Cursor = available ? Cursors.Default : Cursors.WaitCursor;
      }

      /// <summary>
      /// The sender is looked up in the Compare array first, so the shared boxes 0 to 2 always take
      /// the Compare branch. Only With boxes 3 to 9 reach the With branch.
      /// </summary>
      private void PropertyValuesListBoxOnValueChanged(object sender, EventArgs e)
      {
         if (!suspendListBoxValueChangedEvent)
         {
            ToggleControlAvailability(false);

            suspendListBoxValueChangedEvent = true;

            var propertyValuesListBox = (PropertyValuesListBox)sender;
            // The next index after the changed box: a change in Compare Series at index 4 reloads
            // boxes 5 to 9. The value -1 after the first search means the sender was not a Compare
            // box.
            int indexToChange = -1;

            for (var i = 0; i < propertyValuesListBoxArrayCompare.Length; i++)
            {
               if (propertyValuesListBoxArrayCompare[i] == propertyValuesListBox)
               {
                  indexToChange = i+1;

                  if (i == 3) // i == 3 means that a group has been resetted in compare so the filter cannot be removed anymore in WITH case
                  {
                     // Without the suspend flag, setting Checked to false would run the checkbox
                     // handler and reload the Compare boxes a second time.
                     suspendCheckBoxRemoveFilterCompareOnCheckedChangedEvent = true;

                     checkBoxRemoveFilterCompare.Enabled = false;
                     checkBoxRemoveFilterCompare.Checked = false;

                     filterCompareIsCurrentlyApplied = false;

                     suspendCheckBoxRemoveFilterCompareOnCheckedChangedEvent = false;
                  }

                  // A change at index 3 or below also reloads the With producer box, because the
                  // filter chain it depends on starts in the shared boxes and, at 3, the Compare
                  // producer.
                  LoadListBoxes(-1, propertyValuesListBoxArrayCompare, indexToChange, 9, false);

                  // this is to catch a change in the search and/or in filter codes in the condition where WITH case is still NOT active,
                  // to inheritate taken values in compare
                  if (i <= 3)
                     LoadListBoxes(-1, propertyValuesListBoxArrayWith, 3, 3, false);

                  // Any Compare change hides the match results, because groupCompareInt may now
                  // name another group and Find Match must be run again.
                  ToggleCompatibleGroupsVisibility(false);

                  break;
               }
            }

            if (indexToChange == -1)
            {
               for (int i = 0; i < propertyValuesListBoxArrayWith.Length; i++)
               {
                  if (propertyValuesListBoxArrayWith[i] == propertyValuesListBox)
                  {
                     indexToChange = i+1;

                     // A change in the With producer hides the results until Find Match is used. A
                     // change in With boxes 4 to 9 reloads the boxes after it with compatibility
                     // forced; a change in Frame at 5, for example, reloads 6 to 9 and updates
                     // groupWithInt.
                     if (propertyValuesListBox.TargetPropertyKey == PropertyKey.Producer)
                        ToggleCompatibleGroupsVisibility(false);
                     else                              
                        LoadListBoxes(-1, propertyValuesListBoxArrayWith, indexToChange, 9, true);

                     break;
                  }
               }
            }

            suspendListBoxValueChangedEvent = false;

            ToggleControlAvailability(true);
         }
      }

      private void ButtonFavoritesOnClick(object sender, EventArgs e)
      {
         Favourites();
      }

      /// <summary>
      /// The dialog returns two group ids, and a value of -1 in either one cancels the load. The
      /// With group is selected in boxes 0 to 3 first; if that succeeds, the Compare group is
      /// selected in boxes 0 to 9, which sets groupCompareInt.
      /// </summary>
      public void Favourites()
      {
         var searchDialog = new Favourites();
         searchDialog.ShowDialog();
               
         int selectedGroupCompare = searchDialog.GroupCompare;
         int selectedGroupWith = searchDialog.GroupWith;
         searchDialog.Dispose();

         if ((selectedGroupCompare == -1) || (selectedGroupWith == -1))
            return;

         // Clears the search filter state so that the favourite groups are selected from
         // unfiltered property values.
         checkBoxRemoveFilterCompare.Checked = false;
         checkBoxRemoveFilterCompare.Enabled = false;
         filterCompareIsCurrentlyApplied = false;

         ToggleControlAvailability(false);

         // Forcing the use of compare settings, even if compare case has not been activated yet
         LoadListBoxes(selectedGroupWith, propertyValuesListBoxArrayWith, 0, 3, false);

         // True when the With group's values for boxes 0 to 3 could not all be selected.
         if (aListBoxHasNoGroupToBeLoadedValue)
         {
            LoadCompatibleGroups(selectedGroupWith);

            MessageBox.Show("First Favourites Group do not match with available data.");
            ToggleControlAvailability(true);
         }
         else
         {
            LoadListBoxes(selectedGroupCompare, propertyValuesListBoxArrayCompare, 0, 9, false);

            if (aListBoxHasNoGroupToBeLoadedValue)
            {
               LoadCompatibleGroups(selectedGroupWith);

               MessageBox.Show("Second Favourites Group do not match with available data.");
               ToggleControlAvailability(true);
            }
            else
            {
               // In all three outcomes LoadCompatibleGroups is called with the With group id, so
               // the With boxes 4 to 9 show that group whenever compatible groups exist.
               LoadCompatibleGroups(selectedGroupWith);
               ToggleControlAvailability(true);
            }
         }
      }

      private void ButtonAddToFavoritesOnClick(object sender, EventArgs e)
      {
         AddToFavourites();
      }      

      /// <summary>
      /// Passes the current pair of group ids, which is -1 for any row whose pass has not reached
      /// index 9.
      /// </summary>
      public void AddToFavourites()
      {
         var addFavouriteDialog = new AddFavourite(groupCompareInt, groupWithInt);
         addFavouriteDialog.ShowDialog();
      }

      /// <summary>
      /// An empty SelectedGroup from the dialog means nothing was chosen, and the current state is
      /// kept.
      /// </summary>
      private void ButtonSearchCompareOnClick(object sender, EventArgs e)
      {            
         var searchDialog = new Search(Search.CaseUse.Compare);

         searchDialog.DescriptionFilter = filterDescriptionCompare;
         searchDialog.CodeFilter = filterCodeCompare;

         searchDialog.ShowDialog();
         if (searchDialog.SelectedGroup == string.Empty)
         {
            searchDialog.Dispose();
            return;
         }

         checkBoxRemoveFilterCompare.Checked = false;

         ToggleControlAvailability(false);

         filterDescriptionCompare = searchDialog.DescriptionFilter;
         filterCodeCompare = searchDialog.CodeFilter;
         groupsCompareStr = searchDialog.SelectedGroup;
         searchDialog.Dispose();
         // A successful search enables the remove-filter checkbox and marks the filter as applied
         // for the LoadListBoxes passes below.
         checkBoxRemoveFilterCompare.Enabled = true;
         filterCompareIsCurrentlyApplied = true;

         BusinessObjectLayer.BolApplication.MdbConnectionOpen();

         // Rebuilds the filtered group tables from the selected groups, then derives the matching
         // property values from them. These back the filtered loads of the Compare and product
         // type boxes.
         BusinessObjectLayer.BolApplication.ResetTablesGroupsFiltered(groupsCompareStr);

         var boPropertyValues = new BusinessObjectLayer.BolPropertyValues();
         boPropertyValues.SetPropertyValuesFilteredByFilteredGroupsCompare();

         BusinessObjectLayer.BolApplication.MdbConnectionClose();

         // An end index of 10 lies past the last box, so the pass runs through index 9 and sets
         // groupCompareInt.
         LoadListBoxes(-1, propertyValuesListBoxArrayCompare, 0, 10, false);

         // This is to catch the transfer from one WITH context to another, i.e. from groupWithInt = 10 to groupWithInt = 12
         LoadListBoxes(-1, propertyValuesListBoxArrayWith, 3, 3, false);

         ToggleCompatibleGroupsVisibility(false);

         ToggleControlAvailability(true);
      }

      /// <summary>
      /// Checking the box removes the search filter and unchecking it restores it; the Compare
      /// boxes are then reloaded from 0 to 9. List box events are suspended meanwhile so the reload
      /// does not start the ValueChanged handler.
      /// </summary>
      private void CheckBoxRemoveFilterCompareOnCheckedChanged(object sender, EventArgs e)
      {
         if (!suspendCheckBoxRemoveFilterCompareOnCheckedChangedEvent)
         {
            ToggleControlAvailability(false);

            suspendListBoxValueChangedEvent = true;

            filterCompareIsCurrentlyApplied = !checkBoxRemoveFilterCompare.Checked;

            LoadListBoxes(-1, propertyValuesListBoxArrayCompare, 0, 9, false);

            ToggleCompatibleGroupsVisibility(false);

            suspendListBoxValueChangedEvent = false;

            ToggleControlAvailability(true);
         }
      }

      /// <summary>
      /// Looks up groups compatible with the current selections without asking for a specific
      /// group, then shows or hides the With results.
      /// </summary>
      private void buttonFindMatchOnClick(object sender, EventArgs e)
      {
         ToggleControlAvailability(false);

         LoadCompatibleGroups(-1);
         
         ToggleControlAvailability(true);
      }
               
      private void ButtonCompareOnClick(object sender, EventArgs e)
      {
         Compare();
      }

      /// <summary>
      /// Opens the comparison dialog for the current pair of group ids. The form stays disabled
      /// until the dialog closes.
      /// </summary>
      public void Compare()
      {
         ToggleControlAvailability(false);

         var comparisonDialog = new Comparison(groupCompareInt, groupWithInt);
         comparisonDialog.ShowDialog();
               
         ToggleControlAvailability(true);
      }

      /// <summary>
      /// Affects With boxes 4 to 9 only; the With producer at index 3 stays visible. The Compare
      /// and Add to Favourites buttons follow the same flag, and hiding also clears the warning
      /// label.
      /// </summary>
      private void ToggleCompatibleGroupsVisibility(bool visible)
      {
         for (int i = 4; i < propertyValuesListBoxArrayWith.Length; i++)
            propertyValuesListBoxArrayWith[i].Visible = visible;

         buttonCompare.Enabled = visible;
         buttonAddToFavorites.Enabled = visible;

         if (!visible)
            labelCompatibilityWarnings.Text = string.Empty;
      }

      /// <summary>
      /// Sends groupCompareInt, the selected values of the three shared boxes and the selected With
      /// producer to GetCompatibleGroups. That call returns the number of groups found and fills
      /// the relaxing flags by ref. A value of -1 loads the With boxes without selecting a specific
      /// group.
      /// </summary>
      private void LoadCompatibleGroups(int idCompatibleGroupToBeLoaded)
      {
         BusinessObjectLayer.BolApplication.MdbConnectionOpen();

         var objGroups = new BusinessObjectLayer.BolGroups();

         int compatibleGroupsFound = objGroups.GetCompatibleGroups(groupCompareInt,
                                                 propertyValuesListBoxArrayCompare[0].GetSelectedPropertyValueId(),
                                                 propertyValuesListBoxArrayCompare[1].GetSelectedPropertyValueId(),
                                                 propertyValuesListBoxArrayCompare[2].GetSelectedPropertyValueId(),
                                                 propertyValuesListBoxArrayWith[3].GetSelectedPropertyValueId(),
                                                 ref labelCompatibilityWarnings, ref relaxingPropertiesArray,
                                                 relaxingPropertiesDescriptionsArray,
                                                 labelCompatibilityWarningsRelaxing,
                                                 labelCompatibilityWarningsRelaxingNone);
            
         BusinessObjectLayer.BolApplication.MdbConnectionClose();

         if (compatibleGroupsFound > 0)
         {
            if (idCompatibleGroupToBeLoaded == -1)
            {
               LoadListBoxes(idCompatibleGroupToBeLoaded, propertyValuesListBoxArrayWith, 4, 9, true);
            }
            else
            {
               LoadListBoxes(idCompatibleGroupToBeLoaded, propertyValuesListBoxArrayWith, 4, 9, true);
            }
            ToggleCompatibleGroupsVisibility(true);
         }
         else
         {
            ToggleCompatibleGroupsVisibility(false);
         }

         // Replaces whatever text GetCompatibleGroups may have put in the label with one of the
         // translated messages.
         LoadCompatibilityWarningsText(compatibleGroupsFound > 0);
      }

      /// <summary>
      /// Joins the descriptions of the flagged properties with ", " and drops the trailing
      /// separator with Substring. For example, flags at 1 and 5 give the Relaxed text followed by
      /// the two descriptions, separated by a comma.
      /// </summary>
      private void LoadCompatibilityWarningsText(bool groupsAvailable)
      {
         if (!groupsAvailable)
         {
            labelCompatibilityWarnings.Text = labelCompatibilityWarningsMissingCompatibleGroup;
         }
         else
         {
            var relaxedPropertyWarning = string.Empty;

            for (var i = 0; i < 8; i++)
            {
               if (relaxingPropertiesArray[i])
                  relaxedPropertyWarning += relaxingPropertiesDescriptionsArray[i] + ", ";
            }

            if (relaxedPropertyWarning == string.Empty)
               labelCompatibilityWarnings.Text = labelCompatibilityWarningsStraightMatching;
            else
               labelCompatibilityWarnings.Text = labelCompatibilityWarningsRelaxed + " " + relaxedPropertyWarning.Substring(0, relaxedPropertyWarning.Length - 2);
         }
      }

      private void SetFavorites(int idGroupCompare, int idGroupWith)
      {            
      }

      /// <summary>
      /// Reads control texts from the translations database by type name and control name, then
      /// reopens the main database for the property descriptions. The two connections are opened
      /// and closed one after the other, never at once.
      /// </summary>
      private void LoadTranslations()
      {
         BusinessObjectLayer.BolApplication.MdbConnectionOpen(BusinessObjectLayer.BolApplication.TargetDataBase.SG2008Translations);

         // GROUP BOX
         groupBoxProductType.Text = BusinessObjectLayer.BolApplication.GetTranslation(GetType().Name, groupBoxProductType.Name);
         groupBoxCompare.Text = BusinessObjectLayer.BolApplication.GetTranslation(GetType().Name, groupBoxCompare.Name);
         groupBoxWith.Text = BusinessObjectLayer.BolApplication.GetTranslation(GetType().Name, groupBoxWith.Name);

         // BUTTON
         buttonSearchCompare.Text = BusinessObjectLayer.BolApplication.GetTranslation(GetType().Name, buttonSearchCompare.Name);
         buttonFavorites.Text = BusinessObjectLayer.BolApplication.GetTranslation(GetType().Name, buttonFavorites.Name);
         buttonAddToFavorites.Text = BusinessObjectLayer.BolApplication.GetTranslation(GetType().Name, buttonAddToFavorites.Name);
         buttonCompare.Text = BusinessObjectLayer.BolApplication.GetTranslation(GetType().Name, buttonCompare.Name);
         buttonFindMatch.Text = BusinessObjectLayer.BolApplication.GetTranslation(GetType().Name, buttonFindMatch.Name);

         // CHECKBOX
         checkBoxRemoveFilterCompare.Text = BusinessObjectLayer.BolApplication.GetTranslation(GetType().Name, checkBoxRemoveFilterCompare.Name);
                  
         // LABEL
         labelCompatibilityWarningsStraightMatching = BusinessObjectLayer.BolApplication.GetTranslation(GetType().Name, "labelCompatibilityWarningsStraightMatching");
         labelCompatibilityWarningsRelaxing = BusinessObjectLayer.BolApplication.GetTranslation(GetType().Name, "labelCompatibilityWarningsRelaxing");
         labelCompatibilityWarningsRelaxingNone = BusinessObjectLayer.BolApplication.GetTranslation(GetType().Name, "this.labelCompatibilityWarningsRelaxingNone");
         labelCompatibilityWarningsRelaxed = BusinessObjectLayer.BolApplication.GetTranslation(GetType().Name, "labelCompatibilityWarningsRelaxed");
         labelCompatibilityWarningsMissingCompatibleGroup = BusinessObjectLayer.BolApplication.GetTranslation(GetType().Name, "labelCompatibilityWarningsMissingCompatibleGroup");

         BusinessObjectLayer.BolApplication.MdbConnectionClose();

         // NOT TRANSLATABLE

         BusinessObjectLayer.BolApplication.MdbConnectionOpen();

         var objPropertyNames = new BusinessObjectLayer.BolProperties();

         // The order here must match the index order of relaxingPropertiesArray as filled by
         // GetCompatibleGroups, since LoadCompatibilityWarningsText pairs the two arrays by index.
         relaxingPropertiesDescriptionsArray = new string[] {objPropertyNames.GetPropertyDescription(PropertyKey.Type.ToString("G")),
                                                             objPropertyNames.GetPropertyDescription(PropertyKey.RangesOfApplications.ToString("G")),
                                                             objPropertyNames.GetPropertyDescription(PropertyKey.Typology.ToString("G")),
                                                             objPropertyNames.GetPropertyDescription(PropertyKey.Iu.ToString("G")),
                                                             objPropertyNames.GetPropertyDescription(PropertyKey.IcuIcw.ToString("G")),
                                                             objPropertyNames.GetPropertyDescription(PropertyKey.TripUnitFunctions.ToString("G")),
                                                             objPropertyNames.GetPropertyDescription(PropertyKey.MeasuringUnit.ToString("G")),
                                                             objPropertyNames.GetPropertyDescription(PropertyKey.CommunicationUnit.ToString("G"))};

         propertyValuesListBoxProductTypeTypes.SetTargetPropertyDescription(objPropertyNames.GetPropertyDescription((PropertyKey.Type).ToString("G")));
         propertyValuesListBoxProductTypeRangesOfApplications.SetTargetPropertyDescription(objPropertyNames.GetPropertyDescription((PropertyKey.RangesOfApplications).ToString("G")));
         propertyValuesListBoxProductTypeTypologies.SetTargetPropertyDescription(objPropertyNames.GetPropertyDescription((PropertyKey.Typology).ToString("G")));

         // Each description is fetched once and then shared by the matching Compare and With
         // boxes.
         var producer = objPropertyNames.GetPropertyDescription((PropertyKey.Producer).ToString("G"));
         var series = objPropertyNames.GetPropertyDescription((PropertyKey.Series).ToString("G"));
         var frame = objPropertyNames.GetPropertyDescription((PropertyKey.Frame).ToString("G"));
         var performance = objPropertyNames.GetPropertyDescription((PropertyKey.PerformanceLevel).ToString("G"));
         var tripUnit = objPropertyNames.GetPropertyDescription((PropertyKey.TripUnit).ToString("G"));            
         var measurement = objPropertyNames.GetPropertyDescription((PropertyKey.DedicatedMeasuringUnit).ToString("G"));
         var communication = objPropertyNames.GetPropertyDescription((PropertyKey.DedicatedCommunicationUnit).ToString("G"));

         propertyValuesListBoxCompareProducer.SetTargetPropertyDescription(producer);
         propertyValuesListBoxCompareSeries.SetTargetPropertyDescription(series);
         propertyValuesListBoxCompareFrame.SetTargetPropertyDescription(frame);
         propertyValuesListBoxComparePerformance.SetTargetPropertyDescription(performance);
         propertyValuesListBoxCompareTripUnit.SetTargetPropertyDescription(tripUnit);
         propertyValuesListBoxCompareMeasurement.SetTargetPropertyDescription(measurement);
         propertyValuesListBoxCompareCommunication.SetTargetPropertyDescription(communication);            

         propertyValuesListBoxWithProducer.SetTargetPropertyDescription(producer);
         propertyValuesListBoxWithSeries.SetTargetPropertyDescription(series);
         propertyValuesListBoxWithFrame.SetTargetPropertyDescription(frame);
         propertyValuesListBoxWithPerformance.SetTargetPropertyDescription(performance);
         propertyValuesListBoxWithTripUnit.SetTargetPropertyDescription(tripUnit);
         propertyValuesListBoxWithMeasurement.SetTargetPropertyDescription(measurement);
         propertyValuesListBoxWithCommunication.SetTargetPropertyDescription(communication);

         BusinessObjectLayer.BolApplication.MdbConnectionClose();
      }

      private void ReloadListBoxes()
      {
      }
   }
}

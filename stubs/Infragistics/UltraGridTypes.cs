// Stand-in for Infragistics NetAdvantage UltraWinGrid: the enums, event arguments and handlers of the grid,
// written for this project; only the members SG2008 uses.
using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinGrid
{
    #region Enums

    /// <summary>
    /// Whether a cell can be edited. The stand-in grid never edits, so the value is only kept.
    /// </summary>
    public enum Activation
    {
        /// <summary>Not set.</summary>
        Default,

        /// <summary>The cell can be activated but not edited.</summary>
        NoEdit
    }

    /// <summary>
    /// How the columns are fitted to the grid's width.
    /// </summary>
    public enum AutoFitStyle
    {
        /// <summary>The columns keep their widths.</summary>
        None,

        /// <summary>The last visible column is widened to fill the rest of the width.</summary>
        ExtendLastColumn
    }

    /// <summary>
    /// What happens to data source columns that were not added to the band's columns.
    /// </summary>
    public enum NewColumnLoadStyle
    {
        /// <summary>They are shown.</summary>
        Show,

        /// <summary>They are kept in the rows but hidden.</summary>
        Hide
    }

    /// <summary>
    /// Whether the user may move columns (kept as set; the stand-in never lets columns be moved).
    /// </summary>
    public enum AllowColMoving
    {
        /// <summary>Not set.</summary>
        Default,

        /// <summary>Columns cannot be moved.</summary>
        NotAllowed
    }

    /// <summary>
    /// How the user may size columns (kept as set; the stand-in always lets columns be sized).
    /// </summary>
    public enum AllowColSizing
    {
        /// <summary>Not set.</summary>
        Default,

        /// <summary>Each column is sized on its own.</summary>
        Free,

        /// <summary>Columns are sized in step across bands.</summary>
        Synchronized
    }

    /// <summary>
    /// Whether the user may swap columns (kept as set).
    /// </summary>
    public enum AllowColSwapping
    {
        /// <summary>Not set.</summary>
        Default,

        /// <summary>Columns cannot be swapped.</summary>
        NotAllowed
    }

    /// <summary>
    /// Whether the user may add summaries (kept as set).
    /// </summary>
    public enum AllowRowSummaries
    {
        /// <summary>Not set.</summary>
        Default,

        /// <summary>No summaries.</summary>
        False,

        /// <summary>Summaries allowed.</summary>
        True
    }

    /// <summary>
    /// What a click on a column header does.
    /// </summary>
    public enum HeaderClickAction
    {
        /// <summary>Not set: nothing.</summary>
        Default,

        /// <summary>The rows are sorted by that column; a second click reverses the order.</summary>
        SortSingle
    }

    /// <summary>
    /// How row heights are set.
    /// </summary>
    public enum RowSizing
    {
        /// <summary>Not set: rows keep the default height.</summary>
        Default,

        /// <summary>Each row is as high as its multi-line cells need.</summary>
        AutoFree
    }

    /// <summary>
    /// How rows may be selected (kept as set; the stand-in selects no rows).
    /// </summary>
    public enum SelectType
    {
        /// <summary>Not set.</summary>
        Default,

        /// <summary>No selection.</summary>
        None
    }

    /// <summary>
    /// How far the rows scroll (kept as set).
    /// </summary>
    public enum ScrollBounds
    {
        /// <summary>Not set.</summary>
        Default,

        /// <summary>Scrolling stops when the last row comes into view.</summary>
        ScrollToLastItem
    }

    /// <summary>
    /// When the rows move while the scroll thumb is dragged (kept as set; the rows always move at once).
    /// </summary>
    public enum ScrollStyle
    {
        /// <summary>Not set.</summary>
        Default,

        /// <summary>The rows move while the thumb is dragged.</summary>
        Immediate
    }

    /// <summary>
    /// The actions PerformAction carries out.
    /// </summary>
    public enum UltraGridAction
    {
        /// <summary>Leaves edit mode (the stand-in never edits, so there is nothing to do).</summary>
        ExitEditMode,

        /// <summary>Activates the first visible cell of the row above the active cell.</summary>
        PrevRowFirstCell,

        /// <summary>Activates the first visible cell of the row below the active cell.</summary>
        NextRowFirstCell
    }

    /// <summary>
    /// Which rows a column's automatic sizing looks at.
    /// </summary>
    public enum PerformAutoSizeType
    {
        /// <summary>The rows of the grid (the stand-in measures all of them).</summary>
        VisibleRows
    }

    #endregion Enums

    #region Event Arguments And Handlers

    /// <summary>
    /// Arguments of an event about a cell that the handler can cancel.
    /// </summary>
    public class CancelableCellEventArgs : CancelEventArgs
    {
        private readonly UltraGridCell cell;

        /// <summary>
        /// Initializes a new instance of the CancelableCellEventArgs class.
        /// </summary>
        /// <param name="cell">The cell the event is about.</param>
        public CancelableCellEventArgs(UltraGridCell cell)
        {
            this.cell = cell;
        }

        /// <summary>
        /// Gets the cell the event is about.
        /// </summary>
        public UltraGridCell Cell
        {
            get
            {
                return this.cell;
            }
        }
    }

    /// <summary>
    /// Handles an event about a cell that can be cancelled.
    /// </summary>
    /// <param name="sender">The grid.</param>
    /// <param name="e">The cell and the Cancel flag.</param>
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);

    /// <summary>
    /// Arguments of InitializeRow.
    /// </summary>
    public class InitializeRowEventArgs : EventArgs
    {
        private readonly UltraGridRow row;

        /// <summary>
        /// Initializes a new instance of the InitializeRowEventArgs class.
        /// </summary>
        /// <param name="row">The row being initialized.</param>
        public InitializeRowEventArgs(UltraGridRow row)
        {
            this.row = row;
        }

        /// <summary>
        /// Gets the row being initialized.
        /// </summary>
        public UltraGridRow Row
        {
            get
            {
                return this.row;
            }
        }
    }

    /// <summary>
    /// Handles InitializeRow.
    /// </summary>
    /// <param name="sender">The grid.</param>
    /// <param name="e">The row.</param>
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);

    /// <summary>
    /// Arguments of InitializeLayout.
    /// </summary>
    public class InitializeLayoutEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Handles InitializeLayout.
    /// </summary>
    /// <param name="sender">The grid.</param>
    /// <param name="e">Empty arguments.</param>
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    #endregion Event Arguments And Handlers
}

// Stand-in for Infragistics NetAdvantage (Infragistics.Win): the appearance types and enums the SG2008 grids use,
// written for this project; only the members SG2008 uses.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// A boolean that can be left unset, so a cell setting falls back to its column's.
    /// </summary>
    public enum DefaultableBoolean
    {
        /// <summary>Not set: the column's (or the grid's) setting applies.</summary>
        Default,

        /// <summary>Set to true.</summary>
        True,

        /// <summary>Set to false.</summary>
        False
    }

    /// <summary>
    /// Horizontal alignment of a cell's text.
    /// </summary>
    public enum HAlign
    {
        /// <summary>Not set: the text is aligned to the left.</summary>
        Default,

        /// <summary>The text is centred.</summary>
        Center
    }

    /// <summary>
    /// How the foreground (the text) of a cell is drawn.
    /// </summary>
    public enum Alpha
    {
        /// <summary>Not set: the text is drawn.</summary>
        Default,

        /// <summary>The text is not drawn; only the background and its image show.</summary>
        Transparent
    }

    /// <summary>
    /// The font settings of an appearance.
    /// </summary>
    public class FontData
    {
        /// <summary>
        /// Gets or sets whether the text is underlined.
        /// </summary>
        public DefaultableBoolean Underline { get; set; }
    }

    /// <summary>
    /// The look of a cell, set on the cell itself or for all cells of a column. A cell's own setting wins;
    /// unset ones fall back to the column's.
    /// </summary>
    public class Appearance
    {
        private readonly FontData fontData = new FontData();

        /// <summary>
        /// Gets the font settings.
        /// </summary>
        public FontData FontData
        {
            get
            {
                return this.fontData;
            }
        }

        /// <summary>
        /// Gets or sets the horizontal alignment of the text.
        /// </summary>
        public HAlign TextHAlign { get; set; }

        /// <summary>
        /// Gets or sets an image painted in the cell behind its text (null for none).
        /// </summary>
        public Image ImageBackground { get; set; }

        /// <summary>
        /// Gets or sets the mouse cursor shown over the cell (null for the default one).
        /// </summary>
        public Cursor Cursor { get; set; }

        /// <summary>
        /// Gets or sets whether the text is drawn.
        /// </summary>
        public Alpha ForegroundAlpha { get; set; }
    }
}

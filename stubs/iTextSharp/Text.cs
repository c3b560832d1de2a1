// Stand-in for iTextSharp 4 (namespace iTextSharp.text): written for this project, only the members SG2008 uses.
// Each type derives from or wraps the same-named type of iTextSharp.LGPLv2.Core 3.8.1 (the iTextSharp 4.1 API),
// reached through the extern alias itext, which does the work. Color becomes its BaseColor; images from
// System.Drawing go in as PNG bytes.
extern alias itext;

namespace iTextSharp.text
{
    using System.IO;

    /// <summary>
    /// A PDF document of pages, written by the PdfWriter it is given to.
    /// </summary>
    public class Document : itext::iTextSharp.text.Document
    {
        /// <summary>
        /// Initializes a new instance of the Document class with the given page size.
        /// </summary>
        public Document(Rectangle pageSize)
            : base(pageSize)
        {
        }

        /// <summary>
        /// Adds an image at the current place, or at its absolute position when it has one.
        /// </summary>
        public bool Add(Image image)
        {
            return this.Add(image.Inner);
        }
    }

    /// <summary>
    /// The page sizes SG2008 uses.
    /// </summary>
    public static class PageSize
    {
        /// <summary>
        /// The A4 page, portrait.
        /// </summary>
        public static readonly Rectangle A4 = new Rectangle(itext::iTextSharp.text.PageSize.A4);
    }

    /// <summary>
    /// A rectangle, such as a page size.
    /// </summary>
    public class Rectangle : itext::iTextSharp.text.Rectangle
    {
        /// <summary>
        /// Initializes a new instance of the Rectangle class as a copy of the package's rectangle.
        /// </summary>
        internal Rectangle(itext::iTextSharp.text.Rectangle rectangle)
            : base(rectangle)
        {
        }
    }

    /// <summary>
    /// The alignment constants of the elements.
    /// </summary>
    public static class Element
    {
        /// <summary>
        /// Aligns to the left.
        /// </summary>
        public const int ALIGN_LEFT = itext::iTextSharp.text.Element.ALIGN_LEFT;

        /// <summary>
        /// Aligns to the centre.
        /// </summary>
        public const int ALIGN_CENTER = itext::iTextSharp.text.Element.ALIGN_CENTER;

        /// <summary>
        /// Aligns to the right.
        /// </summary>
        public const int ALIGN_RIGHT = itext::iTextSharp.text.Element.ALIGN_RIGHT;

        /// <summary>
        /// Aligns to the top.
        /// </summary>
        public const int ALIGN_TOP = itext::iTextSharp.text.Element.ALIGN_TOP;

        /// <summary>
        /// Aligns to the middle.
        /// </summary>
        public const int ALIGN_MIDDLE = itext::iTextSharp.text.Element.ALIGN_MIDDLE;
    }

    /// <summary>
    /// The font style constants. A phrase's Font is the package's font, which takes them.
    /// </summary>
    public static class Font
    {
        /// <summary>
        /// The bold style.
        /// </summary>
        public const int BOLD = itext::iTextSharp.text.Font.BOLD;
    }

    /// <summary>
    /// An RGB colour.
    /// </summary>
    public class Color : itext::iTextSharp.text.BaseColor
    {
        /// <summary>
        /// White.
        /// </summary>
        public static readonly Color WHITE = new Color(255, 255, 255);

        /// <summary>
        /// Initializes a new instance of the Color class from its red, green and blue parts (0 to 255).
        /// </summary>
        public Color(int red, int green, int blue)
            : base(red, green, blue)
        {
        }
    }

    /// <summary>
    /// A text in one font; its Font can be changed after it is made.
    /// </summary>
    public class Phrase : itext::iTextSharp.text.Phrase
    {
        /// <summary>
        /// Initializes a new instance of the Phrase class with a text in the default font.
        /// </summary>
        public Phrase(string text)
            : base(text)
        {
        }
    }

    /// <summary>
    /// The header or footer of every page.
    /// </summary>
    public class HeaderFooter : itext::iTextSharp.text.HeaderFooter
    {
        /// <summary>
        /// Initializes a new instance of the HeaderFooter class; when numbered, the page number follows the phrase.
        /// </summary>
        public HeaderFooter(Phrase before, bool numbered)
            : base(before, numbered)
        {
        }
    }

    /// <summary>
    /// A table whose cells are placed by row and column.
    /// </summary>
    public class Table : itext::iTextSharp.text.Table
    {
        /// <summary>
        /// Initializes a new instance of the Table class with the given number of columns and rows.
        /// </summary>
        public Table(int columns, int rows)
            : base(columns, rows)
        {
        }
    }

    /// <summary>
    /// A table cell. Its text is a Phrase, the first of its Elements; an empty text gives no elements.
    /// </summary>
    public class Cell : itext::iTextSharp.text.Cell
    {
        /// <summary>
        /// Initializes a new instance of the Cell class holding the text as a Phrase.
        /// </summary>
        public Cell(string text)
            : base(new Phrase(text))
        {
        }

        /// <summary>
        /// Adds an image to the cell.
        /// </summary>
        public bool Add(Image image)
        {
            return this.Add(image.Inner);
        }
    }

    /// <summary>
    /// An image; wraps the package's image, which the package's factories make.
    /// </summary>
    public class Image
    {
        /// <summary>
        /// Initializes a new instance of the Image class around the package's image.
        /// </summary>
        private Image(itext::iTextSharp.text.Image image)
        {
            this.Inner = image;
        }

        /// <summary>
        /// Gets or sets the background colour.
        /// </summary>
        public Color BackgroundColor
        {
            get { return this.Inner.BackgroundColor as Color; }
            set { this.Inner.BackgroundColor = value; }
        }

        /// <summary>
        /// Gets or sets the alignment (Element.ALIGN_*).
        /// </summary>
        public int Alignment
        {
            get { return this.Inner.Alignment; }
            set { this.Inner.Alignment = value; }
        }

        /// <summary>
        /// Gets the width, unscaled.
        /// </summary>
        public float Width
        {
            get { return this.Inner.Width; }
        }

        /// <summary>
        /// Gets the height, unscaled.
        /// </summary>
        public float Height
        {
            get { return this.Inner.Height; }
        }

        /// <summary>
        /// Gets the width after scaling.
        /// </summary>
        public float ScaledWidth
        {
            get { return this.Inner.ScaledWidth; }
        }

        /// <summary>
        /// Gets the height after scaling.
        /// </summary>
        public float ScaledHeight
        {
            get { return this.Inner.ScaledHeight; }
        }

        /// <summary>
        /// Gets the package's image.
        /// </summary>
        internal itext::iTextSharp.text.Image Inner { get; private set; }

        /// <summary>
        /// Makes an image from a System.Drawing image. It is handed on as PNG bytes whatever the format named.
        /// </summary>
        public static Image GetInstance(System.Drawing.Image image, System.Drawing.Imaging.ImageFormat format)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return new Image(itext::iTextSharp.text.Image.GetInstance(stream.ToArray()));
            }
        }

        /// <summary>
        /// Scales the image to the percentage of its size.
        /// </summary>
        public void ScalePercent(float percent)
        {
            this.Inner.ScalePercent(percent);
        }

        /// <summary>
        /// Scales the image to fit the box, keeping its proportions.
        /// </summary>
        public void ScaleToFit(float fitWidth, float fitHeight)
        {
            this.Inner.ScaleToFit(fitWidth, fitHeight);
        }

        /// <summary>
        /// Places the image at an absolute position on the page.
        /// </summary>
        public void SetAbsolutePosition(float absoluteX, float absoluteY)
        {
            this.Inner.SetAbsolutePosition(absoluteX, absoluteY);
        }
    }
}

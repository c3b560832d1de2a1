// Stand-in for iTextSharp 4 (namespace iTextSharp.text.pdf): written for this project, only the members SG2008 uses.
// Each type derives from or wraps the same-named type of iTextSharp.LGPLv2.Core 3.8.1, reached through the
// extern alias itext, which does the work.
extern alias itext;

namespace iTextSharp.text.pdf
{
    using System.IO;

    /// <summary>
    /// Writes a Document to a stream as PDF.
    /// </summary>
    public sealed class PdfWriter
    {
        /// <summary>
        /// Initializes a new instance of the PdfWriter class around the package's writer.
        /// </summary>
        private PdfWriter(itext::iTextSharp.text.pdf.PdfWriter writer)
        {
            this.Inner = writer;
        }

        /// <summary>
        /// Gets the package's writer.
        /// </summary>
        internal itext::iTextSharp.text.pdf.PdfWriter Inner { get; private set; }

        /// <summary>
        /// Makes a writer that writes the document to the stream; closing the document closes the stream.
        /// </summary>
        public static PdfWriter GetInstance(Document document, Stream os)
        {
            return new PdfWriter(itext::iTextSharp.text.pdf.PdfWriter.GetInstance(document, os));
        }
    }

    /// <summary>
    /// Reads a PDF file.
    /// </summary>
    public class PdfReader : itext::iTextSharp.text.pdf.PdfReader
    {
        /// <summary>
        /// Initializes a new instance of the PdfReader class reading the file.
        /// </summary>
        public PdfReader(string filename)
            : base(filename)
        {
        }

        /// <summary>
        /// Gets the size of a page (from 1), turned by its rotation.
        /// </summary>
        public new Rectangle GetPageSizeWithRotation(int index)
        {
            return new Rectangle(base.GetPageSizeWithRotation(index));
        }
    }

    /// <summary>
    /// Writes a read PDF to a stream with content added to its pages.
    /// </summary>
    public class PdfStamper : itext::iTextSharp.text.pdf.PdfStamper
    {
        /// <summary>
        /// Initializes a new instance of the PdfStamper class writing the reader's PDF to the stream.
        /// </summary>
        public PdfStamper(PdfReader reader, Stream os)
            : base(reader, os)
        {
        }

        /// <summary>
        /// Gets the content under a page's own content (pages from 1).
        /// </summary>
        public new PdfContentByte GetUnderContent(int pageNum)
        {
            return new PdfContentByte(base.GetUnderContent(pageNum));
        }
    }

    /// <summary>
    /// The content of a page to draw on; wraps the package's content.
    /// </summary>
    public class PdfContentByte
    {
        /// <summary>
        /// The package's content.
        /// </summary>
        private readonly itext::iTextSharp.text.pdf.PdfContentByte content;

        /// <summary>
        /// Initializes a new instance of the PdfContentByte class around the package's content.
        /// </summary>
        internal PdfContentByte(itext::iTextSharp.text.pdf.PdfContentByte content)
        {
            this.content = content;
        }

        /// <summary>
        /// Draws the image at its absolute position.
        /// </summary>
        public void AddImage(Image image)
        {
            this.content.AddImage(image.Inner);
        }
    }
}

// Stand-in for iTextSharp (not served by any package registry here): only the members that
// GALRAREN.Library.Core.Common.ExportPdfMgr calls. Document, Paragraph, Table, Cell and Phrase
// are laid out on pages and written through PdfSharpCore, with the TrueType font file that
// BaseFont.CreateFont is given embedded as Unicode (Identity-H) text.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharpCore.Drawing;
using PdfSharpCore.Fonts;
using PdfSharpCore.Pdf;
using iTextSharp.text.pdf;

namespace iTextSharp.text
{
    public interface IElement
    {
    }

    public class Rectangle
    {
        public Rectangle(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; private set; }
        public float Height { get; private set; }
    }

    public static class PageSize
    {
        public static readonly Rectangle A4 = new Rectangle(595, 842);
    }

    public class Font
    {
        public Font(BaseFont baseFont, float size = 12)
        {
            BaseFont = baseFont;
            Size = size;
        }

        public BaseFont BaseFont { get; private set; }
        public float Size { get; private set; }
    }

    public class Phrase : IElement
    {
        public Phrase(string text, Font font)
        {
            Text = text;
            Font = font;
        }

        public string Text { get; private set; }
        public Font Font { get; private set; }
    }

    public class Paragraph : Phrase
    {
        private readonly List<IElement> elements = new List<IElement>();

        public Paragraph(string text, Font font) : base(text, font)
        {
        }

        public IList<IElement> Elements { get { return elements; } }

        public bool Add(IElement element)
        {
            elements.Add(element);
            return true;
        }
    }

    public class Cell : IElement
    {
        public Cell(Phrase phrase)
        {
            Phrase = phrase;
        }

        public Phrase Phrase { get; private set; }
    }

    public class Table : IElement
    {
        private readonly List<Cell> cells = new List<Cell>();

        public Table(int columns)
        {
            Columns = columns;
        }

        public int Columns { get; private set; }
        public IList<Cell> Cells { get { return cells; } }

        public void AddCell(Cell cell)
        {
            cells.Add(cell);
        }
    }

    public class Document
    {
        private const double Padding = 2;
        private readonly List<IElement> elements = new List<IElement>();
        private readonly float marginLeft, marginRight, marginTop, marginBottom;
        private PdfDocument pdf;
        private PdfPage page;
        private XGraphics graphics;
        private double y;

        public Document(Rectangle pageSize, float marginLeft, float marginRight, float marginTop, float marginBottom)
        {
            PageSize = pageSize;
            this.marginLeft = marginLeft;
            this.marginRight = marginRight;
            this.marginTop = marginTop;
            this.marginBottom = marginBottom;
        }

        public Rectangle PageSize { get; private set; }
        internal PdfWriter Writer { get; set; }

        public void Open()
        {
            // Open only checks that PdfWriter.GetInstance has run; unlike iTextSharp, where Add
            // before Open throws, elements can be added at any time and nothing is written until
            // Close.
            if (Writer == null)
            {
                throw new InvalidOperationException("The document has no PdfWriter.");
            }
        }

        public bool Add(IElement element)
        {
            elements.Add(element);
            return true;
        }

        /// <summary>Lays out what was added and writes the PDF to the writer's stream.</summary>
        public void Close()
        {
            // Layout and writing happen only here, and Save is told not to close the stream,
            // unlike iTextSharp, whose Close by default also closes the output stream, so
            // PdfWriter.Close is what closes it.
            pdf = new PdfDocument();
            NewPage();
            foreach (IElement element in elements)
            {
                Render(element);
            }
            pdf.Save(Writer.Stream, false);
            graphics.Dispose();
        }

        private void NewPage()
        {
            if (graphics != null) graphics.Dispose();
            page = pdf.AddPage();
            page.Width = XUnit.FromPoint(PageSize.Width);
            page.Height = XUnit.FromPoint(PageSize.Height);
            graphics = XGraphics.FromPdfPage(page);
            y = marginTop;
        }

        private double ContentWidth { get { return PageSize.Width - marginLeft - marginRight; } }

        private void Render(IElement element)
        {
            Paragraph paragraph = element as Paragraph;
            Table table = element as Table;
            Phrase phrase = element as Phrase;
            if (paragraph != null)
            {
                RenderText(paragraph);
                foreach (IElement child in paragraph.Elements) Render(child);
            }
            else if (table != null)
            {
                RenderTable(table);
            }
            else if (phrase != null)
            {
                RenderText(phrase);
            }
        }

        private void RenderText(Phrase phrase)
        {
            if (string.IsNullOrEmpty(phrase.Text)) return;
            XFont font = phrase.Font.BaseFont.ToXFont(phrase.Font.Size);
            foreach (string line in Wrap(phrase.Text, font, ContentWidth))
            {
                double height = font.GetHeight();
                if (y + height > PageSize.Height - marginBottom) NewPage();
                graphics.DrawString(line, font, XBrushes.Black, new XRect(marginLeft, y, ContentWidth, height), XStringFormats.TopLeft);
                y += height;
            }
        }

        private void RenderTable(Table table)
        {
            double columnWidth = ContentWidth / table.Columns;
            for (int first = 0; first < table.Cells.Count; first += table.Columns)
            {
                int count = Math.Min(table.Columns, table.Cells.Count - first);
                List<List<string>> lines = new List<List<string>>();
                double rowHeight = 0;
                for (int i = 0; i < count; i++)
                {
                    Phrase phrase = table.Cells[first + i].Phrase;
                    XFont font = phrase.Font.BaseFont.ToXFont(phrase.Font.Size);
                    lines.Add(Wrap(phrase.Text ?? "", font, columnWidth - 2 * Padding));
                    rowHeight = Math.Max(rowHeight, lines[i].Count * font.GetHeight() + 2 * Padding);
                }
                if (y + rowHeight > PageSize.Height - marginBottom && y > marginTop) NewPage();
                for (int i = 0; i < count; i++)
                {
                    Phrase phrase = table.Cells[first + i].Phrase;
                    XFont font = phrase.Font.BaseFont.ToXFont(phrase.Font.Size);
                    double x = marginLeft + i * columnWidth;
                    graphics.DrawRectangle(XPens.Black, x, y, columnWidth, rowHeight);
                    double lineY = y + Padding;
                    foreach (string line in lines[i])
                    {
                        graphics.DrawString(line, font, XBrushes.Black, new XRect(x + Padding, lineY, columnWidth - 2 * Padding, font.GetHeight()), XStringFormats.TopLeft);
                        lineY += font.GetHeight();
                    }
                }
                y += rowHeight;
            }
        }

        // Breaks text into lines that fit the width, character by character (CJK text has no spaces).
        private List<string> Wrap(string text, XFont font, double width)
        {
            List<string> lines = new List<string>();
            string line = "";
            // Unlike iTextSharp, which breaks Latin text at spaces where it can, words here are
            // split mid-word wherever the width runs out.
            foreach (char c in text)
            {
                if (line.Length > 0 && graphics.MeasureString(line + c, font).Width > width)
                {
                    lines.Add(line);
                    line = "";
                }
                line += c;
            }
            lines.Add(line);
            return lines;
        }
    }
}

namespace iTextSharp.text.pdf
{
    public class PdfWriter
    {
        private PdfWriter(Stream stream)
        {
            Stream = stream;
        }

        internal Stream Stream { get; private set; }

        public static PdfWriter GetInstance(Document document, Stream stream)
        {
            PdfWriter writer = new PdfWriter(stream);
            document.Writer = writer;
            return writer;
        }

        public void Close()
        {
            Stream.Close();
        }
    }

    public class BaseFont
    {
        public const string IDENTITY_H = "Identity-H";

        private BaseFont(string familyName)
        {
            FamilyName = familyName;
        }

        public string FamilyName { get; private set; }

        /// <summary>
        /// Loads a TrueType file, or font N of a TrueType collection (.ttc) named "file.ttc,N".
        /// </summary>
        public static BaseFont CreateFont(string name, string encoding, bool embedded)
        {
            // The encoding and embedded arguments are ignored: the font is always embedded and
            // written as Unicode, unlike iTextSharp, which honours both.
            string path = name;
            int index = 0;
            int comma = path.LastIndexOf(',');
            if (comma > 0 && int.TryParse(path.Substring(comma + 1), out index))
            {
                path = path.Substring(0, comma);
            }
            // Every name is read as a file path, so the built-in fonts such as Helvetica that
            // iTextSharp provides without a file throw here as missing files.
            byte[] data = File.ReadAllBytes(path);
            if (data.Length > 12 && data[0] == 't' && data[1] == 't' && data[2] == 'c' && data[3] == 'f')
            {
                data = FontOfCollection(data, index);
            }
            return new BaseFont(FileFontResolver.Register(data));
        }

        /// <summary>Copies font <paramref name="index"/> of a collection into a TrueType file of its own.</summary>
        private static byte[] FontOfCollection(byte[] ttc, int index)
        {
            if (index >= BigEndian(ttc, 8, 4))
            {
                throw new IOException("The font collection has no font " + index + ".");
            }
            int start = (int)BigEndian(ttc, 12 + 4 * index, 4);
            int tables = (int)BigEndian(ttc, start + 4, 2);
            MemoryStream font = new MemoryStream();
            font.Write(ttc, start, 12 + 16 * tables);
            byte[] directory = font.ToArray();
            for (int i = 0; i < tables; i++)
            {
                int record = 12 + 16 * i;
                int offset = (int)BigEndian(ttc, start + record + 8, 4);
                int length = (int)BigEndian(ttc, start + record + 12, 4);
                long newOffset = font.Length;
                directory[record + 8] = (byte)(newOffset >> 24);
                directory[record + 9] = (byte)(newOffset >> 16);
                directory[record + 10] = (byte)(newOffset >> 8);
                directory[record + 11] = (byte)newOffset;
                font.Write(ttc, offset, length);
                while (font.Length % 4 != 0) font.WriteByte(0);
            }
            byte[] result = font.ToArray();
            Array.Copy(directory, result, directory.Length);
            return result;
        }

        private static long BigEndian(byte[] data, int at, int count)
        {
            long value = 0;
            for (int i = 0; i < count; i++) value = (value << 8) | data[at + i];
            return value;
        }

        internal XFont ToXFont(double size)
        {
            return new XFont(FamilyName, size, XFontStyle.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
        }
    }

    /// <summary>Hands PdfSharpCore the bytes of the font files that BaseFont loaded.</summary>
    internal class FileFontResolver : IFontResolver
    {
        private static readonly Dictionary<string, byte[]> fonts = new Dictionary<string, byte[]>();

        internal static string Register(byte[] data)
        {
            lock (fonts)
            {
                if (!(GlobalFontSettings.FontResolver is FileFontResolver))
                {
                    GlobalFontSettings.FontResolver = new FileFontResolver();
                }
                string familyName = "BaseFont" + Convert.ToBase64String(System.Security.Cryptography.MD5.Create().ComputeHash(data)).Substring(0, 8);
                fonts[familyName] = data;
                return familyName;
            }
        }

        public string DefaultFontName { get { return null; } }

        public byte[] GetFont(string faceName)
        {
            lock (fonts)
            {
                return fonts[faceName];
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(familyName);
        }
    }
}

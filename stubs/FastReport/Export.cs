// Stand-in for FastReport.Export, FastReport.Export.Pdf and FastReport.Export.Image (FastReport .NET,
// not served): PDFExport writes the prepared report's lines as text pages of a PDF file; ImageExport
// draws them on pages of the given resolution and saves them as one image (TIFF: one frame per page).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;

namespace FastReport.Export
{
    public abstract class ExportBase
    {
        public abstract void Export(Report report, string fileName);

        /// <summary>The prepared lines cut into pages of at most linesPerPage lines.</summary>
        protected static List<List<string>> Paginate(IList<string> lines, int linesPerPage)
        {
            List<List<string>> pages = new List<List<string>>();
            List<string> page = new List<string>();
            foreach (string line in lines)
            {
                if (page.Count == linesPerPage)
                {
                    pages.Add(page);
                    page = new List<string>();
                }
                page.Add(line);
            }
            pages.Add(page);
            return pages;
        }
    }
}

namespace FastReport.Export.Pdf
{
    public class PDFExport : ExportBase
    {
        /// <summary>
        /// Pages break after a fixed 60 lines, whatever the text or page size, where FastReport's
        /// PDFExport lays out each page of the prepared report as designed.
        /// </summary>
        private const int LinesPerPage = 60;

        public string Title { get; set; } = "";
        public string Author { get; set; } = "";

        public override void Export(Report report, string fileName)
        {
            List<List<string>> pages = Paginate(report.PreparedLines, LinesPerPage);
            Encoding latin1 = Encoding.GetEncoding(1252);

            // objects: 1 catalog, 2 pages, 3 font, 4 info, then per page: page object, content stream
            List<byte[]> objects = new List<byte[]>();
            StringBuilder kids = new StringBuilder();
            for (int i = 0; i < pages.Count; i++)
                kids.Append((5 + 2 * i).ToString(CultureInfo.InvariantCulture)).Append(" 0 R ");

            objects.Add(latin1.GetBytes("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(latin1.GetBytes("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>"));
            objects.Add(latin1.GetBytes("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));
            objects.Add(latin1.GetBytes("<< /Title (" + Escape(Title) + ") /Author (" + Escape(Author) + ") /Producer (FastReport stand-in) >>"));

            for (int i = 0; i < pages.Count; i++)
            {
                StringBuilder content = new StringBuilder();
                content.Append("BT /F1 10 Tf 12 TL 40 800 Td\n");
                foreach (string line in pages[i])
                    content.Append("(").Append(Escape(line)).Append(") '\n");
                content.Append("ET\n");
                byte[] stream = latin1.GetBytes(content.ToString());

                objects.Add(latin1.GetBytes("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (6 + 2 * i) + " 0 R >>"));
                using (MemoryStream ms = new MemoryStream())
                {
                    byte[] head = latin1.GetBytes("<< /Length " + stream.Length + " >>\nstream\n");
                    byte[] tail = latin1.GetBytes("endstream");
                    ms.Write(head, 0, head.Length);
                    ms.Write(stream, 0, stream.Length);
                    ms.Write(tail, 0, tail.Length);
                    objects.Add(ms.ToArray());
                }
            }

            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                List<long> offsets = new List<long>();
                Write(fs, latin1, "%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(fs.Position);
                    Write(fs, latin1, (i + 1) + " 0 obj\n");
                    fs.Write(objects[i], 0, objects[i].Length);
                    Write(fs, latin1, "\nendobj\n");
                }
                long xref = fs.Position;
                StringBuilder table = new StringBuilder();
                table.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
                foreach (long offset in offsets)
                    table.Append(offset.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
                table.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R /Info 4 0 R >>\nstartxref\n")
                     .Append(xref.ToString(CultureInfo.InvariantCulture)).Append("\n%%EOF\n");
                Write(fs, latin1, table.ToString());
            }
        }

        private static void Write(Stream s, Encoding e, string text)
        {
            byte[] b = e.GetBytes(text);
            s.Write(b, 0, b.Length);
        }

        private static string Escape(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in text ?? "")
            {
                if (c == '\\' || c == '(' || c == ')') sb.Append('\\').Append(c);
                else if (c == '\r' || c == '\n' || c == '\t') sb.Append(' ');
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }
}

namespace FastReport.Export.Image
{
    public enum ImageExportFormat
    {
        Bmp,
        Png,
        Jpeg,
        Gif,
        Tiff,
        Metafile
    }

    public class ImageExport : ExportBase
    {
        private const int LinesPerPage = 60;

        public ImageExportFormat ImageFormat { get; set; } = ImageExportFormat.Jpeg;
        public int Resolution { get; set; } = 96;

        public override void Export(Report report, string fileName)
        {
            List<List<string>> pages = Paginate(report.PreparedLines, LinesPerPage);
            // A4 at the requested resolution
            int width = (int)(8.27 * Resolution);
            int height = (int)(11.69 * Resolution);
            List<Bitmap> bitmaps = new List<Bitmap>();
            try
            {
                foreach (List<string> page in pages)
                {
                    Bitmap bmp = new Bitmap(width, height);
                    bmp.SetResolution(Resolution, Resolution);
                    using (Graphics g = Graphics.FromImage(bmp))
                    using (Font font = new Font("Arial", 10))
                    {
                        g.Clear(Color.White);
                        float y = Resolution * 0.5f;
                        foreach (string line in page)
                        {
                            g.DrawString(line, font, Brushes.Black, Resolution * 0.5f, y);
                            y += font.GetHeight(g);
                        }
                    }
                    bitmaps.Add(bmp);
                }

                // For every format but TIFF, only the first page is saved here, and pages past it
                // are drawn and then dropped; FastReport's ImageExport writes every page of the
                // prepared report.
                if (ImageFormat == ImageExportFormat.Tiff)
                    SaveTiff(bitmaps, fileName);
                else
                    bitmaps[0].Save(fileName, ToImageFormat(ImageFormat));
            }
            finally
            {
                foreach (Bitmap b in bitmaps) b.Dispose();
            }
        }

        private static void SaveTiff(List<Bitmap> pages, string fileName)
        {
            ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == System.Drawing.Imaging.ImageFormat.Tiff.Guid);
            if (codec == null || pages.Count == 1)
            {
                pages[0].Save(fileName, System.Drawing.Imaging.ImageFormat.Tiff);
                return;
            }
            using (EncoderParameters first = new EncoderParameters(1))
            using (EncoderParameters next = new EncoderParameters(1))
            using (EncoderParameters flush = new EncoderParameters(1))
            {
                first.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.MultiFrame);
                next.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage);
                flush.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.Flush);
                pages[0].Save(fileName, codec, first);
                for (int i = 1; i < pages.Count; i++)
                    pages[0].SaveAdd(pages[i], next);
                pages[0].SaveAdd(flush);
            }
        }

        private static System.Drawing.Imaging.ImageFormat ToImageFormat(ImageExportFormat format)
        {
            switch (format)
            {
                case ImageExportFormat.Bmp: return System.Drawing.Imaging.ImageFormat.Bmp;
                case ImageExportFormat.Png: return System.Drawing.Imaging.ImageFormat.Png;
                case ImageExportFormat.Gif: return System.Drawing.Imaging.ImageFormat.Gif;
                case ImageExportFormat.Metafile: return System.Drawing.Imaging.ImageFormat.Emf;
                default: return System.Drawing.Imaging.ImageFormat.Jpeg;
            }
        }
    }
}

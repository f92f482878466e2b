// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// Images, TIFF pages, metafiles, the picture watermark and layers (optional content groups).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;

namespace PDFTech
{
    // An image as it goes into the PDF, with its own size in pixels (1/96 inch). System.Drawing reads the file
    // (GIF, PNG, JPEG, BMP, TIFF) and PDFsharp writes it: JPEG as DCTDecode, FLATE from a PNG; the CCITT kinds are
    // drawn as a stand-in whose image object Save() replaces with the fax data.
    internal class ImageData
    {
        static readonly ConditionalWeakTable<XImage, ImageData> FaxImages = new ConditionalWeakTable<XImage, ImageData>();
        static int standIns;

        internal XImage Image;
        internal double Width, Height;
        byte[] fax;
        int k, columns, rows;

        internal static ImageData Load(string file, ImageCompressionType compression)
        {
            using (Image image = System.Drawing.Image.FromFile(file))
            {
                if (compression == ImageCompressionType.JPEG && image.RawFormat.Equals(ImageFormat.Jpeg))
                    return new ImageData(image, XImage.FromStream(new MemoryStream(File.ReadAllBytes(file))));
                return From(image, compression);
            }
        }

        internal static ImageData From(Image image, ImageCompressionType compression)
        {
            if (compression == ImageCompressionType.FLATE || compression == ImageCompressionType.JPEG)
            {
                var stream = new MemoryStream();
                image.Save(stream, compression == ImageCompressionType.JPEG ? ImageFormat.Jpeg : ImageFormat.Png);
                stream.Position = 0;
                return new ImageData(image, XImage.FromStream(stream));
            }
            // The stand-in is one pixel of a colour of its own: PDFsharp writes equal pictures as one image object.
            using (var standIn = new Bitmap(1, 1))
            {
                standIn.SetPixel(0, 0, Color.FromArgb(Interlocked.Increment(ref standIns) & 0xFFFFFF | unchecked((int)0xFF000000)));
                var stream = new MemoryStream();
                standIn.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                var data = new ImageData(image, XImage.FromStream(stream));
                data.k = compression == ImageCompressionType.CCITT3 ? 0 : compression == ImageCompressionType.CCITT32D ? 4 : -1;
                data.columns = image.Width;
                data.rows = image.Height;
                data.fax = Fax.Encode(Bilevel(image), image.Width, data.k);
                FaxImages.Add(data.Image, data);
                return data;
            }
        }

        ImageData(Image image, XImage xImage)
        {
            Image = xImage;
            Width = image.Width * 96 / Dpi(image.HorizontalResolution);
            Height = image.Height * 96 / Dpi(image.VerticalResolution);
        }

        // Mono gives 0 where the file states no resolution; GDI+ on Windows gives 96.
        internal static double Dpi(float resolution) { return resolution > 0 ? resolution : 96; }

        // Rows of pixels, true = black: darker than middle grey and not transparent.
        static bool[][] Bilevel(Image image)
        {
            using (var bitmap = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) g.DrawImage(image, 0, 0, image.Width, image.Height);
                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                var pixels = new int[image.Width];
                var rows = new bool[image.Height][];
                for (int y = 0; y < image.Height; y++)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, pixels, 0, image.Width);
                    rows[y] = new bool[image.Width];
                    for (int x = 0; x < image.Width; x++)
                    {
                        int p = pixels[x];
                        rows[y][x] = (p >> 24 & 255) >= 128 && (p >> 16 & 255) * 299 + (p >> 8 & 255) * 587 + (p & 255) * 114 < 128000;
                    }
                }
                bitmap.UnlockBits(data);
                return rows;
            }
        }

        // Puts the fax data into the image objects of the saved document that stand in for CCITT images.
        internal static void WriteFaxImages(PdfDocument pdf)
        {
            foreach (PdfObject item in pdf.Internals.GetAllObjects())
            {
                var image = item as PdfImage;
                ImageData data;
                if (image == null || !FaxImages.TryGetValue(image.Image, out data)) continue;
                image.Elements.Remove("/SMask");
                image.Elements.Remove("/Interpolate");
                image.Elements.SetInteger("/Width", data.columns);
                image.Elements.SetInteger("/Height", data.rows);
                image.Elements.SetName("/ColorSpace", "/DeviceGray");
                image.Elements.SetInteger("/BitsPerComponent", 1);
                image.Elements.SetName("/Filter", "/CCITTFaxDecode");
                var parms = new PdfDictionary(pdf);
                parms.Elements.SetInteger("/K", data.k);
                parms.Elements.SetInteger("/Columns", data.columns);
                parms.Elements.SetInteger("/Rows", data.rows);
                if (data.k >= 0) parms.Elements.SetBoolean("/EndOfLine", true);
                image.Elements["/DecodeParms"] = parms;
                image.Stream.Value = data.fax;
            }
        }

        // Draws the image w × h with its top-left corner at (x, y), turned by angle degrees counter-clockwise
        // about the pivot, transparency in percent.
        internal void Draw(XGraphics g, double x, double y, double w, double h, double angle, XPoint pivot, double transparency)
        {
            XGraphicsState state = g.Save();
            if (angle != 0) g.RotateAtTransform(-angle, pivot);
            g.DrawImage(Image, x, y, w, h);
            if (transparency > 0)
            {
                // PDFsharp sets full opacity before the image and writes the image as one last line "q ... Do Q":
                // the opacity goes in front of that line.
                PdfExtGState alpha = g.PdfPage.Owner.Internals.ExtGStateTable.GetExtGStateNonStroke((100 - transparency) / 100, false);
                var content = g.Internals.ContentStringBuilder;
                content.Insert(content.ToString().LastIndexOf('\n', content.Length - 2) + 1, g.PdfPage.Resources.AddExtGState(alpha) + " gs\n");
            }
            g.Restore(state);
        }
    }

    public partial class Canvas
    {
        internal void Record(Action<XGraphics> draw) { drawing.Add(draw); }

        // Adds the image at the text cursor, at the left of the column; the cursor moves below it.
        public void AddImage(PDFImage image)
        {
            double x, y, w, h;
            GetColumn(out x, out y, out w, out h);
            double height = PlaceImage(image, x, y + cursor);
            cursor += height;
            columnBottom = Math.Max(columnBottom, cursor);
        }

        public void AddImage(PDFImage image, double x, double y)
        {
            PlaceImage(image, PageX(x), PageY(y));
        }

        // Width and Height are in the document's unit; one of them alone, with KeepAspectRatio, scales the other,
        // both with KeepAspectRatio fit the image into them.
        double PlaceImage(PDFImage image, double x, double y)
        {
            ImageData data = ImageData.Load(image.FileName, image.Compression);
            double w = image.Width > 0 ? Document.ToPx(image.Width) : data.Width;
            double h = image.Height > 0 ? Document.ToPx(image.Height) : data.Height;
            if (image.KeepAspectRatio && (image.Width > 0) != (image.Height > 0))
            {
                if (image.Width > 0) h = data.Height * w / data.Width;
                else w = data.Width * h / data.Height;
            }
            else if (image.KeepAspectRatio && image.Width > 0)
            {
                double scale = Math.Min(w / data.Width, h / data.Height);
                w = data.Width * scale;
                h = data.Height * scale;
            }
            double angle = image.Angle, transparency = image.Transparency;
            drawing.Add(g => data.Draw(g, x, y, w, h, angle, new XPoint(x, y), transparency));
            return h;
        }

        // a, b: TextToPDF passes either scale factors (its explicit percent / 100, at most 3) or the width and height it
        // fitted to the page (hundreds of pixels): values up to 3 scale the metafile's own size, larger ones are the size.
        public void AddMetaFile(Metafile metafile, double x, double y, double a, double b)
        {
            double w0 = metafile.Width * 96 / ImageData.Dpi(metafile.HorizontalResolution);
            double h0 = metafile.Height * 96 / ImageData.Dpi(metafile.VerticalResolution);
            bool scale = a <= 3 && b <= 3;
            double w = scale ? w0 * a : Document.ToPx(a), h = scale ? h0 * b : Document.ToPx(b);
            ImageData data;
            // Played by System.Drawing into a bitmap of twice the pixels it covers.
            using (var bitmap = new Bitmap(Math.Max(1, (int)Math.Ceiling(2 * w)), Math.Max(1, (int)Math.Ceiling(2 * h))))
            {
                using (Graphics g = Graphics.FromImage(bitmap)) g.DrawImage(metafile, 0, 0, bitmap.Width, bitmap.Height);
                data = ImageData.From(bitmap, ImageCompressionType.FLATE);
            }
            double px = PageX(x), py = PageY(y), fade = transparency;
            drawing.Add(g => data.Draw(g, px, py, w, h, 0, new XPoint(px, py), fade));
        }

        // Content up to EndLayer goes into the layer's optional content group.
        public void SetLayer(PDFLayer layer)
        {
            drawing.Add(g =>
            {
                string name = Document.LayerResource(g.PdfPage, layer);
                g.Restore(g.Save()); // leaves text mode
                g.Internals.ContentStringBuilder.Append("/OC " + name + " BDC\n");
            });
        }

        public void EndLayer()
        {
            drawing.Add(g =>
            {
                g.Restore(g.Save());
                g.Internals.ContentStringBuilder.Append("EMC\n");
            });
        }
    }

    public partial class PDFDocument
    {
        readonly List<PDFLayer> layers = new List<PDFLayer>();
        readonly Dictionary<PDFLayer, PdfDictionary> groups = new Dictionary<PDFLayer, PdfDictionary>();
        ImageData watermarkImage;

        // Every frame of the TIFF on a page of its own, at the top of the body, shrunk to fit it;
        // bilevel frames are written with CCITT Group 4.
        public void TiffToPDF(string fileName)
        {
            using (Image tiff = Image.FromFile(fileName))
            {
                for (int i = 0; i < tiff.GetFrameCount(FrameDimension.Page); i++)
                {
                    tiff.SelectActiveFrame(FrameDimension.Page, i);
                    if (i > 0) NewPage();
                    // BitsPerSample (tag 258) 1: Mono reads such frames as 24-bit colour.
                    bool bilevel = Array.IndexOf(tiff.PropertyIdList, 258) >= 0 && tiff.GetPropertyItem(258).Value[0] == 1;
                    ImageData data = ImageData.From(tiff, bilevel ? ImageCompressionType.CCITT4 : ImageCompressionType.FLATE);
                    double w = Math.Max(Width - Left - Right, 1), h = Math.Max(Height - Top - Bottom, 1);
                    double scale = Math.Min(1, Math.Min(w / data.Width, h / data.Height));
                    double x = Left, y = Top, iw = data.Width * scale, ih = data.Height * scale;
                    CurrentPage.Body.Record(g => data.Draw(g, x, y, iw, ih, 0, new XPoint(x, y), 0));
                }
            }
        }

        public PDFLayer AddLayer(string name)
        {
            var layer = new PDFLayer(name);
            layers.Add(layer);
            return layer;
        }

        // The picture watermark in the middle of the page, under its content; shrunk to fit the page,
        // half transparent if semitransparent, along the diagonal from bottom left to top right if diagonal.
        void DrawWatermarkPicture(XGraphics g)
        {
            if (watermark == null || watermark.Picture == null) return;
            if (watermarkImage == null) watermarkImage = ImageData.Load(watermark.Picture, ImageCompressionType.FLATE);
            ImageData data = watermarkImage;
            double scale = Math.Min(1, Math.Min(Width / data.Width, Height / data.Height));
            double w = data.Width * scale, h = data.Height * scale;
            double angle = watermark.PictureDiagonal ? Math.Atan2(Height, Width) * 180 / Math.PI : 0;
            data.Draw(g, (Width - w) / 2, (Height - h) / 2, w, h, angle, new XPoint(Width / 2, Height / 2), watermark.PictureSemitransparent ? 50 : 0);
        }

        // The name under which the page's resources know the layer's optional content group.
        internal string LayerResource(PdfPage page, PDFLayer layer)
        {
            PdfDictionary group = Group(page.Owner, layer);
            PdfDictionary properties = page.Resources.Elements.GetDictionary("/Properties");
            if (properties == null) page.Resources.Elements["/Properties"] = properties = new PdfDictionary(page.Owner);
            string name = "/OC" + PdfInternals.GetObjectNumber(group);
            properties.Elements[name] = group.Reference;
            return name;
        }

        PdfDictionary Group(PdfDocument pdf, PDFLayer layer)
        {
            PdfDictionary group;
            if (groups.TryGetValue(layer, out group) && group.Owner == pdf) return group;
            group = new PdfDictionary(pdf);
            group.Elements.SetName("/Type", "/OCG");
            group.Elements.SetString("/Name", layer.Name);
            pdf.Internals.AddObject(group);
            return groups[layer] = group;
        }

        // After the pages are drawn: the CCITT images' data, and the layers in the catalog's /OCProperties,
        // nested as added, for the viewer's layers pane.
        void FinishImagesAndLayers(PdfDocument pdf)
        {
            ImageData.WriteFaxImages(pdf);
            if (layers.Count == 0) return;
            var all = new PdfArray(pdf);
            var properties = new PdfDictionary(pdf);
            var config = new PdfDictionary(pdf);
            properties.Elements["/OCGs"] = all;
            properties.Elements["/D"] = config;
            config.Elements["/Order"] = Order(pdf, layers, all);
            pdf.Internals.Catalog.Elements["/OCProperties"] = properties;
            if (pdf.Version < 15) pdf.Version = 15;
        }

        PdfArray Order(PdfDocument pdf, List<PDFLayer> list, PdfArray all)
        {
            var order = new PdfArray(pdf);
            foreach (PDFLayer layer in list)
            {
                PdfReference group = Group(pdf, layer).Reference;
                all.Elements.Add(group);
                order.Elements.Add(group);
                if (layer.Layers.Items.Count > 0) order.Elements.Add(Order(pdf, layer.Layers.Items, all));
            }
            return order;
        }
    }
}

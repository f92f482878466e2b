// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// Rubber stamp annotations and the digital signature (PDFsharp's signer), added to the pages when the document is saved.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography.X509Certificates;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.Annotations;
using PdfSharp.Pdf.Signatures;

namespace PDFTech
{
    public partial class PDFDocument
    {
        // The PDFsharp page each page became in the save.
        readonly Dictionary<PDFPage, PdfPage> savedPages = new Dictionary<PDFPage, PdfPage>();
        readonly List<Stamp> stamps = new List<Stamp>();
        PDFDigitalSignature signature;
        X509Certificate2 certificate;
        PdfSharpDefaultSigner signer;
        PDFPage signaturePage;
        XRect signatureRect;
        string signatureError;

        class Stamp
        {
            internal PDFRubberStampAnnotation Annotation;
            internal PDFPage Page;
            internal string Caption, Text;
            internal RubberStampAnnotationIcon Icon;
            internal XRect Rect; // page pixels
        }

        internal PDFRubberStampAnnotation AddStamp(PDFPage page, string caption, string text, RubberStampAnnotationIcon icon, XRect rect)
        {
            var annotation = new PDFRubberStampAnnotation { Opacity = 100, LastModified = DateTime.Now };
            stamps.Add(new Stamp { Annotation = annotation, Page = page, Caption = caption, Text = text, Icon = icon, Rect = rect });
            return annotation;
        }

        // A visible signature in the rectangle (body coordinates of the page), made with the certificate's private key at save.
        public PDFDigitalSignature AddSignature(X509Certificate2 certificate, PDFPage page, RectangleF rect)
        {
            this.certificate = certificate;
            signaturePage = page;
            signatureRect = new XRect(Left + ToPx(rect.X), Top + ToPx(rect.Y), ToPx(rect.Width), ToPx(rect.Height));
            signature = new PDFDigitalSignature();
            return signature;
        }

        // The same with the current user's certificate of that subject from the store.
        public PDFDigitalSignature AddSignature(string certificateSubjectName, StoreName storeName, PDFPage page, RectangleF rect)
        {
            var store = new X509Store(storeName, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            X509Certificate2Collection found = store.Certificates.Find(X509FindType.FindBySubjectName, certificateSubjectName, false);
            store.Close();
            signatureError = found.Count == 0 ? "No certificate for \"" + certificateSubjectName + "\" in the " + storeName + " store." : null;
            return AddSignature(found.Count > 0 ? found[0] : null, page, rect);
        }

        // After the pages are drawn: the stamps go onto their pages and the signature is prepared (PDFsharp signs in Save).
        void AddAnnotations(PdfDocument pdf)
        {
            // An empty content stream (a page nothing was drawn on) would be written as a broken flate stream.
            foreach (PdfPage page in savedPages.Values)
                for (int i = page.Contents.Elements.Count - 1; i >= 0; i--)
                {
                    PdfDictionary content = page.Contents.Elements.GetDictionary(i);
                    if (content != null && content.Stream != null && content.Stream.Value.Length == 0) page.Contents.Elements.RemoveAt(i);
                }
            foreach (Stamp stamp in stamps)
            {
                PdfPage page;
                if (!savedPages.TryGetValue(stamp.Page, out page) || !pages.Contains(stamp.Page)) continue;
                PDFRubberStampAnnotation a = stamp.Annotation;
                var annotation = new PdfRubberStampAnnotation(pdf);
                annotation.Icon = Icon(stamp.Icon);
                annotation.Rectangle = new PdfRectangle(PdfRect(page, stamp.Rect));
                annotation.Title = stamp.Caption ?? "";
                annotation.Contents = stamp.Text ?? "";
                if (a.Subject != null) annotation.Subject = a.Subject;
                annotation.Opacity = Math.Max(0, Math.Min(100, a.Opacity)) / 100;
                annotation.Flags = (PdfAnnotationFlags)(int)a.Flags;
                if (!a.BorderColor.IsEmpty) annotation.Color = XColor.FromArgb(a.BorderColor.ToArgb());
                annotation.Elements.SetDateTime("/M", a.LastModified);
                page.Annotations.Add(annotation);
            }
            if (signature == null) return;
            if (signatureError != null) throw new InvalidOperationException(signatureError);
            PdfPage signed = savedPages[signaturePage];
            var options = new DigitalSignatureOptions
            {
                Reason = signature.Reason ?? "",
                ContactInfo = signature.ContactInfo ?? "",
                Location = signature.Location ?? "",
                Rectangle = PdfRect(signed, signatureRect),
                PageIndex = pages.IndexOf(signaturePage),
                AppearanceHandler = new SignatureAppearance(signature)
            };
            signer = new PdfSharpDefaultSigner(certificate, PdfMessageDigestType.SHA256, null);
            DigitalSignatureHandler.ForDocument(pdf, signer, options);
        }

        // Last of the save: the widget gets its annotation flags in an update (PDFsharp writes none), and the signature
        // is made again over the whole file, so that it also covers the updates written after PDFsharp signed.
        void SignWholeFile(PdfDocument pdf)
        {
            if (signature == null) return;
            if (signature.Flags != 0)
            {
                string saved = SavedText();
                int field = ((PdfReference)pdf.AcroForm.Fields.Elements.Items.Last()).ObjectNumber;
                AppendUpdate(saved, new SortedDictionary<int, string>
                    { { field, "<</F " + (int)signature.Flags + SavedObject(saved, field).Substring(2) } });
            }
            Encoding latin1 = Encoding.GetEncoding(28591);
            byte[] file = File.ReadAllBytes(fileName);
            Match range = Regex.Match(latin1.GetString(file), @"/ByteRange\s*\[\s*0\s+(\d+)\s+(\d+)\s+\d+\s*\] *", RegexOptions.RightToLeft);
            int start = int.Parse(range.Groups[1].Value), end = int.Parse(range.Groups[2].Value);
            string byteRange = ("/ByteRange[0 " + start + " " + end + " " + (file.Length - end) + "]").PadRight(range.Length);
            latin1.GetBytes(byteRange, 0, byteRange.Length, file, range.Index);
            var signed = new MemoryStream();
            signed.Write(file, 0, start);
            signed.Write(file, end, file.Length - end);
            signed.Position = 0;
            byte[] cms = signer.GetSignatureAsync(signed).GetAwaiter().GetResult();
            string hex = BitConverter.ToString(cms).Replace("-", "").PadRight(end - start - 2, '0');
            latin1.GetBytes(hex, 0, hex.Length, file, start + 1);
            File.WriteAllBytes(fileName, file);
        }

        // Page pixels from the top to PDF points from the bottom.
        static XRect PdfRect(PdfPage page, XRect px)
        {
            return new XRect(px.X * 0.75, page.Height.Point - (px.Y + px.Height) * 0.75, px.Width * 0.75, px.Height * 0.75);
        }

        // SI_APPROVED -> Approved; the standard stamp names of PDF.
        static PdfRubberStampAnnotationIcon Icon(RubberStampAnnotationIcon icon)
        {
            if (icon == RubberStampAnnotationIcon.rsaiNone) return PdfRubberStampAnnotationIcon.NoIcon;
            string name = icon.ToString().Replace("SI_", "").Replace("rsai", "").Replace("_", "");
            PdfRubberStampAnnotationIcon result;
            return Enum.TryParse(name, true, out result) ? result : PdfRubberStampAnnotationIcon.Draft;
        }

        // The visible signature: the caption in bold, then the lines of the text, in the signature's font.
        class SignatureAppearance : IAnnotationAppearanceHandler
        {
            readonly PDFDigitalSignature signature;

            internal SignatureAppearance(PDFDigitalSignature signature) { this.signature = signature; }

            public void DrawAppearance(XGraphics g, XRect rect)
            {
                string name = string.IsNullOrEmpty(signature.FontName) ? "Arial" : signature.FontName;
                double size = signature.FontSize > 0 ? signature.FontSize : 8;
                var font = new XFont(name, size, (XFontStyleEx)(int)signature.FontStyle, XPdfFontOptions.UnicodeDefault);
                var bold = new XFont(name, size * 1.25, XFontStyleEx.Bold, XPdfFontOptions.UnicodeDefault);
                Color color = signature.FontColor.IsEmpty ? Color.Black : signature.FontColor;
                XBrush brush = new XSolidBrush(XColor.FromArgb(color.ToArgb()));
                double y = 2; // the form's own coordinates; rect gives only the size
                if (!string.IsNullOrEmpty(signature.Caption))
                {
                    g.DrawString(signature.Caption, bold, brush, 2, y, XStringFormats.TopLeft);
                    y += bold.GetHeight();
                }
                foreach (string line in (signature.Text ?? "").Replace("\r\n", "\n").Split('\n'))
                {
                    if (line.Length > 0) g.DrawString(line, font, brush, 2, y, XStringFormats.TopLeft);
                    y += font.GetHeight();
                }
            }
        }
    }

    public partial class Canvas
    {
        // A rubber stamp in the rectangle (canvas coordinates); appearance fields are set on the returned object.
        public PDFRubberStampAnnotation AddRubberStampAnnotation(string caption, string text, RubberStampAnnotationIcon icon, RectangleF rect)
        {
            var px = new XRect(PageX(rect.X), PageY(rect.Y), Document.ToPx(rect.Width), Document.ToPx(rect.Height));
            return Document.AddStamp(page ?? Document.CurrentPage, caption, text, icon, px);
        }
    }
}

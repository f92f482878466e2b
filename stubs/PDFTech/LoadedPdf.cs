// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// Existing PDFs: LoadPdf makes a file's pages the document's pages (the file, opened for changes, becomes the saved
// document, so its form fields stay), and a template page is drawn under every page.
using System.Collections.Generic;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace PDFTech
{
    public partial class PDFDocument
    {
        // The first loaded file (saved in place of a new document) and the PDFsharp page behind each loaded page.
        PdfDocument loaded;
        readonly Dictionary<PDFPage, PdfPage> loadedPages = new Dictionary<PDFPage, PdfPage>();
        PDFAcroForm acroForm;
        string templateFile;
        int templatePage;
        XPdfForm template;

        public PDFAcroForm AcroForm { get { return acroForm; } }

        // Appends the file's pages; the first of them becomes the current page.
        public void LoadPdf(string fileName, string password)
        {
            PdfDocument source = PdfReader.Open(fileName, password ?? "", loaded == null ? PdfDocumentOpenMode.Modify : PdfDocumentOpenMode.Import);
            PDFPage first = null;
            foreach (PdfPage pdfPage in source.Pages)
            {
                var page = new PDFPage(this);
                if (CurrentPage != null) page.Body.CopyState(CurrentPage.Body);
                pages.Add(page);
                loadedPages[page] = loaded == null ? pdfPage : loaded.AddPage(pdfPage);
                if (first == null) first = page;
            }
            if (loaded == null)
            {
                loaded = source;
                acroForm = new PDFAcroForm(source);
            }
            if (first != null) CurrentPage = first;
        }

        // The PDFsharp page for the i-th page: the loaded page itself, or a new page put at its place.
        PdfPage AddPdfPage(PdfDocument pdf, int i)
        {
            PdfPage pdfPage;
            if (!loadedPages.TryGetValue(pages[i], out pdfPage))
            {
                pdfPage = pdf.InsertPage(i);
                pdfPage.Width = XUnit.FromPoint(Width * 0.75);
                pdfPage.Height = XUnit.FromPoint(Height * 0.75);
            }
            savedPages[pages[i]] = pdfPage;
            return pdfPage;
        }

        // The template page (TemplatePageNumber counts from 1) under the page's content; g draws in pixels.
        void DrawTemplate(XGraphics g)
        {
            if (string.IsNullOrEmpty(templateFile)) return;
            if (template == null)
            {
                template = XPdfForm.FromFile(templateFile);
                template.PageNumber = templatePage;
            }
            g.DrawImage(template, 0, 0, template.PointWidth / 0.75, template.PointHeight / 0.75);
        }

        // Before the pages are drawn: loaded pages the caller deleted go, the form gets its values.
        void PrepareLoaded(PdfDocument pdf)
        {
            if (pdf != loaded) return;
            var kept = new HashSet<PdfPage>();
            foreach (PDFPage page in pages)
            {
                PdfPage pdfPage;
                if (loadedPages.TryGetValue(page, out pdfPage)) kept.Add(pdfPage);
            }
            for (int i = pdf.PageCount - 1; i >= 0; i--)
                if (!kept.Contains(pdf.Pages[i])) pdf.Pages.RemoveAt(i);
            acroForm.Apply((viewer.ViewerPreferences & ViewerPreference.SubmitViaHTML) != 0);
        }
    }
}

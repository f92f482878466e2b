// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// The document records what its canvases draw (in pixels, 1/96 inch) and renders it with PDFsharp in Save(),
// repeating the PageHeader and PageFooter on every page.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace PDFTech
{
    public delegate void ProgressEventHandler(object sender, ProgressEventArgs arg);

    public class ProgressEventArgs : EventArgs
    {
        internal ProgressEventArgs(ProgressStage stage, int percentDone, int page)
        {
            Stage = stage;
            PercentDone = percentDone;
            Page = page;
        }

        public ProgressStage Stage { get; private set; }
        public int PercentDone { get; private set; }
        public int Page { get; private set; }
    }

    public partial class PDFDocument
    {
        readonly string fileName;
        readonly PDFStandards standard;
        readonly PDFViewer viewer = new PDFViewer();
        readonly List<PDFPage> pages = new List<PDFPage>();
        readonly PDFWatermark watermark;
        readonly PDFCreationOptions options;
        // Page geometry in pixels; Width and Height after orientation.
        internal readonly double Width, Height, Left, Top, Right, Bottom;
        internal double HeaderTop = 24;

        static PDFDocument()
        {
            FontResolver.Register();
        }

        public PDFDocument(string fileName) : this(fileName, new PDFCreationOptions()) { }

        public PDFDocument(string fileName, PDFCreationOptions options)
        {
            KeepOptions(options);
            this.fileName = fileName;
            standard = options.ComplianceStandard;
            watermark = options.Watermark;
            viewer.PageMode = options.Viewer.PageMode;
            viewer.PageLayout = options.Viewer.PageLayout;
            viewer.ViewerPreferences = options.Viewer.ViewerPreferences;
            this.options = options;
            bool landscape = options.PageOrientation == PDFPageOrientation.Landscape;
            Width = landscape ? options.Height : options.Width;
            Height = landscape ? options.Width : options.Height;
            Left = options.Left;
            Top = options.Top;
            Right = options.Right;
            Bottom = options.Bottom;
            Error = "";
            DocumentInfo = new PDFDocumentInfo();
            HeaderMargins = new PDFHeaderMargins(this);
            PageSetupInfo = new PDFPageSetupInfo(this);
            Pages = new PDFPageCollection(pages);
            PageHeader = new Canvas(this, null, CanvasKind.Header);
            PageFooter = new Canvas(this, null, CanvasKind.Footer);
            NewPage();
        }

        public event ProgressEventHandler Progress;

        public bool AutoLaunch { get; set; }
        // The unit of the options the document was made with: TextToPDF changes crOptions' unit and reads its scratch document in it.
        public UnitOfMeasure UnitOfMeasure { get { return options.UnitOfMeasure; } set { options.UnitOfMeasure = value; } }
        public string Error { get; private set; }
        public bool Aborted { get; set; }
        public PDFPage CurrentPage { get; internal set; }
        public PDFPageCollection Pages { get; private set; }
        public int PageCount { get { return pages.Count; } }
        public Canvas PageHeader { get; private set; }
        public Canvas PageFooter { get; private set; }
        public PDFDocumentInfo DocumentInfo { get; private set; }
        public PDFHeaderMargins HeaderMargins { get; private set; }
        public PDFPageSetupInfo PageSetupInfo { get; private set; }

        internal double ToPx(double value) { return Units.ToPx(value, UnitOfMeasure); }

        internal double FromPx(double px) { return Units.FromPx(px, UnitOfMeasure); }

        public PDFPage NewPage()
        {
            var page = new PDFPage(this);
            if (CurrentPage != null) page.Body.CopyState(CurrentPage.Body);
            pages.Add(page);
            CurrentPage = page;
            return page;
        }

        // The page after the given one, added if there is none (body text flowing on).
        internal PDFPage PageAfter(PDFPage page)
        {
            int index = pages.IndexOf(page);
            PDFPage next = index >= 0 && index + 1 < pages.Count ? pages[index + 1] : NewPage();
            CurrentPage = next;
            return next;
        }

        internal int IndexOf(PDFPage page) { return pages.IndexOf(page); }

        public void LoadPdf(string fileName) { LoadPdf(fileName, ""); }

        // Writes the PDF; false and Error on failure, never throws.
        public bool Save()
        {
            try
            {
                if (Aborted) throw new OperationCanceledException("The document was aborted.");
                if (string.IsNullOrEmpty(fileName)) throw new ArgumentException("No output file name was given.");
                if (pages.Count == 0) throw new InvalidOperationException("The document has no pages.");
                RaiseProgress(ProgressStage.psStarting, 0, 0);
                PdfDocument pdf = loaded ?? new PdfDocument();
                pdf.Version = standard == PDFStandards.PDF12 ? 12 : standard == PDFStandards.PDFv15 ? 15 : 14;
                if (DocumentInfo.Title != null) pdf.Info.Title = DocumentInfo.Title;
                if (DocumentInfo.Author != null) pdf.Info.Author = DocumentInfo.Author;
                if (DocumentInfo.Subject != null) pdf.Info.Subject = DocumentInfo.Subject;
                if (DocumentInfo.Keywords != null) pdf.Info.Keywords = DocumentInfo.Keywords;
                if (DocumentInfo.CreationDate != default(DateTime)) pdf.Info.CreationDate = DocumentInfo.CreationDate;
                pdf.PageMode = ToPdf(viewer.PageMode);
                pdf.PageLayout = (PdfPageLayout)(int)viewer.PageLayout;
                if ((viewer.ViewerPreferences & ViewerPreference.FitWindow) != 0) pdf.ViewerPreferences.FitWindow = true;
                PrepareSave(pdf);
                for (int i = 0; i < pages.Count; i++)
                {
                    RaiseProgress(ProgressStage.psCreatingPage, i * 100 / pages.Count, i + 1);
                    if (Aborted) throw new OperationCanceledException("The document was aborted.");
                    PdfPage pdfPage = AddPdfPage(pdf, i);
                    using (XGraphics g = XGraphics.FromPdfPage(pdfPage))
                    {
                        g.ScaleTransform(0.75); // draw in pixels
                        DrawTemplate(g);
                        DrawWatermarkPicture(g);
                        RenderFurniture(g, i, false);
                        PageHeader.Render(g);
                        PageFooter.Render(g);
                        pages[i].Body.Render(g);
                        RenderFurniture(g, i, true);
                    }
                    RaiseProgress(ProgressStage.psProgressing, (i + 1) * 100 / pages.Count, i + 1);
                }
                WriteActions(pdf);
                AddAnnotations(pdf);
                RaiseProgress(ProgressStage.psFinishing, 100, pages.Count);
                FinishImagesAndLayers(pdf);
                pdf.Save(fileName);
                AppendMetadata(pdf);
                SignWholeFile(pdf);
                RaiseProgress(ProgressStage.psCompleted, 100, pages.Count);
            }
            catch (Exception e)
            {
                Error = e.Message;
                return false;
            }
            if (AutoLaunch) Launch(fileName);
            return true;
        }

        void RaiseProgress(ProgressStage stage, int percent, int page)
        {
            var handler = Progress;
            if (handler != null) handler(this, new ProgressEventArgs(stage, percent, page));
        }

        static PdfPageMode ToPdf(PageMode mode)
        {
            switch (mode)
            {
                case PageMode.UseOutlines: return PdfPageMode.UseOutlines;
                case PageMode.UseThumbs: return PdfPageMode.UseThumbs;
                case PageMode.FullScreen: return PdfPageMode.FullScreen;
                case PageMode.UseAttachments: return PdfPageMode.UseAttachments;
                case PageMode.UseOC: return PdfPageMode.UseOC;
                default: return PdfPageMode.UseNone; // UseMedia has no PDF page mode
            }
        }

        // Opens the saved file with the desktop's viewer; a failed launch is not a failed save.
        static void Launch(string fileName)
        {
            try
            {
                string path = Path.GetFullPath(fileName);
                var info = Environment.OSVersion.Platform == PlatformID.Win32NT
                    ? new ProcessStartInfo(path) { UseShellExecute = true }
                    : new ProcessStartInfo("xdg-open", "\"" + path + "\"") { UseShellExecute = false };
                using (Process.Start(info)) { }
            }
            catch (Exception)
            {
            }
        }
    }

    public class PDFPage
    {
        readonly PDFDocument document;

        internal PDFPage(PDFDocument document)
        {
            this.document = document;
            Body = new Canvas(document, this, CanvasKind.Body);
        }

        public Canvas Body { get; private set; }
        public int Index { get { return document.IndexOf(this); } }
    }

    public class PDFPageCollection
    {
        readonly List<PDFPage> pages;

        internal PDFPageCollection(List<PDFPage> pages) { this.pages = pages; }

        public PDFPage this[int index] { get { return pages[index]; } }

        public void Delete(PDFPage page)
        {
            pages.Remove(page);
            PDFDocument document = page.Body.Document;
            if (document.CurrentPage == page) document.CurrentPage = pages.Count > 0 ? pages[pages.Count - 1] : null;
        }
    }

    public class PDFDocumentInfo
    {
        internal PDFDocumentInfo() { }

        public string Title { get; set; }
        public string Author { get; set; }
        public string Subject { get; set; }
        public string Keywords { get; set; }
        public DateTime CreationDate { get; set; }
    }

    public class PDFHeaderMargins
    {
        readonly PDFDocument document;

        internal PDFHeaderMargins(PDFDocument document) { this.document = document; }

        // Distance of the page header from the top of the page.
        public double TopMargin
        {
            get { return document.FromPx(document.HeaderTop); }
            set { document.HeaderTop = document.ToPx(value); }
        }
    }

    public class PDFPageSetupInfo
    {
        readonly PDFDocument d;

        internal PDFPageSetupInfo(PDFDocument document) { d = document; }

        public double LeftMargin { get { return d.FromPx(d.Left); } }
        public double TopMargin { get { return d.FromPx(d.Top); } }
        public double RightMargin { get { return d.FromPx(d.Right); } }
        public double BottomMargin { get { return d.FromPx(d.Bottom); } }
        public double PageWidth { get { return d.FromPx(d.Width); } }
        public double PageHeight { get { return d.FromPx(d.Height); } }
    }
}

// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// Actions (web link, launch, go to page, go to a page of another PDF), link annotations and live URLs in body text.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Annotations;

namespace PDFTech
{
    public partial class PDFAction
    {
        internal string Kind, Target;   // Kind: the PDF action type (URI, Launch, GoTo, GoToR)
        internal bool NewWindow;
        internal int PageIndex;
        internal double TopOffset;      // pixels from the top of the page

        // The action dictionary; a GoTo needs its page to be in the document.
        internal PdfDictionary ToPdf(PdfDocument pdf)
        {
            var action = new PdfDictionary(pdf);
            action.Elements.SetName("/S", "/" + Kind);
            if (Kind == "URI") action.Elements.SetString("/URI", Target);
            if (Kind == "Launch" || Kind == "GoToR") action.Elements.SetString("/F", Target.Replace('\\', '/'));
            if (Kind == "Launch" || Kind == "GoToR") action.Elements.SetBoolean("/NewWindow", NewWindow);
            if (Kind == "GoToR") action.Elements["/D"] = new PdfArray(pdf, new PdfInteger(PageIndex), new PdfName("/Fit"));
            if (Kind == "GoTo") action.Elements["/D"] = Destination(pdf);
            return action;
        }

        // [page /XYZ left top zoom]: the page's top offset at the top of the window, at the zoom if one is set.
        PdfArray Destination(PdfDocument pdf)
        {
            PdfPage page = pdf.Pages[PageIndex];
            double zoom = this is PDFGoToPageAction ? ((PDFGoToPageAction)this).Zoom : 0;
            return new PdfArray(pdf, page.Reference, new PdfName("/XYZ"), PdfNull.Value,
                new PdfReal(page.Height.Point - TopOffset * 0.75), zoom > 0 ? (PdfItem)new PdfReal(zoom / 100) : PdfNull.Value);
        }
    }

    public partial class PDFDocument
    {
        // Set when the document is opened: where to go.
        PDFAction openAction;

        // Makes the URLs in body text live links.
        public bool AutoCreateURL { get; set; }

        public PDFAction OpenDocumentAction
        {
            set { openAction = value; }
        }

        public PDFAction CreatePDFURLAction(string url)
        {
            return new PDFAction { Kind = "URI", Target = url };
        }

        public PDFAction CreatePdfLaunchAction(string file, bool newWindow)
        {
            return new PDFAction { Kind = "Launch", Target = file, NewWindow = newWindow };
        }

        // Goes to the page (0-based) with the top offset (in the document's unit) at the top of the window.
        public PDFGoToPageAction CreateGoToPageAction(int pageIndex, int topOffset)
        {
            return new PDFGoToPageAction { Kind = "GoTo", PageIndex = pageIndex, TopOffset = ToPx(topOffset) };
        }

        public PDFAction CreatePdfRemoteGoToAction(string file, bool newWindow, int pageIndex)
        {
            return new PDFAction { Kind = "GoToR", Target = file, NewWindow = newWindow, PageIndex = pageIndex };
        }

        // Writes the pages' link annotations and the open action, once every page is in the PDF.
        void WriteActions(PdfDocument pdf)
        {
            for (int i = 0; i < pages.Count; i++) pages[i].Body.WriteLinks(pdf, pdf.Pages[i]);
            if (openAction != null) pdf.Internals.Catalog.Elements["/OpenAction"] = openAction.ToPdf(pdf);
        }
    }

    public partial class Canvas
    {
        static readonly Regex Url = new Regex(@"\b(https?://|www\.)[^\s""<>]*[^\s""<>.,;:!?)\]']", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        readonly List<KeyValuePair<PDFAction, XRect>> links = new List<KeyValuePair<PDFAction, XRect>>();

        // A link annotation doing the action over a rectangle in page pixels on this canvas's page, written at Save().
        internal void AddLink(PDFAction action, double x, double y, double width, double height)
        {
            links.Add(new KeyValuePair<PDFAction, XRect>(action, new XRect(x, y, width, height)));
        }

        // Links over the URLs in a text drawn from its baseline start (body text, when AutoCreateURL is set).
        void LinkUrls(string text, XFont font, double x, double baseline)
        {
            foreach (Match m in Url.Matches(text))
            {
                string url = m.Value.StartsWith("www.", StringComparison.OrdinalIgnoreCase) ? "http://" + m.Value : m.Value;
                double start = x + TextWidth(text.Substring(0, m.Index), font);
                AddLink(Document.CreatePDFURLAction(url), start, baseline - Ascent(font), TextWidth(m.Value, font), font.GetHeight());
            }
        }

        internal void WriteLinks(PdfDocument pdf, PdfPage pdfPage)
        {
            foreach (var link in links)
            {
                XRect r = link.Value;
                var annotation = new PdfLinkAnnotation(pdf);
                annotation.Rectangle = new PdfRectangle(new XPoint(r.Left * 0.75, Document.Height * 0.75 - r.Bottom * 0.75),
                    new XPoint(r.Right * 0.75, Document.Height * 0.75 - r.Top * 0.75));
                annotation.Elements["/Border"] = new PdfArray(pdf, new PdfInteger(0), new PdfInteger(0), new PdfInteger(0));
                annotation.Elements["/A"] = link.Key.ToPdf(pdf);
                pdfPage.Annotations.Add(annotation);
            }
        }
    }
}

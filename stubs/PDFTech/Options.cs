// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// Creation options. Lengths are kept in pixels (1/96 inch) and read and written in the current UnitOfMeasure.
using System;
using System.Drawing;

namespace PDFTech
{
    internal static class Units
    {
        internal static double PixelsPer(UnitOfMeasure unit)
        {
            switch (unit)
            {
                case UnitOfMeasure.Inch: return 96;
                case UnitOfMeasure.Mm: return 96 / 25.4;
                case UnitOfMeasure.Cm: return 96 / 2.54;
                default: return 1;
            }
        }

        internal static double ToPx(double value, UnitOfMeasure unit) { return value * PixelsPer(unit); }

        internal static double FromPx(double px, UnitOfMeasure unit) { return px / PixelsPer(unit); }
    }

    public class PDFCreationOptions
    {
        internal double Width = 816, Height = 1056, Left = 72, Top = 72, Right = 72, Bottom = 72;
        PDFPageSize pageSize = PDFPageSize.Letter;

        public PDFCreationOptions()
        {
            Watermark = new PDFWatermark();
            Viewer = new PDFViewer();
            ComplianceStandard = PDFStandards.PDF14;
            TemplatePageNumber = 1;
        }

        public UnitOfMeasure UnitOfMeasure { get; set; }
        public PDFPageOrientation PageOrientation { get; set; }
        public PDFStandards ComplianceStandard { get; set; }
        public PDFWatermark Watermark { get; private set; }
        public PDFViewer Viewer { get; private set; }
        public string TemplateFileName { get; set; }
        public int TemplatePageNumber { get; set; }
        public string UserPassword { get; set; }
        public string OwnerPassword { get; set; }
        public EncryptionKeySize EncryptionKeySize { get; set; }
        public PDFCryptoOptions ProtectionOptions { get; set; }

        public PDFPageSize PageSize
        {
            get { return pageSize; }
            set
            {
                pageSize = value;
                if (value == PDFPageSize.Letter) { Width = 816; Height = 1056; }
                else if (value == PDFPageSize.PS_LEGAL) { Width = 816; Height = 1344; }
            }
        }

        // Portrait width and height; PageOrientation.Landscape swaps them in the document.
        public double PageWidth
        {
            get { return Units.FromPx(Width, UnitOfMeasure); }
            set { Width = Units.ToPx(value, UnitOfMeasure); pageSize = PDFPageSize.Custom; }
        }

        public double PageHeight
        {
            get { return Units.FromPx(Height, UnitOfMeasure); }
            set { Height = Units.ToPx(value, UnitOfMeasure); pageSize = PDFPageSize.Custom; }
        }

        public double LeftMargin { get { return Units.FromPx(Left, UnitOfMeasure); } set { Left = Units.ToPx(value, UnitOfMeasure); } }
        public double TopMargin { get { return Units.FromPx(Top, UnitOfMeasure); } set { Top = Units.ToPx(value, UnitOfMeasure); } }
        public double RightMargin { get { return Units.FromPx(Right, UnitOfMeasure); } set { Right = Units.ToPx(value, UnitOfMeasure); } }
        public double BottomMargin { get { return Units.FromPx(Bottom, UnitOfMeasure); } set { Bottom = Units.ToPx(value, UnitOfMeasure); } }

        public void SetMargin(double left, double top, double right, double bottom)
        {
            LeftMargin = left;
            TopMargin = top;
            RightMargin = right;
            BottomMargin = bottom;
        }
    }

    public class PDFViewer
    {
        internal PDFViewer() { }

        public PageMode PageMode { get; set; }
        public PageLayout PageLayout { get; set; }
        public ViewerPreference ViewerPreferences { get; set; }
    }

    public partial class PDFWatermark
    {
        internal PDFWatermark() { }

        internal string Picture;
        internal bool PictureSemitransparent, PictureDiagonal;

        // The picture drawn in the middle of every page (PDFDocument.DrawWatermarkPicture).
        public void SetPicture(string file, bool semitransparent, bool diagonal)
        {
            Picture = file;
            PictureSemitransparent = semitransparent;
            PictureDiagonal = diagonal;
        }
    }
}

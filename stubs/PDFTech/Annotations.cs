// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// Annotations, signatures and actions: the objects the document returns (stamps and signatures are made in
// Signing.cs, actions in Actions.cs).
using System;
using System.Drawing;

namespace PDFTech
{
    public class PDFRubberStampAnnotation
    {
        internal PDFRubberStampAnnotation() { }

        // Opacity in percent.
        public double Opacity { get; set; }
        public string Subject { get; set; }
        public DateTime LastModified { get; set; }
        public AnnotationFlag Flags { get; set; }
        public Color BorderColor { get; set; }
        public Charset Charset { get; set; }
    }

    public class PDFDigitalSignature
    {
        internal string FontName;
        internal double FontSize;
        internal PDFFontStyles FontStyle;
        internal Color FontColor;

        internal PDFDigitalSignature() { }

        public string Reason { get; set; }
        public string ContactInfo { get; set; }
        public string Location { get; set; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public AnnotationFlag Flags { get; set; }

        // Font of the signature's appearance (note: size before style).
        public void SetFont(string name, double size, PDFFontStyles style, Charset charset, Color color)
        {
            FontName = name;
            FontSize = size;
            FontStyle = style;
            FontColor = color;
        }
    }

    public partial class PDFAction
    {
        internal PDFAction() { }
    }

    public class PDFGoToPageAction : PDFAction
    {
        internal PDFGoToPageAction() { }

        // Zoom in percent.
        public double Zoom { get; set; }
    }
}

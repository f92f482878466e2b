// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// AcroForm fields of a loaded PDF (PDFDocument.AcroForm throws until loading PDFs is done, a later issue).
using System;

namespace PDFTech
{
    public class PDFAcroForm
    {
        internal PDFAcroForm() { Fields = new PDFFormFields(); }

        public PDFFormFields Fields { get; private set; }
        public bool FlattenFormFields { get; set; }

        public void ImportData(string fdfFile)
        {
            throw new NotImplementedException("forms");
        }
    }

    public class PDFFormFields
    {
        internal PDFFormFields() { }

        public PDFFormField this[string name]
        {
            get { throw new NotImplementedException("forms"); }
        }
    }

    public abstract class PDFFormField
    {
        internal PDFFormField() { }
    }

    public class PDFEdit : PDFFormField
    {
        internal PDFEdit() { }

        public string Text { get; set; }
    }

    public class PDFCheckBox : PDFFormField
    {
        internal PDFCheckBox() { }

        public bool Checked { get; set; }
    }
}

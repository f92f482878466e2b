// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// AcroForm fields of a loaded PDF: the values set here (or imported from an FDF file) go into the file's fields when
// the document is saved, and FlattenFormFields then turns the fields into page content.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.AcroForms;

namespace PDFTech
{
    public class PDFAcroForm
    {
        readonly PdfDocument document;

        internal PDFAcroForm(PdfDocument document)
        {
            this.document = document;
            Fields = new PDFFormFields(document);
        }

        public PDFFormFields Fields { get; private set; }
        public bool FlattenFormFields { get; set; }

        // Sets the fields named by the FDF file's /T entries to their /V values.
        public void ImportData(string fdfFile)
        {
            string fdf = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(fdfFile));
            // Each innermost dictionary: a field with its name and value.
            foreach (Match m in Regex.Matches(fdf, @"<<((?:(?!<<|>>)[\s\S])*)>>"))
            {
                string dict = m.Groups[1].Value;
                int t = Key(dict, "/T"), v = Key(dict, "/V");
                if (t < 0 || v < 0 || dict[t] != '(' || dict[v] != '(' && dict[v] != '/') continue;
                PDFFormField field = Fields[PdfString(dict, t)];
                string value = dict[v] == '(' ? PdfString(dict, v) : Regex.Match(dict.Substring(v), @"^/([^\s/<>\[\]()]*)").Groups[1].Value;
                var edit = field as PDFEdit;
                if (edit != null) edit.Text = value;
                var check = field as PDFCheckBox;
                if (check != null) check.Checked = value != "Off" && value != "";
            }
        }

        // Position of the value after the key in a dictionary's text, or -1.
        static int Key(string dict, string key)
        {
            Match m = Regex.Match(dict, Regex.Escape(key) + @"(?![A-Za-z0-9])\s*");
            return m.Success && m.Index + m.Length < dict.Length ? m.Index + m.Length : -1;
        }

        // The literal string starting with '(' at i (escapes and balanced parentheses; UTF-16 with its BOM).
        static string PdfString(string s, int i)
        {
            var sb = new StringBuilder();
            int depth = 0;
            for (i++; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char e = s[++i];
                    int octal = 0, n = 0;
                    while (n < 3 && i < s.Length && s[i] >= '0' && s[i] <= '7') { octal = octal * 8 + s[i] - '0'; i++; n++; }
                    if (n > 0) { sb.Append((char)octal); i--; continue; }
                    int k = "nrtbf".IndexOf(e);
                    if (k >= 0) sb.Append("\n\r\t\b\f"[k]);
                    else if (e != '\r' && e != '\n') sb.Append(e);
                    continue;
                }
                if (c == '(') depth++;
                if (c == ')' && depth-- == 0) break;
                sb.Append(c);
            }
            string text = sb.ToString();
            if (text.StartsWith("\u00FE\u00FF"))
                text = Encoding.BigEndianUnicode.GetString(Encoding.GetEncoding(28591).GetBytes(text.Substring(2)));
            return text;
        }

        // At save: the values go into the fields; with SubmitViaHTML the form's submit buttons send HTML form data;
        // flattened, the fields' appearances become page content.
        internal void Apply(bool submitViaHtml)
        {
            Fields.Apply();
            foreach (PdfPage page in document.Pages)
            {
                PdfArray annots = page.Elements.GetArray("/Annots");
                for (int i = 0; submitViaHtml && annots != null && i < annots.Elements.Count; i++)
                {
                    PdfDictionary widget = annots.Elements.GetDictionary(i);
                    PdfDictionary action = widget == null ? null : widget.Elements.GetDictionary("/A");
                    if (action != null && action.Elements.GetName("/S") == "/SubmitForm")
                        action.Elements.SetInteger("/Flags", action.Elements.GetInteger("/Flags") & ~(32 | 256) | 4); // ExportFormat, not XFDF or PDF
                }
            }
            if (!FlattenFormFields) return;
            int n = 0;
            foreach (PdfPage page in document.Pages)
            {
                PdfArray annots = page.Elements.GetArray("/Annots");
                if (annots == null) continue;
                var content = new StringBuilder();
                for (int i = annots.Elements.Count - 1; i >= 0; i--)
                {
                    PdfDictionary widget = annots.Elements.GetDictionary(i);
                    if (widget == null || widget.Elements.GetName("/Subtype") != "/Widget") continue;
                    PdfDictionary appearance = Appearance(widget);
                    if (appearance != null && (widget.Elements.GetInteger("/F") & 2) == 0)
                    {
                        string name = "/Flat" + n++;
                        if (appearance.Reference == null) document.Internals.AddObject(appearance);
                        PdfDictionary xobjects = page.Resources.Elements.GetDictionary("/XObject");
                        if (xobjects == null) page.Resources.Elements["/XObject"] = xobjects = new PdfDictionary(document);
                        xobjects.Elements[name] = appearance.Reference;
                        content.Insert(0, Place(widget.Elements.GetRectangle("/Rect"), appearance.Elements.GetRectangle("/BBox"), name));
                    }
                    annots.Elements.RemoveAt(i);
                }
                if (content.Length > 0) page.Contents.AppendContent().CreateStream(Encoding.ASCII.GetBytes(content.ToString()));
            }
            document.Internals.Catalog.Elements.Remove("/AcroForm");
        }

        // The normal appearance stream of a widget (of its current state for check boxes).
        static PdfDictionary Appearance(PdfDictionary widget)
        {
            PdfDictionary ap = widget.Elements.GetDictionary("/AP");
            PdfDictionary normal = ap == null ? null : ap.Elements.GetDictionary("/N");
            if (normal == null || normal.Stream != null) return normal;
            string state = widget.Elements.GetName("/AS");
            return state.Length > 0 ? normal.Elements.GetDictionary(state) : null;
        }

        // Content drawing the form XObject fitted from its bounding box into the widget's rectangle.
        static string Place(PdfRectangle rect, PdfRectangle box, string name)
        {
            double sx = box.Width > 0 ? rect.Width / box.Width : 1, sy = box.Height > 0 ? rect.Height / box.Height : 1;
            return string.Format(CultureInfo.InvariantCulture, "q {0:0.####} 0 0 {1:0.####} {2:0.####} {3:0.####} cm {4} Do Q\n",
                sx, sy, Math.Min(rect.X1, rect.X2) - box.X1 * sx, Math.Min(rect.Y1, rect.Y2) - box.Y1 * sy, name);
        }
    }

    public class PDFFormFields
    {
        readonly PdfDocument document;
        readonly Dictionary<string, PDFFormField> fields = new Dictionary<string, PDFFormField>();

        internal PDFFormFields(PdfDocument document) { this.document = document; }

        // The field with that full name (PDFEdit for text, PDFCheckBox for check boxes), or null.
        public PDFFormField this[string name]
        {
            get
            {
                PDFFormField field;
                if (fields.TryGetValue(name, out field)) return field;
                PdfAcroForm form = document.AcroForm;
                PdfAcroField acro = form == null ? null : form.Fields[name];
                if (acro is PdfTextField) field = new PDFEdit(acro) { Text = ((PdfTextField)acro).Text };
                else if (acro is PdfCheckBoxField) field = new PDFCheckBox(acro) { Checked = ((PdfCheckBoxField)acro).Checked };
                if (field != null) fields[name] = field;
                return field;
            }
        }

        internal void Apply()
        {
            foreach (PDFFormField field in fields.Values) field.Apply();
        }
    }

    public abstract class PDFFormField
    {
        internal readonly PdfAcroField Field;

        internal PDFFormField(PdfAcroField field) { Field = field; }

        internal abstract void Apply();
    }

    public class PDFEdit : PDFFormField
    {
        internal PDFEdit(PdfAcroField field) : base(field) { }

        public string Text { get; set; }

        // Written in the font and size of the field's default appearance (/DA), as a viewer would.
        internal override void Apply()
        {
            var field = (PdfTextField)Field;
            Match da = Regex.Match(field.Elements.GetString("/DA"), @"/(\S+)\s+([\d.]+)\s+Tf");
            double size;
            if (da.Success && double.TryParse(da.Groups[2].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out size) && size > 0)
                field.Font = new XFont(da.Groups[1].Value == "Helv" ? "Helvetica" : da.Groups[1].Value, size, XFontStyleEx.Regular, XPdfFontOptions.UnicodeDefault);
            field.Text = Text ?? "";
        }
    }

    public class PDFCheckBox : PDFFormField
    {
        internal PDFCheckBox(PdfAcroField field) : base(field) { }

        public bool Checked { get; set; }

        internal override void Apply() { ((PdfCheckBoxField)Field).Checked = Checked; }
    }
}

// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// Security (passwords, key size, permissions), PDF/A-1b and custom XMP schemas, and the PDF/A check of a file.
// PDFsharp writes its own XMP packet on every save, so ours is appended to the saved file as an incremental update.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Security;

namespace PDFTech
{
    public partial class PDFDocument
    {
        string userPassword, ownerPassword;
        EncryptionKeySize keySize;
        PDFCryptoOptions protection;
        readonly List<PDFMetaDataSchema> schemas = new List<PDFMetaDataSchema>();

        // The creation options of these areas, copied (the caller may change its options object afterwards).
        void KeepOptions(PDFCreationOptions options)
        {
            templateFile = options.TemplateFileName;
            templatePage = Math.Max(1, options.TemplatePageNumber);
            userPassword = options.UserPassword;
            ownerPassword = options.OwnerPassword;
            keySize = options.EncryptionKeySize;
            protection = options.ProtectionOptions;
        }

        bool Encrypted
        {
            get { return !string.IsNullOrEmpty(userPassword) || !string.IsNullOrEmpty(ownerPassword) || protection != 0; }
        }

        public PDFMetaDataSchema AddSchema()
        {
            var schema = new PDFMetaDataSchema();
            schemas.Add(schema);
            return schema;
        }

        // Before the pages are drawn: loaded pages and forms, encryption, PDF/A output intent, schemas in the document info.
        void PrepareSave(PdfDocument pdf)
        {
            PrepareLoaded(pdf);
            if (Encrypted)
            {
                pdf.SecuritySettings.UserPassword = userPassword ?? "";
                // Permissions alone still need an owner password: a random one nobody knows.
                pdf.SecuritySettings.OwnerPassword = string.IsNullOrEmpty(ownerPassword) && string.IsNullOrEmpty(userPassword)
                    ? Guid.NewGuid().ToString("N") : ownerPassword ?? "";
                if (keySize == EncryptionKeySize.AES256Encryption_2012) pdf.SecurityHandler.SetEncryptionToV5();
                else if (keySize == EncryptionKeySize.Encryption128Bit) pdf.SecurityHandler.SetEncryptionToV2With128Bits();
                else pdf.SecurityHandler.SetEncryptionToV1();
                if ((protection & PDFCryptoOptions.DenyPrinting) != 0)
                {
                    pdf.SecuritySettings.PermitPrint = false;
                    pdf.SecuritySettings.PermitFullQualityPrint = false;
                }
                if ((protection & ~PDFCryptoOptions.DenyPrinting) != 0) // Allow options: just what they name is permitted (screen readers: as PDFsharp sets it)
                {
                    PdfSecuritySettings s = pdf.SecuritySettings;
                    s.PermitFullQualityPrint = Allows(PDFCryptoOptions.AllowPrinting);
                    s.PermitPrint = s.PermitFullQualityPrint || Allows(PDFCryptoOptions.AllowDegradedPrinting);
                    s.PermitModifyDocument = Allows(PDFCryptoOptions.AllowModifyContents);
                    s.PermitExtractContent = Allows(PDFCryptoOptions.AllowCopy);
                    s.PermitAnnotations = Allows(PDFCryptoOptions.AllowModifyAnnotations);
                    s.PermitFormsFill = Allows(PDFCryptoOptions.AllowFillIn);
                    s.PermitAssembleDocument = Allows(PDFCryptoOptions.AllowAssembly);
                }
            }
            if (standard == PDFStandards.PDFA) AddOutputIntent(pdf);
            foreach (PDFMetaDataSchema schema in schemas)
                if (schema.StoreSchemaInDocInfo)
                    foreach (DictionaryEntry p in schema.Properties)
                        pdf.Info.Elements.SetString("/" + XmlConvert.EncodeLocalName(p.Key.ToString()), Convert.ToString(p.Value) ?? "");
        }

        bool Allows(PDFCryptoOptions option) { return (protection & option) != 0; }

        // PDF/A needs an output intent for its device colours: sRGB, with the profile PDFsharp carries.
        static void AddOutputIntent(PdfDocument pdf)
        {
            var profile = new PdfDictionary(pdf);
            using (Stream s = typeof(PdfDocument).Assembly.GetManifestResourceStream("PdfSharp.Resources.sRGB2014.icc"))
            using (var bytes = new MemoryStream())
            {
                s.CopyTo(bytes);
                profile.CreateStream(bytes.ToArray());
            }
            profile.Elements.SetInteger("/N", 3);
            pdf.Internals.AddObject(profile);
            var intent = new PdfDictionary(pdf);
            intent.Elements.SetName("/Type", "/OutputIntent");
            intent.Elements.SetName("/S", "/GTS_PDFA1");
            intent.Elements.SetString("/OutputConditionIdentifier", "sRGB IEC61966-2.1");
            intent.Elements.SetReference("/DestOutputProfile", profile);
            pdf.Internals.Catalog.Elements["/OutputIntents"] = new PdfArray(pdf, intent);
        }

        // After the save: the XMP packet with the PDF/A-1b identification and the custom schemas (not in encrypted files).
        void AppendMetadata(PdfDocument pdf)
        {
            if (standard != PDFStandards.PDFA && schemas.Count == 0 || Encrypted) return;
            string text = SavedText();
            int root = PdfInternals.GetObjectNumber(pdf.Internals.Catalog);
            int size = SavedSize(SavedTrailer(text));
            string catalog = Regex.Replace(SavedObject(text, root), @"/Metadata\s*\d+\s+\d+\s+R", "");
            string xmp = Encoding.GetEncoding(28591).GetString(Encoding.UTF8.GetBytes(Xmp(pdf)));
            AppendUpdate(text, new SortedDictionary<int, string>
            {
                { size, "<</Type/Metadata/Subtype/XML/Length " + xmp.Length + ">>\nstream\n" + xmp + "\nendstream" },
                { root, "<</Metadata " + size + " 0 R" + catalog.Substring(2) }
            });
        }

        // The saved file as Latin-1 text: one character a byte.
        string SavedText() { return Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(fileName)); }

        // The dictionary of an object in the saved file's last revision.
        static string SavedObject(string text, int number)
        {
            return Regex.Matches(text, @"(?<=[\r\n])" + number + @" 0 obj\s*(<<[\s\S]*?>>)\s*endobj").Cast<Match>().Last().Groups[1].Value;
        }

        static Match SavedTrailer(string text)
        {
            return Regex.Match(text, @"trailer\s*(<<[\s\S]*?>>)[^\r\n]*\s*startxref\s*(\d+)", RegexOptions.RightToLeft);
        }

        // The trailer's /Size: the next free object number.
        static int SavedSize(Match trailer)
        {
            return int.Parse(Regex.Match(trailer.Groups[1].Value, @"/Size\s*(\d+)").Groups[1].Value);
        }

        // Appends an incremental update to the saved file: the objects by number (their text between obj and endobj),
        // their cross-reference section and a trailer pointing back at the last one.
        void AppendUpdate(string text, SortedDictionary<int, string> objects)
        {
            Match trailer = SavedTrailer(text);
            int size = SavedSize(trailer);
            var update = new StringBuilder("\n");
            var xref = new StringBuilder("xref\n");
            foreach (KeyValuePair<int, string> o in objects)
            {
                xref.AppendFormat("{0} 1\n{1:D10} 00000 n\r\n", o.Key, text.Length + update.Length);
                update.Append(o.Key + " 0 obj\n" + o.Value + "\nendobj\n");
                size = Math.Max(size, o.Key + 1);
            }
            int xrefAt = text.Length + update.Length;
            string dict = Regex.Replace(Regex.Replace(trailer.Groups[1].Value, @"/Prev\s*\d+", ""), @"/Size\s*\d+", "/Size " + size + "/Prev " + trailer.Groups[2].Value);
            update.Append(xref).Append("trailer\n" + dict + "\nstartxref\n" + xrefAt + "\n%%EOF\n");
            byte[] bytes = Encoding.GetEncoding(28591).GetBytes(update.ToString());
            using (var stream = new FileStream(fileName, FileMode.Append)) stream.Write(bytes, 0, bytes.Length);
        }

        // The XMP packet, consistent with the document information PDFsharp wrote.
        string Xmp(PdfDocument pdf)
        {
            PdfDocumentInformation info = pdf.Info;
            var sb = new StringBuilder("<?xpacket begin=\"\uFEFF\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?>\n<x:xmpmeta xmlns:x=\"adobe:ns:meta/\">\n" +
                "<rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">\n");
            if (standard == PDFStandards.PDFA)
                sb.Append("<rdf:Description rdf:about=\"\" xmlns:pdfaid=\"http://www.aiim.org/pdfa/ns/id/\">" +
                    "<pdfaid:part>1</pdfaid:part><pdfaid:conformance>B</pdfaid:conformance></rdf:Description>\n");
            sb.Append("<rdf:Description rdf:about=\"\" xmlns:pdf=\"http://ns.adobe.com/pdf/1.3/\"><pdf:Producer>" + Escape(info.Producer) + "</pdf:Producer>");
            if (info.Keywords.Length > 0) sb.Append("<pdf:Keywords>" + Escape(info.Keywords) + "</pdf:Keywords>");
            sb.Append("</rdf:Description>\n<rdf:Description rdf:about=\"\" xmlns:xmp=\"http://ns.adobe.com/xap/1.0/\"><xmp:CreatorTool>" +
                Escape(info.Creator) + "</xmp:CreatorTool><xmp:CreateDate>" + XmpDate(info.CreationDate) + "</xmp:CreateDate>");
            if (info.ModificationDate != DateTime.MinValue) sb.Append("<xmp:ModifyDate>" + XmpDate(info.ModificationDate) + "</xmp:ModifyDate>");
            sb.Append("</rdf:Description>\n<rdf:Description rdf:about=\"\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><dc:format>application/pdf</dc:format>");
            if (info.Title.Length > 0) sb.Append("<dc:title><rdf:Alt><rdf:li xml:lang=\"x-default\">" + Escape(info.Title) + "</rdf:li></rdf:Alt></dc:title>");
            if (info.Author.Length > 0) sb.Append("<dc:creator><rdf:Seq><rdf:li>" + Escape(info.Author) + "</rdf:li></rdf:Seq></dc:creator>");
            if (info.Subject.Length > 0) sb.Append("<dc:description><rdf:Alt><rdf:li xml:lang=\"x-default\">" + Escape(info.Subject) + "</rdf:li></rdf:Alt></dc:description>");
            sb.Append("</rdf:Description>\n");
            foreach (PDFMetaDataSchema schema in schemas)
            {
                // Name "Title (namespace URI)"; the prefix is made of the title's letters.
                string name = schema.Name ?? "";
                Match uri = Regex.Match(name, @"\(([^()\s]+)\)");
                string prefix = Regex.Replace(name.Split('(')[0], "[^A-Za-z]", "").ToLowerInvariant();
                if (prefix.Length == 0) prefix = "custom";
                sb.Append("<rdf:Description rdf:about=\"\" xmlns:" + prefix + "=\"" +
                    Escape(uri.Success ? uri.Groups[1].Value : "http://ns.pdftech.example/" + prefix + "/") + "\">");
                foreach (DictionaryEntry p in schema.Properties)
                {
                    string key = prefix + ":" + XmlConvert.EncodeLocalName(p.Key.ToString());
                    sb.Append("<" + key + ">" + Escape(Convert.ToString(p.Value)) + "</" + key + ">");
                }
                sb.Append("</rdf:Description>\n");
            }
            return sb.Append("</rdf:RDF>\n</x:xmpmeta>\n<?xpacket end=\"w\"?>").ToString();
        }

        static string Escape(string s) { return SecurityElement.Escape(s ?? ""); }

        static string XmpDate(DateTime date) { return date.ToString("yyyy-MM-dd'T'HH:mm:sszzz", CultureInfo.InvariantCulture); }
    }

    // Opens an existing PDF to inspect it.
    public class PDFOperation
    {
        PdfDocument document;

        public PDFOperation(string fileName, string password)
        {
            Error = "";
            try
            {
                document = PdfReader.Open(fileName, password ?? "", PdfDocumentOpenMode.Import);
            }
            catch (Exception e)
            {
                Error = e.Message;
            }
        }

        public string Error { get; private set; }

        // Whether the file's XMP metadata carries a PDF/A identification (pdfaid:part).
        public bool IsContainingPDFALabel()
        {
            if (document == null) return false;
            PdfDictionary metadata = document.Internals.Catalog.Elements.GetDictionary("/Metadata");
            if (metadata == null || metadata.Stream == null) return false;
            string xmp = Encoding.UTF8.GetString(metadata.Stream.UnfilteredValue);
            return Regex.IsMatch(xmp, @"pdfaid:part(>|\s*=\s*[""'])\s*\d");
        }

        public void Close()
        {
            if (document != null) document.Dispose();
            document = null;
        }
    }
}

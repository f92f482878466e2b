// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// HTML and XML/XSL import: the HTML goes through the tagged-text engine into the flowing body, raising Progress.
using System.Collections.Generic;
using System.IO;
using System.Xml.Xsl;

namespace PDFTech
{
    public partial class PDFDocument
    {
        // Renders the HTML file at the current page's cursor, adding pages as needed.
        public void ImportHTML(string fileName)
        {
            Import(File.ReadAllText(fileName), ProgressStage.Started, ProgressStage.Process, ProgressStage.Complete);
        }

        // Transforms the XML with the XSL into HTML (relative paths against the folder) and renders it as ImportHTML does.
        public void ImportXml(string xmlFile, string xslFile, string resourceFolder)
        {
            var xsl = new XslCompiledTransform();
            xsl.Load(Path.Combine(resourceFolder, xslFile));
            var html = new StringWriter();
            xsl.Transform(Path.Combine(resourceFolder, xmlFile), null, html);
            Import(html.ToString(), ProgressStage.ParsingStart, ProgressStage.ParsingActive, ProgressStage.ParsingFinish);
        }

        // Lays the markup's blocks out one by one, telling the percentage done; stops when the document is aborted.
        void Import(string html, ProgressStage start, ProgressStage active, ProgressStage finish)
        {
            RaiseProgress(start, 0, PageCount);
            Canvas canvas = CurrentPage.Body;
            List<TaggedBlock> blocks = canvas.NewMarkup().Parse(html);
            int percent = 0;
            for (int i = 0; i < blocks.Count && !Aborted; i++)
            {
                canvas = canvas.FlowBlock(blocks[i]);
                if ((i + 1) * 100 / blocks.Count > percent) RaiseProgress(active, percent = (i + 1) * 100 / blocks.Count, PageCount);
            }
            RaiseProgress(finish, 100, PageCount);
        }
    }
}

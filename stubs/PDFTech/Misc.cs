// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// Images, layers and XMP metadata schemas: data objects (drawn and written by Images.cs and Compliance.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace PDFTech
{
    public class PDFImage
    {
        internal readonly string FileName;

        public PDFImage(string fileName) { FileName = fileName; }

        public ImageCompressionType Compression { get; set; }
        public bool KeepAspectRatio { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        // Transparency in percent (0 = opaque), angle in degrees.
        public double Transparency { get; set; }
        public double Angle { get; set; }
    }

    public class PDFLayer
    {
        internal readonly string Name;

        internal PDFLayer(string name)
        {
            Name = name;
            Layers = new PDFLayerCollection();
        }

        public PDFLayerCollection Layers { get; private set; }
    }

    public class PDFLayerCollection
    {
        internal readonly List<PDFLayer> Items = new List<PDFLayer>();

        internal PDFLayerCollection() { }

        public PDFLayer Add(string name)
        {
            var layer = new PDFLayer(name);
            Items.Add(layer);
            return layer;
        }
    }

    public class PDFMetaDataSchema
    {
        internal PDFMetaDataSchema() { Properties = new Hashtable(); }

        public Hashtable Properties { get; private set; }
        public string Name { get; set; }
        public bool StoreSchemaInDocInfo { get; set; }
    }
}

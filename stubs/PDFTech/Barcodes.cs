// Part of the replacement of the vendor's PDFTechLib (not available), written from its callers
// (003_TormeDor/src/TormeDor/Sample_Code_C__/PDFBarcodes.cs). Declarations only: the bars are drawn
// by a later issue, handing the data to ZXing.Net where it has a writer for the symbology.
using System;
using ZXing;

namespace PDFTech.Barcodes
{
    // The caller imports PDFTech, PDFTech.Barcodes, .Barcode1D and .Barcode2D: each of these four enums
    // lives here only, and UnitOfMeasure only in PDFTech (a second one would make the caller ambiguous).
    public enum Code128 { Auto }
    public enum TelepenEncoding { Alphanumeric }
    public enum FIM { FIM_B }
    public enum Code16kMode { Mode1 }

    /// <summary>What every barcode holds: its data, its unit and the symbology it is drawn with.</summary>
    public abstract class BarcodeBase
    {
        /// <summary>The text to encode; null for the USPS patterns that carry no data.</summary>
        internal readonly string Data;
        internal readonly UnitOfMeasure Unit;
        /// <summary>The ZXing.Net writer the (checked, prefixed or check-digited) data goes to;
        /// null where ZXing.Net has no writer and the bars are drawn by this library.</summary>
        internal readonly BarcodeFormat? Format;

        internal BarcodeBase(string data, UnitOfMeasure unit, BarcodeFormat? format)
        {
            Data = data;
            Unit = unit;
            Format = format;
        }

        public bool IsCodeValid() { throw new NotImplementedException("barcodes"); }
    }

    /// <summary>Linear and postal symbologies; the type Canvas.Add1DBarcode takes.</summary>
    public abstract class Barcode1DBase : BarcodeBase
    {
        internal Barcode1DBase(string data, UnitOfMeasure unit, BarcodeFormat? format) : base(data, unit, format) { }
    }

    /// <summary>Stacked and matrix symbologies; the type Canvas.Add2DBarcode takes.</summary>
    public abstract class Barcode2DBase : BarcodeBase
    {
        internal Barcode2DBase(string data, UnitOfMeasure unit, BarcodeFormat? format) : base(data, unit, format) { }
    }
}

namespace PDFTech.Barcodes.Barcode1D
{
    // 4-state and other postal codes, Code 11, Standard 2 of 5, Telepen, Pharmacode: no ZXing writer (null).
    public class AustraliaPost : Barcode1DBase { public AustraliaPost(string data, UnitOfMeasure unit) : base(data, unit, null) { } }
    public class Codabar : Barcode1DBase { public Codabar(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODABAR) { } }
    public class Code_128 : Barcode1DBase
    {
        public Code_128(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_128) { }
        public Code128 CharSet { get; set; }
    }
    public class Code11 : Barcode1DBase { public Code11(string data, UnitOfMeasure unit) : base(data, unit, null) { } }
    // Italian pharmacode: the number in base 32, drawn as Code 39.
    public class Code32 : Barcode1DBase { public Code32(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_39) { } }
    public class Code39 : Barcode1DBase { public Code39(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_39) { } }
    public class Code93 : Barcode1DBase { public Code93(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_93) { } }
    public class DeutschePostIdentcode : Barcode1DBase { public DeutschePostIdentcode(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.ITF) { } }
    public class DeutschePostLeitcode : Barcode1DBase { public DeutschePostLeitcode(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.ITF) { } }
    public class Ean13 : Barcode1DBase { public Ean13(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.EAN_13) { } }
    public class Ean8 : Barcode1DBase { public Ean8(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.EAN_8) { } }
    public class Industrial2of5 : Barcode1DBase { public Industrial2of5(string data, UnitOfMeasure unit) : base(data, unit, null) { } }
    public class Interleaved2of5 : Barcode1DBase { public Interleaved2of5(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.ITF) { } }
    // ISBN (978), ISMN (979 0), ISSN (977): EAN-13 after the prefix and check digit.
    public class Isbn : Barcode1DBase { public Isbn(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.EAN_13) { } }
    public class Ismn : Barcode1DBase { public Ismn(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.EAN_13) { } }
    public class Issn : Barcode1DBase { public Issn(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.EAN_13) { } }
    public class Itf14 : Barcode1DBase { public Itf14(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.ITF) { } }
    public class Jan13 : Barcode1DBase { public Jan13(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.EAN_13) { } }
    public class Jan8 : Barcode1DBase { public Jan8(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.EAN_8) { } }
    public class Msi : Barcode1DBase { public Msi(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.MSI) { } }
    // Symbology not settled by the caller (19 digits).
    public class NumlyNumber : Barcode1DBase { public NumlyNumber(string data, UnitOfMeasure unit) : base(data, unit, null) { } }
    public class Opc : Barcode1DBase { public Opc(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.ITF) { } }
    public class Pharmacode : Barcode1DBase { public Pharmacode(string data, UnitOfMeasure unit) : base(data, unit, null) { } }
    public class Planet : Barcode1DBase { public Planet(string data, UnitOfMeasure unit) : base(data, unit, null) { } }
    public class Postnet : Barcode1DBase { public Postnet(string data, UnitOfMeasure unit) : base(data, unit, null) { } }
    public class Pzn : Barcode1DBase { public Pzn(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_39) { } }
    public class RoyalMail : Barcode1DBase { public RoyalMail(string data, UnitOfMeasure unit) : base(data, unit, null) { } }
    public class Kix : Barcode1DBase { public Kix(string data, UnitOfMeasure unit) : base(data, unit, null) { } }
    // SCC-14, SSCC-18, Swiss Post parcel, UCC/EAN-128, USPS PIC: Code 128 (GS1-128 with FNC1 where due).
    public class Scc14 : Barcode1DBase { public Scc14(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_128) { } }
    public class SingaporePost : Barcode1DBase { public SingaporePost(string data, UnitOfMeasure unit) : base(data, unit, null) { } }
    public class Sscc18 : Barcode1DBase { public Sscc18(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_128) { } }
    public class SwissPostParcel : Barcode1DBase { public SwissPostParcel(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_128) { } }
    public class Telepen : Barcode1DBase
    {
        public Telepen(string data, UnitOfMeasure unit) : base(data, unit, null) { }
        public TelepenEncoding Encoding { get; set; }
    }
    public class UccEan128 : Barcode1DBase { public UccEan128(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_128) { } }
    public class Upc_E : Barcode1DBase { public Upc_E(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.UPC_E) { } }
    public class UpcA : Barcode1DBase { public UpcA(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.UPC_A) { } }
    public class UspsFim : Barcode1DBase
    {
        public UspsFim(UnitOfMeasure unit) : base(null, unit, null) { }
        public FIM Pattern { get; set; }
    }
    public class UspsHorizontalBars : Barcode1DBase
    {
        public UspsHorizontalBars(UnitOfMeasure unit) : base(null, unit, null) { }
        public int Count { get; set; }
    }
    public class IntelligentMail : Barcode1DBase { public IntelligentMail(string data, UnitOfMeasure unit) : base(data, unit, null) { } }
    public class UspsPicUccEan128 : Barcode1DBase { public UspsPicUccEan128(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_128) { } }
    public class UspsSackLabel : Barcode1DBase { public UspsSackLabel(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.ITF) { } }
    public class UspsTrayLabel : Barcode1DBase { public UspsTrayLabel(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.ITF) { } }
}

namespace PDFTech.Barcodes.Barcode2D
{
    public class AztecCode : Barcode2DBase
    {
        public AztecCode(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.AZTEC) { }
        public double ModuleSize { get; set; }
    }
    // Code 16K and MicroPDF417: no ZXing writer (null).
    public class Code16k : Barcode2DBase
    {
        public Code16k(string data, UnitOfMeasure unit) : base(data, unit, null) { }
        public Code16kMode Mode { get; set; }
    }
    public class CompactPdf417 : Barcode2DBase
    {
        public CompactPdf417(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.PDF_417) { }
        public double Ratio { get; set; }
    }
    public class DataMatrix : Barcode2DBase
    {
        public DataMatrix(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.DATA_MATRIX) { }
        public double ModuleSize { get; set; }
    }
    public class MacroPdf417 : Barcode2DBase
    {
        public MacroPdf417(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.PDF_417) { }
        public double Ratio { get; set; }
    }
    public class MicroPdf417 : Barcode2DBase
    {
        public MicroPdf417(string data, UnitOfMeasure unit) : base(data, unit, null) { }
        public double Ratio { get; set; }
        public double BarWidth { get; set; }
    }
    public class PDF417 : Barcode2DBase
    {
        public PDF417(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.PDF_417) { }
        public double Ratio { get; set; }
        /// <summary>Truncated (compact) PDF417: ZXing's PDF417 "compact" option.</summary>
        public bool Truncated { get; set; }
    }
    public class QRCode : Barcode2DBase
    {
        public QRCode(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.QR_CODE) { }
        public double ModuleSize { get; set; }
    }
    // Semacode: a Data Matrix holding a URL.
    public class Semacode : Barcode2DBase
    {
        public Semacode(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.DATA_MATRIX) { }
        public double ModuleSize { get; set; }
    }
}

// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// The enums the callers use. Spellings with one meaning are aliases of one value. Under Mono, ToString() of an
// aliased value gives the name a binary search over the names sorted by value (declaration order within one value)
// lands on, so within each value the name to show is declared at that position (checked under Mono).
using System;

namespace PDFTech
{
    // Values 0..5 are cmbHeaderAlignment/cmbFooteralignment/comboBox7 indices (settings loader).
    public enum TextAlign
    {
        LINE_ALIGN_LEFT = 0, Left = 0,
        Center = 1, LINE_ALIGN_CENTER = 1,
        LINE_ALIGN_RIGHT = 2,
        LINE_ALIGN_JUSTIFY = 3, Justified = 3,
        AutoRight = 4,
        AutoJustified = 5
    }

    // Same names and values as System.Drawing.FontStyle. Not [Flags]: Mono's flags formatting lists the zero aliases.
    public enum PDFFontStyles
    {
        Normal = 0, Regular = 0, Plain = 0, FONTSTYLE_NORMAL = 0,
        Bold = 1, FONTSTYLE_BOLD = 1,
        Italic = 2,
        Underline = 4,
        Strikeout = 8
    }

    // ANSI and csDefault are the GDI charsets 0 and 1 ((Charset)font.GdiCharSet); Unicode is none of GDI's.
    public enum Charset
    {
        ANSI = 0, CS_ANSI = 0,
        csDefault = 1,
        CS_UNICODE = 256, Unicode = 256, csUnicode = 256
    }

    // Values 0..2 are combo indices (settings loader).
    // HorJust and VertJust: in this order Mono's ToString() gives the plain names that TextToPDF's combos show.
    public enum HorJust
    {
        TA_LEFT = 0, Left = 0, hjtLeft = 0,
        TA_CENTER = 1, Center = 1, hjtMiddle = 1,
        RIGHT = 2, TA_RIGHT = 2, hjtRight = 2
    }

    // Values 0..2 are combo indices (settings loader).
    public enum VertJust
    {
        TA_TOP = 0, TOP = 0, vjtTop = 0,
        Middle = 1, TA_CENTER = 1, vjtCenter = 1,
        TA_BOTTOM = 2, vjtBottom = 2
    }

    public enum ProgressStage
    {
        Started = 0, psStarting = 0,
        psCreatingPage = 1,
        Process = 2, psProgressing = 2,
        psFinishing = 3,
        Complete = 4, psCompleted = 4,
        ParsingStart = 5,
        ParsingActive = 6,
        ParsingFinish = 7
    }

    // The UI shows the plain names (labels "Inch", "Cm", "Mm", "Pixel").
    public enum UnitOfMeasure
    {
        uomPixels = 0, Pixel = 0,
        Inch = 1, uomInches = 1,
        Mm = 2, uomMillimeters = 2, Millimeter = 2,
        Cm = 3, uomCentimeters = 3
    }

    // Values 0..2 are cmbPageSize indices (settings loader).
    public enum PDFPageSize
    {
        Letter = 0,
        PS_LEGAL = 1,
        Custom = 2, PageCustom = 2
    }

    public enum PDFStandards
    {
        PDF12 = 0,
        PDF14 = 1,
        PDFv15 = 2,
        PDFA = 3, PDF_A1 = 3, psStandardPDFA = 3
    }

    public enum PDFPageOrientation
    {
        Portrait = 0,
        Landscape = 1
    }

    // Values 0..2 are comboBox8 indices (settings loader).
    public enum NumberingStyle
    {
        Numeric1 = 0, Arabic = 0, Numeric = 0, DecimalArabicNumbers = 0,
        RomanLowercase = 1,
        Lowercasedecimal = 2
    }

    // Values 0..5 are cmbPageMode indices in the Designer's order; UseMedia is not in the combo.
    public enum PageMode
    {
        UseNone = 0,
        UseOutlines = 1,
        UseThumbs = 2,
        FullScreen = 3,
        UseAttachments = 4,
        UseOC = 5,
        UseMedia = 6
    }

    // Values 0..3 are cmbLayout indices in the Designer's order.
    public enum PageLayout
    {
        SinglePage = 0, Singlepage = 0,
        OneColumn = 1,
        TwoColumnLeft = 2,
        TwoColumnRight = 3
    }

    // Bits in the order of the clbViewerPreferences items (Hide Tool Bar, Hide Menu Bar, Hide Window UI, Fit Window, Center Window).
    [Flags]
    public enum ViewerPreference
    {
        FitWindow = 8,
        SubmitViaHTML = 64
    }

    [Flags]
    // TextToPDF matches the Allow names with its check list's items.
    public enum PDFCryptoOptions
    {
        DenyPrinting = 1,
        AllowPrinting = 2, AllowModifyContents = 4, AllowCopy = 8, AllowModifyAnnotations = 16,
        AllowFillIn = 32, AllowScreenReaders = 64, AllowAssembly = 128, AllowDegradedPrinting = 256
    }

    // PDF annotation flag bits.
    [Flags]
    public enum AnnotationFlag
    {
        ANNOT_PRINT = 4, anPrint = 4
    }

    // Values are cmbStampIcon indices (settings loader); rsaiNone = no stamp.
    public enum RubberStampAnnotationIcon
    {
        rsaiNone = 0,
        SI_APPROVED = 1
    }

    // The value is the number of columns ((ColumnCount) Column).
    public enum ColumnCount
    {
        TWO = 2
    }

    public enum EncryptionKeySize
    {
        Encryption40Bit = 0,
        Encryption128Bit = 1,
        AES256Encryption_2012 = 2
    }

    public enum ImageCompressionType
    {
        FLATE = 0, ictFlate = 0,
        CCITT3 = 1,
        CCITT32D = 2,
        CCITT4 = 3,
        JPEG = 4
    }

    public enum CJKFonts
    {
        Chinese_Simplified = 0,
        Chinese_Traditional = 1,
        Japanese = 2,
        Korean = 3
    }
}

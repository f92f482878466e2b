// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// The barcodes of PDFBarcodes.cs: each checks its data (IsCodeValid) and gives its bars, encoded by ZXing.Net where
// it has a writer and by a short encoder of its own where not; Canvas.Add1DBarcode / Add2DBarcode draw them.
// MicroPdf417 and MacroPdf417 are plain stand-ins: no served package encodes them, so their IsCodeValid() is false.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using PdfSharp.Drawing;
using PDFTech.Barcodes;
using ZXing;
using ZXing.Common;

namespace PDFTech.Barcodes
{
    // The caller imports PDFTech, PDFTech.Barcodes, .Barcode1D and .Barcode2D: each of these four enums
    // lives here only, and UnitOfMeasure only in PDFTech (a second one would make the caller ambiguous).
    public enum Code128 { Auto }
    public enum TelepenEncoding { Alphanumeric }
    public enum FIM { FIM_B }
    public enum Code16kMode { Mode1 }

    /// <summary>The bars of a symbol: dark rectangles (x, y, width, height) in modules, a module's size in
    /// pixels, and the human-readable text printed under the bars (null where the symbology has none).</summary>
    internal sealed class Symbol
    {
        internal readonly List<double[]> Bars = new List<double[]>();
        internal double ModuleWidth, ModuleHeight;
        internal string Text;

        internal Symbol(double moduleWidth, double moduleHeight) { ModuleWidth = moduleWidth; ModuleHeight = moduleHeight; }

        internal void Add(double x, double y, double w, double h) { Bars.Add(new[] { x, y, w, h }); }

        // One row of modules (true = dark) at y, h modules high: a rectangle per run of dark modules.
        internal void Row(IList<bool> modules, double y, double h)
        {
            for (int i = 0; i < modules.Count; i++)
            {
                if (!modules[i]) continue;
                int start = i;
                while (i + 1 < modules.Count && modules[i + 1]) i++;
                Add(start, y, i + 1 - start, h);
            }
        }

        // Bars and spaces from their widths in modules, bar first, at y, h modules high; returns the width.
        internal double Widths(IEnumerable<double> widths, double x, double y, double h)
        {
            bool bar = true;
            foreach (double w in widths)
            {
                if (bar) Add(x, y, w, h);
                x += w;
                bar = !bar;
            }
            return x;
        }

        // 4-state bars, one per letter (F full, A ascender, D descender, T tracker), one module wide, two apart.
        internal static Symbol FourState(string bars)
        {
            var s = new Symbol(Mm(0.55), Mm(0.6));
            for (int i = 0; i < bars.Length; i++)
            {
                char c = bars[i];
                double top = c == 'F' || c == 'A' ? 0 : 3, bottom = c == 'F' || c == 'D' ? 8 : 5;
                s.Add(2 * i, top, 1, bottom - top);
            }
            return s;
        }

        internal static double Mm(double mm) { return mm * 96 / 25.4; }
    }

    /// <summary>What every barcode holds: its data, its unit and the symbology it is drawn with.</summary>
    public abstract class BarcodeBase
    {
        // Linear bars: X-dimension 0.33 mm (EAN's nominal size), 12 mm high.
        internal static readonly double X = Symbol.Mm(0.33), BarHeight = Symbol.Mm(12);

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

        public bool IsCodeValid() { return Encode() != null; }

        /// <summary>The symbol, or null if the data break the symbology's rules.</summary>
        internal Symbol Encode()
        {
            try { return Bars(); }
            catch (ArgumentException) { return null; }
            catch (WriterException) { return null; }
        }

        internal abstract Symbol Bars();

        /// <summary>The text for the ZXing writer: the data with the variant's prefix and check digit; null if invalid.</summary>
        internal virtual string Content() { return Data; }

        /// <summary>The human-readable text for the content.</summary>
        internal virtual string Readable(string content) { return content; }

        internal BitMatrix Matrix(string content, bool compact)
        {
            var hints = new Dictionary<EncodeHintType, object>
            {
                { EncodeHintType.MARGIN, 0 },
                { EncodeHintType.PDF417_COMPACT, compact },
                { EncodeHintType.DATA_MATRIX_SHAPE, ZXing.Datamatrix.Encoder.SymbolShapeHint.FORCE_SQUARE }
            };
            return new MultiFormatWriter().encode(content, Format.Value, 0, 0, hints);
        }

        // Checks on the data.
        internal static bool Digits(string s, params int[] lengths)
        {
            return s != null && s.All(c => c >= '0' && c <= '9') && (lengths.Length == 0 ? s.Length > 0 : lengths.Contains(s.Length));
        }

        // GS1 check digit (weights 3, 1 from the right).
        internal static int Mod10(string digits)
        {
            int sum = 0;
            for (int i = 0; i < digits.Length; i++) sum += (digits[digits.Length - 1 - i] - '0') * (i % 2 == 0 ? 3 : 1);
            return (10 - sum % 10) % 10;
        }

        // The digits with their check digit: appended to n - 1 digits, verified on n digits; null otherwise.
        internal static string Checked(string s, int n, Func<string, int> check)
        {
            if (Digits(s, n - 1)) return s + check(s);
            if (Digits(s, n) && check(s.Substring(0, n - 1)) == s[n - 1] - '0') return s;
            return null;
        }

        internal static string Checked(string s, int n) { return Checked(s, n, Mod10); }
    }

    /// <summary>Linear and postal symbologies; the type Canvas.Add1DBarcode takes.</summary>
    public abstract class Barcode1DBase : BarcodeBase
    {
        internal Barcode1DBase(string data, UnitOfMeasure unit, BarcodeFormat? format) : base(data, unit, format) { }

        // Through the ZXing writer, the modules of its one row, X wide and BarHeight high.
        internal override Symbol Bars()
        {
            string content = Content();
            if (content == null) return null;
            BitMatrix m = Matrix(content, false);
            var s = new Symbol(X, BarHeight) { Text = Readable(content) };
            s.Row(Enumerable.Range(0, m.Width).Select(i => m[i, 0]).ToList(), 0, 1);
            return s;
        }

        // Linear bars from element widths (bar first), X wide and BarHeight high.
        internal Symbol Linear(IEnumerable<double> widths, string text)
        {
            var s = new Symbol(X, BarHeight) { Text = text };
            s.Widths(widths, 0, 0, 1);
            return s;
        }

        // Element widths from a pattern of narrow (0, 'N') and wide (1, 'W') elements.
        internal static IEnumerable<double> Wide(string pattern, double wide)
        {
            return pattern.Select(c => c == '1' || c == 'W' ? wide : 1.0);
        }
    }

    /// <summary>Stacked and matrix symbologies; the type Canvas.Add2DBarcode takes.</summary>
    public abstract class Barcode2DBase : BarcodeBase
    {
        internal Barcode2DBase(string data, UnitOfMeasure unit, BarcodeFormat? format) : base(data, unit, format) { }

        /// <summary>Side of a module in pixels (1/96 inch) like the page positions (the classes' ModuleSize): in
        /// millimetres the sample's 5 would make a QR code 12 cm wide, past its 150-pixel row. 0: X.</summary>
        internal double Module;

        internal virtual bool Compact { get { return false; } }

        // Through the ZXing writer, square modules (PDF417: rows Ratio modules high).
        internal override Symbol Bars()
        {
            string content = Content();
            if (string.IsNullOrEmpty(content)) return null;
            BitMatrix m = Matrix(content, Compact);
            double module = Module > 0 ? Module : X;
            // PDF417Writer repeats each row: keep one of each.
            int repeat = 1;
            if (Format == BarcodeFormat.PDF_417)
                while (repeat < m.Height && Enumerable.Range(0, m.Width).All(i => m[i, repeat] == m[i, 0])) repeat++;
            var s = new Symbol(module, module);
            double rowHeight = this is IRatio && ((IRatio)this).Ratio > 0 ? ((IRatio)this).Ratio : 1;
            for (int y = 0; y < m.Height; y += repeat)
                s.Row(Enumerable.Range(0, m.Width).Select(i => m[i, y]).ToList(), y / repeat * rowHeight, rowHeight);
            return s;
        }
    }

    /// <summary>PDF417's row height in modules.</summary>
    internal interface IRatio { double Ratio { get; } }
}

namespace PDFTech.Barcodes.Barcode1D
{
    public class AustraliaPost : Barcode1DBase
    {
        public AustraliaPost(string data, UnitOfMeasure unit) : base(data, unit, null) { }

        // Standard Customer Barcode (37 bars): format control code 11 and the 8-digit DPID, with Reed-Solomon parity.
        internal override Symbol Bars()
        {
            string d = Data != null && Data.Length == 8 ? "11" + Data : Data;
            if (!Digits(d, 10) || !d.StartsWith("11")) return null;
            // Bar values 0 full, 1 ascender, 2 descender, 3 tracker; two per digit.
            var bars = new List<int>();
            foreach (char c in d) { int n = c - '0' == 9 ? 12 : (c - '0') / 3 * 4 + (c - '0') % 3; bars.Add(n / 4); bars.Add(n % 4); }
            bars.Add(3);
            var symbols = new List<int>();
            for (int i = 0; i < bars.Count; i += 3) symbols.Add(bars[i] * 16 + bars[i + 1] * 4 + bars[i + 2]);
            foreach (int p in ReedSolomon64(symbols, 4)) { bars.Add(p / 16); bars.Add(p / 4 % 4); bars.Add(p % 4); }
            return Symbol.FourState("AT" + string.Concat(bars.Select(b => "FADT"[b])) + "AT");
        }

        // Parity symbols over GF(64) (x^6 + x + 1), generator roots a^1..a^n, highest first.
        static int[] ReedSolomon64(List<int> data, int n)
        {
            int[] exp = new int[64], log = new int[64];
            for (int i = 0, v = 1; i < 63; i++, v = (v << 1) ^ ((v & 32) != 0 ? 0x43 : 0)) { exp[i] = v; log[v] = i; }
            Func<int, int, int> mul = (a, b) => a == 0 || b == 0 ? 0 : exp[(log[a] + log[b]) % 63];
            int[] g = { 1 };
            for (int r = 1; r <= n; r++)
            {
                var next = new int[g.Length + 1];
                for (int i = 0; i < g.Length; i++) { next[i] ^= g[i]; next[i + 1] ^= mul(g[i], exp[r]); }
                g = next;
            }
            int[] rem = new int[n];
            foreach (int d in data)
            {
                int f = d ^ rem[0];
                for (int i = 0; i < n; i++) rem[i] = (i + 1 < n ? rem[i + 1] : 0) ^ mul(f, g[i + 1]);
            }
            return rem;
        }
    }

    public class Codabar : Barcode1DBase { public Codabar(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODABAR) { } }

    public class Code_128 : Barcode1DBase
    {
        public Code_128(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_128) { }
        // Auto: ZXing's writer picks code sets A, B and C.
        public Code128 CharSet { get; set; }
    }

    public class Code11 : Barcode1DBase
    {
        public Code11(string data, UnitOfMeasure unit) : base(data, unit, null) { }

        // Digits and '-', check digit C, and K from 10 characters on.
        internal override Symbol Bars()
        {
            const string chars = "0123456789-";
            string[] patterns = { "00001", "10001", "01001", "11000", "00101", "10100", "01100", "00011", "10010", "10000", "00100" };
            if (string.IsNullOrEmpty(Data) || Data.Any(c => chars.IndexOf(c) < 0)) return null;
            string text = Data + Check(Data, 10);
            if (Data.Length >= 10) text += Check(text, 9);
            var widths = new List<double>();
            foreach (string p in new[] { "00110" }.Concat(text.Select(c => patterns[chars.IndexOf(c)])).Concat(new[] { "00110" }))
                widths.AddRange(Wide(p, 2).Concat(new[] { 1.0 }));
            return Linear(widths.Take(widths.Count - 1), Data);
        }

        static char Check(string text, int maxWeight)
        {
            int sum = 0;
            for (int i = 0; i < text.Length; i++) sum += (i % maxWeight + 1) * "0123456789-".IndexOf(text[text.Length - 1 - i]);
            return "0123456789-"[sum % 11];
        }
    }

    // Italian pharmacode: 8 digits and a check digit, the number in base 32, drawn as Code 39.
    public class Code32 : Barcode1DBase
    {
        public Code32(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_39) { }

        internal override string Content()
        {
            string d = Checked(Data, 9, Check);
            if (d == null) return null;
            long n = long.Parse(d);
            string s = "";
            for (int i = 0; i < 6; i++, n /= 32) s = "0123456789BCDFGHJKLMNPQRSTUVWXYZ"[(int)(n % 32)] + s;
            return s;
        }

        internal override string Readable(string content) { return "A" + Checked(Data, 9, Check); }

        // Odd places added, even places doubled (digit sum), mod 10.
        static int Check(string d)
        {
            int sum = 0;
            for (int i = 0; i < d.Length; i++) { int v = (d[i] - '0') * (i % 2 + 1); sum += v / 10 + v % 10; }
            return sum % 10;
        }
    }

    public class Code39 : Barcode1DBase { public Code39(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_39) { } }

    public class Code93 : Barcode1DBase { public Code93(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_93) { } }

    // Deutsche Post: 11 (Identcode) or 13 (Leitcode) digits and a check digit (weights 4, 9), drawn as ITF.
    public class DeutschePostIdentcode : Barcode1DBase
    {
        public DeutschePostIdentcode(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.ITF) { }

        internal override string Content() { return Checked(Data, 12, Check); }

        internal override string Readable(string c) { return c.Substring(0, 2) + "." + c.Substring(2, 3) + " " + c.Substring(5, 3) + "." + c.Substring(8, 3) + " " + c[11]; }

        internal static int Check(string d)
        {
            int sum = 0;
            for (int i = 0; i < d.Length; i++) sum += (d[i] - '0') * (i % 2 == 0 ? 4 : 9);
            return (10 - sum % 10) % 10;
        }
    }

    public class DeutschePostLeitcode : Barcode1DBase
    {
        public DeutschePostLeitcode(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.ITF) { }

        internal override string Content() { return Checked(Data, 14, DeutschePostIdentcode.Check); }

        internal override string Readable(string c) { return c.Substring(0, 5) + "." + c.Substring(5, 3) + "." + c.Substring(8, 3) + "." + c.Substring(11, 2) + " " + c[13]; }
    }

    public class Ean13 : Barcode1DBase
    {
        public Ean13(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.EAN_13) { }

        internal override string Content() { return Checked(Data, 13); }
    }

    public class Ean8 : Barcode1DBase
    {
        public Ean8(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.EAN_8) { }

        internal override string Content() { return Checked(Data, 8); }
    }

    // Standard (industrial) 2 of 5: digits, five bars each (two wide), narrow spaces.
    public class Industrial2of5 : Barcode1DBase
    {
        public Industrial2of5(string data, UnitOfMeasure unit) : base(data, unit, null) { }

        internal override Symbol Bars()
        {
            string[] digits = { "NNWWN", "WNNNW", "NWNNW", "WWNNN", "NNWNW", "WNWNN", "NWWNN", "NNNWW", "WNNWN", "NWNWN" };
            if (!Digits(Data)) return null;
            string bars = "WWN" + string.Concat(Data.Select(c => digits[c - '0'])) + "WNW";
            return Linear(bars.SelectMany(b => new[] { b == 'W' ? 3.0 : 1, 1 }).Take(2 * bars.Length - 1), Data);
        }
    }

    // Digits, an odd count with a leading zero.
    public class Interleaved2of5 : Barcode1DBase
    {
        public Interleaved2of5(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.ITF) { }

        internal override string Content() { return !Digits(Data) ? null : Data.Length % 2 == 1 ? "0" + Data : Data; }
    }

    // ISBN (978), ISMN (979 0), ISSN (977): EAN-13 after the prefix and check digit.
    public class Isbn : Barcode1DBase
    {
        public Isbn(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.EAN_13) { }

        // ISBN-10 (its mod 11 check digit verified) or ISBN-13 (978, 979).
        internal override string Content()
        {
            string d = (Data ?? "").Replace("-", "").Replace(" ", "").ToUpper();
            if (Digits(d, 13) && (d.StartsWith("978") || d.StartsWith("979"))) return Checked(d, 13);
            if (d.Length == 10 && Digits(d.Substring(0, 9)))
            {
                int sum = 0;
                for (int i = 0; i < 9; i++) sum += (d[i] - '0') * (10 - i);
                if ("0123456789X"[(11 - sum % 11) % 11] != d[9]) return null;
                d = d.Substring(0, 9);
            }
            return Digits(d, 9) ? Checked("978" + d, 13) : null;
        }
    }

    // ISMN: M (or 979 0) and 8 digits, with or without the check digit.
    public class Ismn : Barcode1DBase
    {
        public Ismn(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.EAN_13) { }

        internal override string Content()
        {
            string d = (Data ?? "").Replace("-", "").Replace(" ", "").ToUpper();
            d = d.StartsWith("M") ? d.Substring(1) : d.StartsWith("9790") ? d.Substring(4) : null;
            return Digits(d, 8, 9) ? Checked("9790" + d, 13) : null;
        }
    }

    // ISSN: 7 digits and the mod 11 check digit (optional); EAN-13 977, the 7 digits, issue 00.
    public class Issn : Barcode1DBase
    {
        public Issn(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.EAN_13) { }

        internal override string Content()
        {
            string d = (Data ?? "").Replace("-", "").ToUpper();
            if (d.Length == 8 && Digits(d.Substring(0, 7)))
            {
                int sum = 0;
                for (int i = 0; i < 7; i++) sum += (d[i] - '0') * (8 - i);
                if ("0123456789X"[(11 - sum % 11) % 11] != d[7]) return null;
                d = d.Substring(0, 7);
            }
            return Digits(d, 7) ? Checked("977" + d + "00", 13) : null;
        }
    }

    // ITF-14: 13 digits and the GS1 check digit.
    public class Itf14 : Barcode1DBase
    {
        public Itf14(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.ITF) { }

        internal override string Content() { return Checked(Data, 14); }
    }

    // JAN: EAN with the Japanese prefixes 45 and 49.
    public class Jan13 : Ean13
    {
        public Jan13(string data, UnitOfMeasure unit) : base(data, unit) { }

        internal override string Content() { return Data != null && (Data.StartsWith("45") || Data.StartsWith("49")) ? base.Content() : null; }
    }

    public class Jan8 : Ean8
    {
        public Jan8(string data, UnitOfMeasure unit) : base(data, unit) { }

        internal override string Content() { return Data != null && (Data.StartsWith("45") || Data.StartsWith("49")) ? base.Content() : null; }
    }

    public class Msi : Barcode1DBase { public Msi(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.MSI) { } }

    // Numly Number: 19 digits, drawn as Code 39.
    public class NumlyNumber : Barcode1DBase
    {
        public NumlyNumber(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_39) { }

        internal override string Content() { return Digits(Data, 19) ? Data : null; }
    }

    // Optical Product Code: 9 digits and a mod 10 check digit, drawn as ITF.
    public class Opc : Barcode1DBase
    {
        public Opc(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.ITF) { }

        internal override string Content() { return Checked(Data, 10); }
    }

    // One-track pharmacode: a number from 3 to 131070 as narrow and wide bars; no text.
    public class Pharmacode : Barcode1DBase
    {
        public Pharmacode(string data, UnitOfMeasure unit) : base(data, unit, null) { }

        internal override Symbol Bars()
        {
            int n;
            if (!Digits(Data) || Data.Length > 6 || (n = int.Parse(Data)) < 3 || n > 131070) return null;
            var widths = new List<double>();
            for (; n > 0; n = (n - 1) / 2)
            {
                widths.Insert(0, 2);
                widths.Insert(0, n % 2 == 0 ? 3 : 1);
                if (n % 2 == 0) n--;
            }
            return Linear(widths.Take(widths.Count - 1).Select(w => w * 1.5), null);
        }
    }

    // POSTNET (5, 9 or 11 digits) and PLANET (11 or 13 digits): full and half bars, a mod 10 check digit.
    public class Planet : Barcode1DBase
    {
        public Planet(string data, UnitOfMeasure unit) : base(data, unit, null) { }

        internal virtual int[] Lengths { get { return new[] { 11, 13 }; } }

        internal virtual bool Inverted { get { return true; } }

        internal override Symbol Bars()
        {
            string[] digits = { "11000", "00011", "00101", "00110", "01001", "01010", "01100", "10001", "10010", "10100" };
            string d = Data;
            if (Digits(d, Lengths.Select(n => n + 1).ToArray()) && Check(d.Substring(0, d.Length - 1)) == d[d.Length - 1] - '0')
                d = d.Substring(0, d.Length - 1);
            if (!Digits(d, Lengths)) return null;
            string bars = string.Concat((d + Check(d)).Select(c => digits[c - '0']));
            // 0.02 inch bars 1/22 inch apart; full bars 0.125 inch, half bars 0.05 inch.
            var s = new Symbol(Symbol.Mm(25.4 / 44), Symbol.Mm(0.635));
            for (int i = 0; i < bars.Length + 2; i++)
            {
                bool full = i == 0 || i == bars.Length + 1 || (bars[i - 1] == '1') != Inverted;
                s.Add(2 * i, full ? 0 : 3, 0.9, full ? 5 : 2);
            }
            return s;
        }

        static int Check(string d) { return (10 - d.Sum(c => c - '0') % 10) % 10; }
    }

    public class Postnet : Planet
    {
        public Postnet(string data, UnitOfMeasure unit) : base(data, unit) { }

        internal override int[] Lengths { get { return new[] { 5, 9, 11 }; } }

        internal override bool Inverted { get { return false; } }
    }

    // PZN: 6 digits and the mod 11 check digit (weights 2 to 7), drawn as Code 39 with a leading '-'.
    public class Pzn : Barcode1DBase
    {
        public Pzn(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_39) { }

        internal override string Content()
        {
            Func<string, int> check = d => Enumerable.Range(0, 6).Sum(i => (d[i] - '0') * (i + 2)) % 11;
            string s = Checked(Data, 7, check);
            return s == null || check(s) == 10 ? null : "-" + s;
        }

        internal override string Readable(string content) { return "PZN - " + content.Substring(1); }
    }

    // RM4SCC: digits and capitals, 4 bars each, a check character; start and stop bars.
    public class RoyalMail : Barcode1DBase
    {
        public RoyalMail(string data, UnitOfMeasure unit) : base(data, unit, null) { }

        internal const string Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        internal override Symbol Bars()
        {
            string d = (Data ?? "").ToUpper();
            if (d.Length == 0 || d.Any(c => Chars.IndexOf(c) < 0)) return null;
            int rows = d.Sum(c => Chars.IndexOf(c) / 6 + 1), columns = d.Sum(c => Chars.IndexOf(c) % 6 + 1);
            d += Chars[(rows % 6 + 5) % 6 * 6 + (columns % 6 + 5) % 6];
            return Symbol.FourState("A" + Kix.Encode(d) + "F");
        }
    }

    // KIX (Dutch post): RM4SCC characters without check character, start or stop.
    public class Kix : Barcode1DBase
    {
        public Kix(string data, UnitOfMeasure unit) : base(data, unit, null) { }

        internal override Symbol Bars()
        {
            string d = (Data ?? "").ToUpper();
            return d.Length == 0 || d.Any(c => RoyalMail.Chars.IndexOf(c) < 0) ? null : Symbol.FourState(Encode(d));
        }

        // Each character's row picks the two of its 4 bars with ascenders, its column those with descenders.
        internal static string Encode(string d)
        {
            string[] pairs = { "0011", "0101", "0110", "1001", "1010", "1100" };
            string bars = "";
            foreach (char c in d)
            {
                int i = RoyalMail.Chars.IndexOf(c);
                for (int b = 0; b < 4; b++) bars += "TDAF"[(pairs[i / 6][b] - '0') * 2 + pairs[i % 6][b] - '0'];
            }
            return bars;
        }
    }

    // SCC-14, SSCC-18, UCC/EAN-128, USPS PIC: GS1-128 (Code 128 with FNC1, ñ to ZXing's writer).
    public class Scc14 : Barcode1DBase
    {
        public Scc14(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_128) { }

        // Application identifier 01 (optional in the data) and 13 digits with the GS1 check digit.
        internal override string Content()
        {
            string d = Data != null && (Data.Length == 15 || Data.Length == 16) && Data.StartsWith("01") ? Data.Substring(2) : Data;
            d = Checked(d, 14);
            return d == null ? null : "\u00f101" + d;
        }

        internal override string Readable(string content) { return "(01) " + content.Substring(3); }
    }

    // Singapore Post's 4-state code is RM4SCC.
    public class SingaporePost : RoyalMail { public SingaporePost(string data, UnitOfMeasure unit) : base(data, unit) { } }

    public class Sscc18 : Barcode1DBase
    {
        public Sscc18(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_128) { }

        // Application identifier 00 (optional in the data) and 17 digits with the GS1 check digit.
        internal override string Content()
        {
            string d = Data != null && (Data.Length == 19 || Data.Length == 20) && Data.StartsWith("00") ? Data.Substring(2) : Data;
            d = Checked(d, 18);
            return d == null ? null : "\u00f100" + d;
        }

        internal override string Readable(string content) { return "(00) " + content.Substring(3); }
    }

    // Swiss Post parcel number: 18 digits in Code 128.
    public class SwissPostParcel : Barcode1DBase
    {
        public SwissPostParcel(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_128) { }

        internal override string Content() { return Digits(Data, 18) ? Data : null; }
    }

    // Telepen (ASCII): even-parity bytes as a bit stream, start '_', check character (mod 127), stop 'z'.
    public class Telepen : Barcode1DBase
    {
        public Telepen(string data, UnitOfMeasure unit) : base(data, unit, null) { }

        public TelepenEncoding Encoding { get; set; }

        internal override Symbol Bars()
        {
            if (string.IsNullOrEmpty(Data) || Data.Any(c => c > 127)) return null;
            int check = (127 - Data.Sum(c => (int)c) % 127) % 127;
            var bits = new List<int>();
            foreach (char c in "_" + Data + (char)check + "z")
            {
                int parity = 0;
                for (int b = 0; b < 7; b++) { bits.Add(c >> b & 1); parity ^= c >> b & 1; }
                bits.Add(parity);
            }
            // 1: narrow bar, narrow space; 00: wide bar, narrow; 010: wide bar, wide space;
            // 01..10: narrow bar and wide space at both ends, the 1s between as 1s.
            var widths = new List<double>();
            for (int i = 0; i < bits.Count;)
            {
                if (bits[i] == 1) { widths.AddRange(new[] { 1.0, 1 }); i++; continue; }
                int ones = 0;
                while (bits[i + 1 + ones] == 1) ones++;
                if (ones == 0) widths.AddRange(new[] { 3.0, 1 });
                else if (ones == 1) widths.AddRange(new[] { 3.0, 3 });
                else
                {
                    widths.AddRange(new[] { 1.0, 3 });
                    for (int k = 0; k < ones - 2; k++) widths.AddRange(new[] { 1.0, 1 });
                    widths.AddRange(new[] { 1.0, 3 });
                }
                i += ones + 2;
            }
            return Linear(widths.Take(widths.Count - 1), Data);
        }
    }

    public class UccEan128 : Barcode1DBase
    {
        public UccEan128(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_128) { }

        // The caller writes FNC1 as a Code 128 font does: Ì at the start, Ê between fields.
        internal override string Content()
        {
            string d = (Data ?? "").Replace('\u00cc', '\u00f1').Replace('\u00ca', '\u00f1');
            if (!d.StartsWith("\u00f1")) d = "\u00f1" + d;
            return d.Length < 3 || d.Any(c => c > 127 && c != '\u00f1') ? null : d;
        }

        internal override string Readable(string content) { return content.Replace("\u00f1", ""); }
    }

    public class Upc_E : Barcode1DBase { public Upc_E(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.UPC_E) { } }

    public class UpcA : Barcode1DBase
    {
        public UpcA(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.UPC_A) { }

        internal override string Content() { return Checked(Data, 12); }
    }

    // Facing Identification Mark: nine places, bars 1/32 inch wide and 5/8 inch high, 1/16 inch apart.
    public class UspsFim : Barcode1DBase
    {
        public UspsFim(UnitOfMeasure unit) : base(null, unit, null) { }

        public FIM Pattern { get; set; }

        internal override Symbol Bars()
        {
            var s = new Symbol(Symbol.Mm(25.4 / 32), Symbol.Mm(15.875));
            string bars = "101101101"; // FIM B, the one pattern declared
            for (int i = 0; i < bars.Length; i++) if (bars[i] == '1') s.Add(2 * i, 0, 1, 1);
            return s;
        }
    }

    // Business reply mail's horizontal bars: Count bars one inch long, in the bar height.
    public class UspsHorizontalBars : Barcode1DBase
    {
        public UspsHorizontalBars(UnitOfMeasure unit) : base(null, unit, null) { }

        public int Count { get; set; }

        internal override Symbol Bars()
        {
            if (Count < 1) return null;
            var s = new Symbol(Symbol.Mm(25.4), BarHeight / (2 * Count - 1));
            for (int i = 0; i < Count; i++) s.Add(0, 2 * i, 1, 1);
            return s;
        }
    }

    // Intelligent Mail (USPS-B-3200): 20-digit tracking code (second digit 0-4) and a 0, 5, 9 or 11-digit routing code.
    public class IntelligentMail : Barcode1DBase
    {
        public IntelligentMail(string data, UnitOfMeasure unit) : base(data, unit, null) { }

        // Bar of each character bit: characters A..J, bits 0..12; the first 65 are descenders, the rest ascenders.
        static readonly int[] BarOfBit =
        {
            67, 6, 78, 16, 86, 95, 34, 40, 45, 113, 117, 121, 62, 87, 18, 104, 41, 76, 57, 119, 115, 72, 97, 2, 127, 26,
            105, 35, 122, 52, 114, 7, 24, 82, 68, 63, 94, 44, 77, 112, 70, 100, 39, 30, 107, 15, 125, 85, 10, 65, 54, 88,
            20, 106, 46, 66, 8, 116, 29, 61, 99, 80, 90, 37, 123, 51, 25, 84, 129, 56, 4, 109, 96, 28, 36, 47, 11, 71,
            33, 102, 21, 9, 17, 49, 124, 79, 64, 91, 42, 69, 53, 60, 14, 1, 27, 103, 126, 75, 89, 50, 120, 19, 32, 110,
            92, 111, 130, 59, 31, 12, 81, 43, 55, 5, 74, 22, 101, 128, 58, 118, 48, 108, 38, 98, 93, 23, 83, 13, 73, 3
        };

        internal override Symbol Bars()
        {
            string d = (Data ?? "").Replace("-", "").Replace(" ", "");
            if (!Digits(d, 20, 25, 29, 31) || d[1] > '4') return null;
            string routing = d.Substring(20);
            BigInteger v = routing.Length == 0 ? 0 : BigInteger.Parse(routing) + (routing.Length == 5 ? 1 : routing.Length == 9 ? 100001 : 1000100001);
            v = (v * 10 + (d[0] - '0')) * 5 + (d[1] - '0');
            for (int i = 2; i < 20; i++) v = v * 10 + (d[i] - '0');
            int fcs = Crc11(v);
            int[] codewords = new int[10];
            codewords[9] = (int)(v % 636) * 2;
            v /= 636;
            for (int i = 8; i > 0; i--) { codewords[i] = (int)(v % 1365); v /= 1365; }
            codewords[0] = (int)v + ((fcs & 1024) != 0 ? 659 : 0);
            int[] five = Table(5, 1287), two = Table(2, 78);
            var bar = new bool[130];
            for (int i = 0; i < 10; i++)
            {
                int c = codewords[i] < 1287 ? five[codewords[i]] : two[codewords[i] - 1287];
                if ((fcs >> i & 1) != 0) c = 0x1FFF - c;
                for (int j = 0; j < 13; j++) bar[BarOfBit[13 * i + j] - 1] = (c >> j & 1) != 0;
            }
            return Symbol.FourState(string.Concat(Enumerable.Range(0, 65).Select(i => "TDAF"[(bar[i + 65] ? 2 : 0) + (bar[i] ? 1 : 0)])));
        }

        // 13-bit characters with n bits set: each with its bit reversal in pairs from the start, palindromes from the end.
        static int[] Table(int n, int length)
        {
            var table = new int[length];
            int lower = 0, upper = length - 1;
            for (int c = 0; c < 8192; c++)
            {
                int bits = 0, reverse = 0;
                for (int b = 0; b < 13; b++) { bits += c >> b & 1; reverse |= (c >> b & 1) << (12 - b); }
                if (bits != n || reverse < c) continue;
                if (reverse == c) table[upper--] = c;
                else { table[lower++] = c; table[lower++] = reverse; }
            }
            return table;
        }

        // CRC-11 (generator 0xF35) over the 102-bit value, most significant bit first.
        static int Crc11(BigInteger v)
        {
            int fcs = 0x7FF;
            for (int bit = 101; bit >= 0; bit--)
            {
                int b = (int)(v >> bit & 1);
                fcs = ((fcs >> 10 & 1) ^ b) != 0 ? (fcs << 1 ^ 0xF35) & 0x7FF : fcs << 1 & 0x7FF;
            }
            return fcs;
        }
    }

    public class UspsPicUccEan128 : Barcode1DBase
    {
        public UspsPicUccEan128(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.CODE_128) { }

        // Application identifier 91 and 19 digits with the GS1 check digit (22 digits).
        internal override string Content()
        {
            string d = Data != null && Data.StartsWith("91") ? Checked(Data, 22) : null;
            return d == null ? null : "\u00f1" + d;
        }

        internal override string Readable(string content) { return "(91) " + content.Substring(3); }
    }

    // USPS sack (8 digits) and tray (10 digits) labels: ITF.
    public class UspsSackLabel : Barcode1DBase
    {
        public UspsSackLabel(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.ITF) { }

        internal override string Content() { return Digits(Data, 8) ? Data : null; }
    }

    public class UspsTrayLabel : Barcode1DBase
    {
        public UspsTrayLabel(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.ITF) { }

        internal override string Content() { return Digits(Data, 10) ? Data : null; }
    }
}

namespace PDFTech.Barcodes.Barcode2D
{
    public class AztecCode : Barcode2DBase
    {
        public AztecCode(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.AZTEC) { }

        public double ModuleSize { get { return Module; } set { Module = value; } }
    }

    // Code 16K, mode 1 (code set B): printable ASCII, 5 characters a row between row start and stop patterns,
    // 2 to 16 rows, two check characters; separator bars between the rows.
    public class Code16k : Barcode2DBase
    {
        public Code16k(string data, UnitOfMeasure unit) : base(data, unit, null) { }

        public Code16kMode Mode { get; set; }

        // Code 128's character widths, values 0 to 106, six digits each.
        const string Patterns =
            "212222222122222221121223121322131222122213122312132212221213221312231212112232122132122231113222" +
            "123122123221223211221132221231213212223112312131311222321122321221312212322112322211212123212321" +
            "232121111323131123131321112313132113132311211313231113231311112133112331132131113123113321133121" +
            "313121211331231131213113213311213131311123311321331121312113312311332111314111221411431111111224" +
            "111422121124121421141122141221112214112412122114122411142112142211241211221114413111241112134111" +
            "111242121142121241114212124112124211411212421112421211212141214121412121111143111341131141114113" +
            "114311411113411311113141114131311141411131211412211214211232";
        static readonly string[] StartStop = { "3211", "2221", "2122", "1411", "1132", "1231", "1114", "3112" };

        internal override Symbol Bars()
        {
            if (string.IsNullOrEmpty(Data) || Data.Any(c => c < 32 || c > 126) || Data.Length > 77) return null;
            var values = new List<int> { 0 };
            values.AddRange(Data.Select(c => c - 32));
            int rows = Math.Max(2, (values.Count + 2 + 4) / 5);
            values[0] = 7 * (rows - 2) + 1;
            while (values.Count < rows * 5 - 2) values.Add(103);
            int first = 0, second = 0;
            for (int i = 0; i < values.Count; i++) { first += (i + 2) * values[i]; second += (i + 1) * values[i]; }
            first %= 107;
            values.Add(first);
            values.Add((second + first * values.Count) % 107);
            double module = Module > 0 ? Module : X;
            var s = new Symbol(module, module);
            // Rows 8 modules high under a 1-module separator; start patterns by row, stop patterns shifted by 4 from row 8.
            for (int r = 0; r < rows; r++)
            {
                string widths = StartStop[r % 8] + "1" + string.Concat(Enumerable.Range(0, 5).Select(i => Patterns.Substring(values[r * 5 + i] * 6, 6)))
                    + StartStop[r < 8 ? r : (r + 4) % 8];
                s.Widths(widths.Select(c => (double)(c - '0')), 0, 1 + 9 * r, 8);
                s.Add(0, 9 * r, 70, 1);
            }
            s.Add(0, 9 * rows, 70, 1);
            return s;
        }
    }

    public class CompactPdf417 : Barcode2DBase, IRatio
    {
        public CompactPdf417(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.PDF_417) { }

        public double Ratio { get; set; }

        internal override bool Compact { get { return true; } }
    }

    public class DataMatrix : Barcode2DBase
    {
        public DataMatrix(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.DATA_MATRIX) { }

        public double ModuleSize { get { return Module; } set { Module = value; } }
    }

    // Stand-in: no served package encodes Macro PDF417, and its encoder would outgrow its one caller; never valid.
    public class MacroPdf417 : Barcode2DBase
    {
        public MacroPdf417(string data, UnitOfMeasure unit) : base(data, unit, null) { }

        public double Ratio { get; set; }

        internal override Symbol Bars() { return null; }
    }

    // Stand-in: no served package encodes MicroPDF417, and its encoder would outgrow its one caller; never valid.
    public class MicroPdf417 : Barcode2DBase
    {
        public MicroPdf417(string data, UnitOfMeasure unit) : base(data, unit, null) { }

        public double Ratio { get; set; }

        public double BarWidth { get; set; }

        internal override Symbol Bars() { return null; }
    }

    // Rows Ratio modules high; modules X wide.
    public class PDF417 : Barcode2DBase, IRatio
    {
        public PDF417(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.PDF_417) { }

        public double Ratio { get; set; }

        /// <summary>Truncated (compact) PDF417: ZXing's PDF417 "compact" option.</summary>
        public bool Truncated { get; set; }

        internal override bool Compact { get { return Truncated; } }
    }

    public class QRCode : Barcode2DBase
    {
        public QRCode(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.QR_CODE) { }

        public double ModuleSize { get { return Module; } set { Module = value; } }
    }

    // Semacode: a Data Matrix holding a URL.
    public class Semacode : Barcode2DBase
    {
        public Semacode(string data, UnitOfMeasure unit) : base(data, unit, BarcodeFormat.DATA_MATRIX) { }

        public double ModuleSize { get { return Module; } set { Module = value; } }

        internal override string Content() { return Uri.IsWellFormedUriString(Data, UriKind.Absolute) ? Data : null; }
    }
}

namespace PDFTech
{
    public partial class Canvas
    {
        // The barcode with its top-left corner at (x, y) and its human-readable text centred under the bars,
        // in the active font; nothing for data its IsCodeValid() rejects.
        public void Add1DBarcode(Barcode1DBase barcode, int x, int y) { AddBarcode(barcode, x, y); }

        public void Add2DBarcode(Barcode2DBase barcode, int x, int y) { AddBarcode(barcode, x, y); }

        void AddBarcode(BarcodeBase barcode, int x, int y)
        {
            Symbol s = barcode.Encode();
            if (s == null) return;
            double left = PageX(x), top = PageY(y), mw = s.ModuleWidth, mh = s.ModuleHeight;
            var rects = s.Bars.Select(b => new XRect(left + b[0] * mw, top + b[1] * mh, b[2] * mw, b[3] * mh)).ToList();
            drawing.Add(g => { foreach (XRect r in rects) g.DrawRectangle(XBrushes.Black, r); });
            if (s.Text == null) return;
            double right = rects.Max(r => r.Right), bottom = rects.Max(r => r.Bottom);
            XFont font = Font();
            DrawText(s.Text, font, (left + right) / 2, bottom + 1, -TextWidth(s.Text, font) / 2, Ascent(font), 0);
        }
    }
}

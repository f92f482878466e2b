// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// Maps the font family names the callers use to the Debian font files (fonts-liberation, fonts-dejavu-core,
// fonts-droid-fallback, fonts-nanum) through PDFsharp's IFontResolver.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharp.Fonts;

namespace PDFTech
{
    internal sealed class FontResolver : IFontResolver
    {
        // Family names used for SetCjkFont (not real family names, so no caller's name can hit them).
        internal const string CjkFamily = "pdftech-cjk", KoreanFamily = "pdftech-korean";

        static readonly string[] Dirs =
        {
            "/usr/share/fonts/truetype/liberation", "/usr/share/fonts/truetype/dejavu",
            "/usr/share/fonts/truetype/droid", "/usr/share/fonts/truetype/nanum"
        };

        // family (lower case) -> face file names: regular, bold, italic, bold italic (null = simulate from the regular/bold face).
        static readonly Dictionary<string, string[]> Families = new Dictionary<string, string[]>();
        static readonly string[] Sans = { "LiberationSans-Regular", "LiberationSans-Bold", "LiberationSans-Italic", "LiberationSans-BoldItalic" };
        static readonly Dictionary<string, byte[]> Cache = new Dictionary<string, byte[]>();
        static readonly object Lock = new object();

        static FontResolver()
        {
            string[] serif = { "LiberationSerif-Regular", "LiberationSerif-Bold", "LiberationSerif-Italic", "LiberationSerif-BoldItalic" };
            string[] mono = { "LiberationMono-Regular", "LiberationMono-Bold", "LiberationMono-Italic", "LiberationMono-BoldItalic" };
            string[] dejaVu = { "DejaVuSans", "DejaVuSans-Bold", "DejaVuSans-Oblique", "DejaVuSans-BoldOblique" };
            string[] dejaVuSerif = { "DejaVuSerif", "DejaVuSerif-Bold", "DejaVuSerif-Italic", "DejaVuSerif-BoldItalic" };
            string[] dejaVuMono = { "DejaVuSansMono", "DejaVuSansMono-Bold", "DejaVuSansMono-Oblique", "DejaVuSansMono-BoldOblique" };
            Add(Sans, "arial", "helvetica", "liberation sans", "microsoft sans serif", "sans-serif", "sans serif");
            Add(serif, "times new roman", "times", "liberation serif", "serif");
            Add(mono, "courier new", "courier", "liberation mono", "monospace", "lucida console");
            Add(dejaVu, "verdana", "tahoma", "dejavu sans", "segoe ui");
            Add(dejaVuSerif, "dejavu serif", "georgia");
            Add(dejaVuMono, "dejavu sans mono", "consolas");
            // Also under the names the font dialog lists (TextToPDF's fonts for Chinese, Japanese and Korean text).
            Add(new[] { "DroidSansFallbackFull", null, null, null }, CjkFamily, "droid sans fallback");
            Add(new[] { "NanumGothic", "NanumGothicBold", null, null }, KoreanFamily, "nanumgothic");
        }

        static void Add(string[] faces, params string[] names)
        {
            foreach (string name in names) Families[name] = faces;
        }

        // Sets this resolver once, before PDFsharp's first font operation.
        internal static void Register()
        {
            lock (Lock)
            {
                if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new FontResolver();
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            string[] faces;
            if (!Families.TryGetValue((familyName ?? "").Trim().ToLowerInvariant(), out faces)) faces = Sans;
            int index = (isBold ? 1 : 0) + (isItalic ? 2 : 0);
            if (faces[index] != null) return new FontResolverInfo(faces[index]);
            if (isBold && faces[1] != null) return new FontResolverInfo(faces[1], false, isItalic);
            return new FontResolverInfo(faces[0], isBold, isItalic);
        }

        public byte[] GetFont(string faceName)
        {
            lock (Lock)
            {
                byte[] data;
                if (Cache.TryGetValue(faceName, out data)) return data;
                foreach (string dir in Dirs)
                {
                    string path = Path.Combine(dir, faceName + ".ttf");
                    if (File.Exists(path)) return Cache[faceName] = File.ReadAllBytes(path);
                }
                throw new FileNotFoundException("Font file not found: " + faceName + ".ttf (install fonts-liberation, fonts-dejavu-core, fonts-droid-fallback, fonts-nanum)");
            }
        }
    }
}

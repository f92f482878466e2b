// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// CCITT fax encoding of bilevel images (ITU-T T.4, T.6) for PDF's CCITTFaxDecode filter, which PDFsharp does not write.
using System;
using System.IO;

namespace PDFTech
{
    internal static class Fax
    {
        // Run codes as (code, bit count) pairs: terminating codes for runs 0..63, then make-up codes for 64..1728 by 64.
        static readonly int[] White =
        {
            0x35, 8, 0x7, 6, 0x7, 4, 0x8, 4, 0xB, 4, 0xC, 4, 0xE, 4, 0xF, 4, 0x13, 5, 0x14, 5, 0x7, 5, 0x8, 5, 0x8, 6,
            0x3, 6, 0x34, 6, 0x35, 6, 0x2A, 6, 0x2B, 6, 0x27, 7, 0xC, 7, 0x8, 7, 0x17, 7, 0x3, 7, 0x4, 7, 0x28, 7,
            0x2B, 7, 0x13, 7, 0x24, 7, 0x18, 7, 0x2, 8, 0x3, 8, 0x1A, 8, 0x1B, 8, 0x12, 8, 0x13, 8, 0x14, 8, 0x15, 8,
            0x16, 8, 0x17, 8, 0x28, 8, 0x29, 8, 0x2A, 8, 0x2B, 8, 0x2C, 8, 0x2D, 8, 0x4, 8, 0x5, 8, 0xA, 8, 0xB, 8,
            0x52, 8, 0x53, 8, 0x54, 8, 0x55, 8, 0x24, 8, 0x25, 8, 0x58, 8, 0x59, 8, 0x5A, 8, 0x5B, 8, 0x4A, 8, 0x4B, 8,
            0x32, 8, 0x33, 8, 0x34, 8,
            0x1B, 5, 0x12, 5, 0x17, 6, 0x37, 7, 0x36, 8, 0x37, 8, 0x64, 8, 0x65, 8, 0x68, 8, 0x67, 8, 0xCC, 9, 0xCD, 9,
            0xD2, 9, 0xD3, 9, 0xD4, 9, 0xD5, 9, 0xD6, 9, 0xD7, 9, 0xD8, 9, 0xD9, 9, 0xDA, 9, 0xDB, 9, 0x98, 9, 0x99, 9,
            0x9A, 9, 0x18, 6, 0x9B, 9
        };

        static readonly int[] Black =
        {
            0x37, 10, 0x2, 3, 0x3, 2, 0x2, 2, 0x3, 3, 0x3, 4, 0x2, 4, 0x3, 5, 0x5, 6, 0x4, 6, 0x4, 7, 0x5, 7, 0x7, 7,
            0x4, 8, 0x7, 8, 0x18, 9, 0x17, 10, 0x18, 10, 0x8, 10, 0x67, 11, 0x68, 11, 0x6C, 11, 0x37, 11, 0x28, 11,
            0x17, 11, 0x18, 11, 0xCA, 12, 0xCB, 12, 0xCC, 12, 0xCD, 12, 0x68, 12, 0x69, 12, 0x6A, 12, 0x6B, 12,
            0xD2, 12, 0xD3, 12, 0xD4, 12, 0xD5, 12, 0xD6, 12, 0xD7, 12, 0x6C, 12, 0x6D, 12, 0xDA, 12, 0xDB, 12,
            0x54, 12, 0x55, 12, 0x56, 12, 0x57, 12, 0x64, 12, 0x65, 12, 0x52, 12, 0x53, 12, 0x24, 12, 0x37, 12,
            0x38, 12, 0x27, 12, 0x28, 12, 0x58, 12, 0x59, 12, 0x2B, 12, 0x2C, 12, 0x5A, 12, 0x66, 12, 0x67, 12,
            0xF, 10, 0xC8, 12, 0xC9, 12, 0x5B, 12, 0x33, 12, 0x34, 12, 0x35, 12, 0x6C, 13, 0x6D, 13, 0x4A, 13, 0x4B, 13,
            0x4C, 13, 0x4D, 13, 0x72, 13, 0x73, 13, 0x74, 13, 0x75, 13, 0x76, 13, 0x77, 13, 0x52, 13, 0x53, 13,
            0x54, 13, 0x55, 13, 0x5A, 13, 0x5B, 13, 0x64, 13, 0x65, 13
        };

        // Make-up codes for 1792..2560 by 64, the same for both colours.
        static readonly int[] Extended = { 0x8, 11, 0xC, 11, 0xD, 11, 0x12, 12, 0x13, 12, 0x14, 12, 0x15, 12, 0x16, 12, 0x17, 12, 0x1C, 12, 0x1D, 12, 0x1E, 12, 0x1F, 12 };

        // Vertical mode codes for a1 - b1 = -3..3.
        static readonly int[] Vertical = { 0x2, 7, 0x2, 6, 0x2, 3, 0x1, 1, 0x3, 3, 0x3, 6, 0x3, 7 };

        // Encodes rows of pixels (true = black): k = 0 Group 3 one-dimensional, k > 0 Group 3 two-dimensional
        // (every k-th row one-dimensional), both with end-of-line codes; k < 0 Group 4.
        internal static byte[] Encode(bool[][] rows, int width, int k)
        {
            var o = new Bits();
            bool[] reference = new bool[width];
            for (int i = 0; i < rows.Length; i++)
            {
                bool oneD = k == 0 || k > 0 && i % k == 0;
                if (k >= 0) o.Put(1, 12);
                if (k > 0) o.Put(oneD ? 1 : 0, 1);
                if (oneD) Code1D(o, rows[i], width);
                else Code2D(o, rows[i], reference, width);
                reference = rows[i];
            }
            for (int i = 0; i < (k < 0 ? 2 : 6); i++)
            {
                o.Put(1, 12);
                if (k > 0) o.Put(1, 1);
            }
            return o.ToArray();
        }

        static void Code1D(Bits o, bool[] row, int width)
        {
            bool black = false;
            for (int p = 0; p < width; black = !black)
            {
                int q = p;
                while (q < width && row[q] == black) q++;
                Run(o, q - p, black);
                p = q;
            }
        }

        // a0 is the reference position on the coding line, a1, a2 the next changes there, b1, b2 the changes on the
        // reference line after a0, b1 being the first to the colour opposite to a0's.
        static void Code2D(Bits o, bool[] row, bool[] reference, int width)
        {
            int a0 = -1;
            bool black = false;
            while (a0 < width)
            {
                int a1 = Next(row, a0, width), b1 = Next(reference, a0, width);
                if (b1 < width && reference[b1] == black) b1 = Next(reference, b1, width);
                int b2 = Next(reference, b1, width);
                if (b2 < a1)
                {
                    o.Put(1, 4); // pass
                    a0 = b2;
                }
                else if (Math.Abs(a1 - b1) <= 3)
                {
                    int v = (a1 - b1 + 3) * 2;
                    o.Put(Vertical[v], Vertical[v + 1]);
                    a0 = a1;
                    black = !black;
                }
                else
                {
                    int a2 = Next(row, a1, width);
                    o.Put(1, 3); // horizontal
                    Run(o, a1 - Math.Max(a0, 0), black);
                    Run(o, a2 - a1, !black);
                    a0 = a2;
                }
            }
        }

        // First position after p where the colour changes (white before the row), width if none.
        static int Next(bool[] row, int p, int width)
        {
            for (int i = p + 1; i < width; i++)
                if (row[i] != (i > 0 && row[i - 1])) return i;
            return width;
        }

        static void Run(Bits o, int run, bool black)
        {
            int[] codes = black ? Black : White;
            for (; run >= 64; run -= run >= 2624 ? 2560 : run / 64 * 64)
            {
                int m = Math.Min(run / 64, 40) - 1;
                if (m < 27) o.Put(codes[128 + 2 * m], codes[129 + 2 * m]);
                else o.Put(Extended[2 * (m - 27)], Extended[2 * (m - 27) + 1]);
            }
            o.Put(codes[2 * run], codes[2 * run + 1]);
        }

        class Bits
        {
            readonly MemoryStream bytes = new MemoryStream();
            int buffer, count;

            internal void Put(int code, int length)
            {
                for (int i = length - 1; i >= 0; i--)
                {
                    buffer = buffer << 1 | (code >> i & 1);
                    if (++count == 8) { bytes.WriteByte((byte)buffer); buffer = count = 0; }
                }
            }

            internal byte[] ToArray()
            {
                if (count > 0) Put(0, 8 - count);
                return bytes.ToArray();
            }
        }
    }
}

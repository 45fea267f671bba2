/*
 * Measures how wide characters and strings are in a given font, for pixel-level text layout such
 * as trimming text to fit a width. A single shared instance, obtained through
 * FontWidthManagerCreate, keeps a per-font, per-character cache of ABC widths, and every public
 * method fills that cache on a miss. When Gdi32 can be loaded, widths come from
 * GetCharABCWidthsFloat on the Graphics' device context. Otherwise they come from GDI+
 * MeasureString, stored entirely in B. Each GDI path selects a freshly created HFONT into the HDC,
 * then restores the previous font, deletes the new handle and releases the HDC before returning.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Class FontWidthManager
    /// </summary>
    internal class FontWidthManager
    {
        // static reference to reuse instead of calling factory
        private static FontWidthManager m_font_manager;
        /// <summary>
        /// Outer key is the Font, inner key the character; entries are only ever added, so the
        /// cache grows with every distinct font and character measured.
        /// </summary>
        private Dictionary<Font,Dictionary<Char,ABCCharWidth>> m_font_width_list;

        #region Windows API
        /// <summary>
        /// Returns the object previously selected into the device context, which callers keep so
        /// they can select it back afterwards.
        /// </summary>
        [DllImport("Gdi32", ExactSpelling = true)]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

        [DllImport("Gdi32", ExactSpelling = true,
            SetLastError = true)]
        public static extern bool DeleteObject(IntPtr hObject);
        
        /// <summary>
        /// Fills one entry per character from firstChar to lastChar; every caller here passes the
        /// same code for both, so a one-element array suffices.
        /// </summary>
        [DllImport("Gdi32", CharSet=CharSet.Auto, SetLastError=true)]
        internal static extern bool GetCharABCWidthsFloat(IntPtr hdc,
            int firstChar, int lastChar, [In, Out] AbcWidthsF[] abc);
        #endregion

        /// <summary>
        /// Class ABCCharWidth
        /// </summary>
        public class ABCCharWidth
        { /// <summary>
          /// A
          /// </summary>
            public float A;
            /// <summary>
            /// B
            /// </summary>
            public float B;
            /// <summary>
            /// C
            /// </summary>
            public float C;
        }

        /// <summary>
        /// Struct AbcWidthsF
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct AbcWidthsF
        {
            /// <summary>
            /// Sequential layout keeps the three floats in A, B, C order, matching the native
            /// structure the GDI call writes into.
            /// </summary>
            public float A;
            public float B;
            public float C;
        }

        /// <summary>
        /// Whether Gdi32 can be called here; where it is missing (not Windows) the widths are
        /// measured with GDI+ instead (MeasureString, typographic, trailing spaces counted).
        /// </summary>
        private static bool? s_gdi_available;

        private static bool GdiAvailable
        {
            get
            {
                // The probe runs only while the cached result is null, so after the first check
                // the answer is reused.
                if (s_gdi_available == null)
                {
                    try
                    {
                        // DeleteObject on a zero handle is called only to see whether the DLL and
                        // its entry point resolve; its return value is ignored. Any exception
                        // other than the two caught ones propagates and leaves the result unset.
                        DeleteObject(IntPtr.Zero);
                        s_gdi_available = true;
                    }
                    catch (DllNotFoundException)
                    {
                        s_gdi_available = false;
                    }
                    catch (EntryPointNotFoundException)
                    {
                        s_gdi_available = false;
                    }
                }
                return s_gdi_available.Value;
            }
        }

        private static readonly StringFormat s_measure_format = CreateMeasureFormat();

        private static StringFormat CreateMeasureFormat()
        {
            // The typographic format drops the extra padding GDI+ adds around measured text, and
            // MeasureTrailingSpaces keeps a lone space from measuring as empty.
            StringFormat format = new StringFormat(StringFormat.GenericTypographic);
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
            return format;
        }

        /// <summary>
        /// The advance of a character measured with GDI+, cached like the GDI widths (all in B).
        /// </summary>
        private ABCCharWidth GetManagedWidth(Graphics graph, Font font, Dictionary<Char, ABCCharWidth> char_list, Char chr)
        {
            ABCCharWidth abc;
            if (!char_list.TryGetValue(chr, out abc))
            {
                // A and C stay 0, so the A+B+C sums used by the callers equal B on this path.
                abc = new ABCCharWidth();
                abc.B = graph.MeasureString(chr.ToString(), font, PointF.Empty, s_measure_format).Width;
                char_list.Add(chr, abc);
            }
            return abc;
        }

        /// <summary>
        /// Constructor FontWidteManager
        /// </summary>
        protected FontWidthManager()
        {
            m_font_width_list = new Dictionary<Font, Dictionary<Char,ABCCharWidth>>();
        }
        /// <summary>
        /// Factory FontWidthManagerCreate
        /// </summary>
        /// <returns>FontWidthManager.</returns>
        public static FontWidthManager FontWidthManagerCreate()
        {
            // Created on the first call and returned unchanged on every later call, so all callers
            // share one cache.
            if (m_font_manager == null)
            {
                m_font_manager = new FontWidthManager();
            }
            return m_font_manager;
        }

        /// <summary>
        /// Gets the width of the character.
        /// </summary>
        /// <param name="graph">The graph.</param>
        /// <param name="font">The font.</param>
        /// <param name="chr">The character.</param>
        /// <returns>ABCCharWidth.</returns>
        public ABCCharWidth GetCharacterWidth(Graphics graph, Font font, Char chr)
        {
            Dictionary<Char, ABCCharWidth> char_list;
            // The font's inner dictionary is created before the GDI check, so both measuring paths
            // read and fill the same cache.
            if (!m_font_width_list.TryGetValue(font, out char_list))
            {
                char_list = new Dictionary<Char, ABCCharWidth>();
                m_font_width_list.Add(font, char_list);
            }

            if (!GdiAvailable)
            {
                return GetManagedWidth(graph, font, char_list, chr);
            }

            IntPtr hdc;
            IntPtr oldHfont;
            IntPtr newHfont;
            ABCCharWidth abc;
            // On a cache hit no device context is taken at all.
            if (!char_list.TryGetValue(chr, out abc))
            {
                // Get pointer to device context
                hdc = graph.GetHdc();
                // ToHfont creates a new GDI font handle on every call, which is why it is deleted
                // once the old font has been selected back.
                newHfont = font.ToHfont();
                oldHfont = SelectObject(hdc, newHfont);
                abc = GetAbcWidthFloat(hdc, chr);
                char_list.Add(chr, GetAbcWidthFloat(hdc, chr));
                // Order matters: the new font is deselected before it is deleted, and the HDC is
                // released last so the Graphics can be drawn with again.
                SelectObject(hdc, oldHfont);
                DeleteObject(newHfont);
                graph.ReleaseHdc(hdc);
            }
            return abc;
        }

        /// <summary>
        /// Gets the width of the string.
        /// </summary>
        /// <param name="graph">The graph.</param>
        /// <param name="font">The font.</param>
        /// <param name="text">The text.</param>
        /// <returns>System.Int32.</returns>
        public int GetStringWidth(Graphics graph, Font font, String text)
        {
            Dictionary<Char, ABCCharWidth> char_list;
            if (!m_font_width_list.TryGetValue(font, out char_list))
            {
                char_list = new Dictionary<Char, ABCCharWidth>();
                m_font_width_list.Add(font, char_list);
            }

            ABCCharWidth abc;
            if (!GdiAvailable)
            {
                int managed_width = 0;
                foreach (char chr in text)
                {
                    abc = GetManagedWidth(graph, font, char_list, chr);
                    // Each character's total is truncated to int before it is added. For example,
                    // two characters of 6.6 give 12, not 13.
                    managed_width += (int)(abc.A + abc.B + abc.C);
                }
                return managed_width;
            }
            // Get pointer to device context
            IntPtr hdc = graph.GetHdc();
            IntPtr newHfont = font.ToHfont();
            IntPtr oldHfont = SelectObject(hdc, newHfont);

            int width = 0;

            foreach (char chr in text)
            {
                if (!char_list.TryGetValue(chr, out abc))
                {
                    abc = GetAbcWidthFloat(hdc, chr);
                    char_list.Add(chr, abc);
                }
                // Same per-character truncation as the GDI+ path: 6.6 + 6.6 sums to 12.
                width += (int)(abc.A + abc.B + abc.C);
            }

            SelectObject(hdc, oldHfont);
            DeleteObject(newHfont);
            graph.ReleaseHdc(hdc);
            return width;
        }

        /// <summary>
        /// Gets the trimmed string.
        /// </summary>
        /// <param name="graph">The graph.</param>
        /// <param name="font">The font.</param>
        /// <param name="text">The text.</param>
        /// <param name="width">The width.</param>
        /// <returns>System.String.</returns>
        public string GetTrimmedString(Graphics graph, Font font, String text, float width)
        {
            Dictionary<Char, ABCCharWidth> char_list;
            if (!m_font_width_list.TryGetValue(font, out char_list))
            {
                char_list = new Dictionary<Char, ABCCharWidth>();
                m_font_width_list.Add(font, char_list);
            }

            if (!GdiAvailable)
            {
                float managed_width = 0;
                for (int index = 0; index < text.Length; index++)
                {
                    ABCCharWidth chr_width = GetManagedWidth(graph, font, char_list, text[index]);
                    // The comparison is strict, so a character that ends exactly at the limit is
                    // kept. With width 20 and characters of 7, 7 and 7, the third would reach 21,
                    // so the first two characters are returned.
                    if ((managed_width + chr_width.B) > width)
                        return text.Substring(0, index);
                    managed_width += chr_width.B;
                }
                return text;
            }

            // Get pointer to device context
            IntPtr hdc = graph.GetHdc();
            IntPtr newHfont = font.ToHfont();
            IntPtr oldHfont = SelectObject(hdc, newHfont);

            float string_width = 0;

            ABCCharWidth abc;
            float width_calculated;

            // An empty text skips the loop and comes back unchanged; widths are not truncated
            // here, unlike GetStringWidth.
            for (int index = 0; index < text.Length; index++)
            {
                char chr = text[index];

                if (!char_list.TryGetValue(chr, out abc))
                {
                    abc = GetAbcWidthFloat(hdc, chr);
                    char_list.Add(chr, abc);
                }
                width_calculated = abc.A + abc.B + abc.C;

                if ((string_width + width_calculated) > width)
                {
                    // The early return releases the same resources as the normal end of the
                    // method, in the same order.
                    SelectObject(hdc, oldHfont);
                    DeleteObject(newHfont);
                    graph.ReleaseHdc(hdc);

                    return text.Substring(0, index);
                }
                string_width += width_calculated;
            }

            SelectObject(hdc, oldHfont);
            DeleteObject(newHfont);
            graph.ReleaseHdc(hdc);
            
            // Reached only when the whole text fits within the width.
            return text;
        }

        /// <summary>
        /// Gets the ABC character width.
        /// </summary>
        /// <param name="hdc">The HDC.</param>
        /// <param name="character">The character.</param>
        /// <returns>ABCCharWidth.</returns>
        public static ABCCharWidth GetAbcWidthFloat(IntPtr hdc, char character)
        {
            if (IntPtr.Zero == hdc)
            {
                throw new ArgumentNullException("GetAbcWidthFloat has no handle");
            }

            // The char is passed as its UTF-16 code unit, so each half of a surrogate pair is
            // measured on its own.
            int characterCode = character;
            AbcWidthsF[] abcWidths = new AbcWidthsF[1];
            ABCCharWidth width = new ABCCharWidth();

            // A false return from GDI is turned into an exception, so callers never cache a width
            // that was not filled in.
            if (!GetCharABCWidthsFloat(hdc, characterCode, characterCode, abcWidths))
            {
                throw new SystemException("GetAbcWidthFloat error");
            }

            // The native struct is copied into a reference type, so cached entries are shared
            // objects rather than copies.
            width.A = abcWidths[0].A;
            width.B = abcWidths[0].B;
            width.C = abcWidths[0].C;
            return width;
        }
    }
}

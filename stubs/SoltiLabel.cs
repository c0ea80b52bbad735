// Replacement for the maker's label library "SoltiLabel", which is not available.
// It holds only the members the program calls, doing the real work:
//   CConfBC       label layout read from GSM.ini, section [LABEL]
//   CLabel4       the six texts of a label (the 3rd one is the barcode value)
//   LabelManager  DrawLabel: draws a Code 128 barcode (code set B) with its texts into a Graphics
//
// Units: positions (the point given to DrawLabel, X_STEP, Y_STEP, OFFSETX) are in the units of
// the Graphics, i.e. 1/100 inch on a printed page (and pixels on a bitmap, which is then a
// 100 dpi picture). The barcode size m_Largeur x m_Hauteur is in millimetres, turned into those
// units at 100 units per inch.

using System;
using System.Drawing;
using System.Text;

namespace SoltiLabel
{
    /// <summary>
    /// Label layout. Open reads, from section [LABEL] of the ini file:
    ///     ROTATION=0    0 = as is, anything else = the label is printed turned 90°
    ///     X_STEP=300    horizontal distance between two labels
    ///     Y_STEP=150    vertical distance between two rows of labels
    ///     NX=1          labels per row (at least 1)
    ///     OFFSETX=0     x of the first label of a new row
    /// A missing key or file gives the value shown. m_Code128, m_Hauteur and m_Largeur are not
    /// read: the callers set them.
    /// </summary>
    public static class CConfBC
    {
        public static int m_Rotation = 0;
        /// <summary>Set by the callers (2); this library always encodes with code set B.</summary>
        public static int m_Code128 = 2;
        /// <summary>Height of the bars, in millimetres.</summary>
        public static int m_Hauteur = 20;
        /// <summary>Width of the barcode with its quiet zones, in millimetres.</summary>
        public static int m_Largeur = 100;
        public static int m_X_STEP = 300;
        public static int m_Y_STEP = 150;
        public static int m_NX = 1;
        public static int m_OffsetX = 0;

        public static void Open(string iniPath)
        {
            SoltiLib.SoltiIniFile ini = SoltiLib.SoltiIniFile.Load(iniPath);
            m_Rotation = Read(ini, "ROTATION", 0);
            m_X_STEP = Read(ini, "X_STEP", 300);
            m_Y_STEP = Read(ini, "Y_STEP", 150);
            m_NX = Math.Max(1, Read(ini, "NX", 1));
            m_OffsetX = Read(ini, "OFFSETX", 0);
        }

        private static int Read(SoltiLib.SoltiIniFile ini, string key, int def)
        {
            int v;
            return int.TryParse(ini.Get("LABEL", key), out v) ? v : def;
        }
    }

    /// <summary>
    /// The six texts of a label. The 3rd one is the barcode value, printed under the bars; the
    /// 1st and 2nd are lines above the barcode, the 4th to 6th lines below it. Empty ones are
    /// left out.
    /// </summary>
    public class CLabel4
    {
        internal readonly string[] m_Texts;

        public CLabel4(string text1, string text2, string barcode, string text4, string text5, string text6)
        {
            m_Texts = new[] { text1 ?? "", text2 ?? "", barcode ?? "", text4 ?? "", text5 ?? "", text6 ?? "" };
        }
    }

    /// <summary>Draws labels.</summary>
    public static class LabelManager
    {
        private const float UnitsPerMm = 100f / 25.4f;
        private const int QuietModules = 10;

        /// <summary>
        /// Draws the label with its top-left corner at <paramref name="at"/>: texts 1 and 2, the
        /// Code 128 barcode of text 3 (m_Largeur mm wide including its quiet zones, bars
        /// m_Hauteur mm high), text 3 under the bars, then texts 4 to 6. Returns 0 when done,
        /// 1 when text 3 is empty or holds a character Code 128 set B cannot encode (only ASCII
        /// 32 to 127); the texts are drawn all the same.
        /// When g is the page Graphics prepared by SoltiLib.SoltiImage.PrepareGraphics, the label
        /// is drawn into its preview bitmap too.
        /// </summary>
        public static int DrawLabel(Graphics g, CLabel4 label, PointF at)
        {
            int ret = Draw(g, label, at);

            if (g == SoltiLib.SoltiImage.s_PageGraphics && SoltiLib.SoltiImage.s_Preview != null)
            {
                using (Graphics preview = Graphics.FromImage(SoltiLib.SoltiImage.s_Preview))
                    Draw(preview, label, at);
                if (SoltiLib.SoltiImage.s_PreviewBox != null) SoltiLib.SoltiImage.s_PreviewBox.Invalidate();
            }
            return ret;
        }

        private static int Draw(Graphics g, CLabel4 label, PointF at)
        {
            string[] t = label.m_Texts;
            float width = CConfBC.m_Largeur * UnitsPerMm;
            float height = CConfBC.m_Hauteur * UnitsPerMm;
            int ret = 0;

            using (Font font = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Regular, GraphicsUnit.Point))
            {
                float lineHeight = font.GetHeight(g);
                float y = at.Y;

                for (int i = 0; i < 2; i++)
                {
                    if (t[i] == "") continue;
                    g.DrawString(t[i], font, Brushes.Black, at.X, y);
                    y += lineHeight;
                }

                int[] modules = Code128B.Encode(t[2]);
                if (modules == null)
                {
                    ret = 1;
                }
                else
                {
                    int total = QuietModules * 2;
                    foreach (int m in modules) total += m;
                    float module = width / total;

                    // Bars and spaces alternate, starting with a bar; each edge is placed from the
                    // running module count so rounding never adds up.
                    int pos = QuietModules;
                    for (int i = 0; i < modules.Length; i++)
                    {
                        if (i % 2 == 0)
                            g.FillRectangle(Brushes.Black, at.X + pos * module, y, modules[i] * module, height);
                        pos += modules[i];
                    }
                    y += height;
                }

                if (t[2] != "")
                {
                    SizeF size = g.MeasureString(t[2], font);
                    float x = modules == null ? at.X : at.X + (width - size.Width) / 2;
                    g.DrawString(t[2], font, Brushes.Black, x, y);
                    y += lineHeight;
                }

                for (int i = 3; i < 6; i++)
                {
                    if (t[i] == "") continue;
                    g.DrawString(t[i], font, Brushes.Black, at.X, y);
                    y += lineHeight;
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// Code 128, code set B (ASCII 32 to 127), after the Code 128 specification (ISO/IEC 15417):
    /// Start B, the data symbols, the modulo 103 check symbol, Stop.
    /// </summary>
    internal static class Code128B
    {
        // Widths (in modules) of bar, space, bar, space, bar, space of each symbol value 0 to 105;
        // each adds up to 11 modules. The Stop symbol (106) has a 7th element: a final 2-module
        // bar, 13 modules in all.
        private static readonly string[] Patterns =
        {
            "212222", "222122", "222221", "121223", "121322", "131222", "122213", "122312", "132212", "221213", // 0-9
            "221312", "231212", "112232", "122132", "122231", "113222", "123122", "123221", "223211", "221132", // 10-19
            "221231", "213212", "223112", "312131", "311222", "321122", "321221", "312212", "322112", "322211", // 20-29
            "212123", "212321", "232121", "111323", "131123", "131321", "112313", "132113", "132311", "211313", // 30-39
            "231113", "231311", "112133", "112331", "132131", "113123", "113321", "133121", "313121", "211331", // 40-49
            "231131", "213113", "213311", "213131", "311123", "311321", "331121", "312113", "312311", "332111", // 50-59
            "314111", "221411", "431111", "111224", "111422", "121124", "121421", "141122", "141221", "112214", // 60-69
            "112412", "122114", "122411", "142112", "142211", "241211", "221114", "413111", "241112", "134111", // 70-79
            "111242", "121142", "121241", "114212", "124112", "124211", "411212", "421112", "421211", "212141", // 80-89
            "214121", "412121", "111143", "111341", "131141", "114113", "114311", "411113", "411311", "113141", // 90-99
            "114131", "311141", "411131", "211412", "211214", "211232", "2331112"                               // 100-106
        };

        private const int StartB = 104;
        private const int Stop = 106;

        /// <summary>
        /// The widths in modules of the bars and spaces of the whole symbol (without quiet zones),
        /// starting with a bar; null when the text is empty or holds a character outside ASCII
        /// 32 to 127.
        /// </summary>
        internal static int[] Encode(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;

            StringBuilder widths = new StringBuilder(Patterns[StartB]);
            int checksum = StartB;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c < 32 || c > 127) return null;
                int value = c - 32;
                checksum += value * (i + 1);
                widths.Append(Patterns[value]);
            }
            widths.Append(Patterns[checksum % 103]);
            widths.Append(Patterns[Stop]);

            int[] result = new int[widths.Length];
            for (int i = 0; i < widths.Length; i++) result[i] = widths[i] - '0';
            return result;
        }
    }
}

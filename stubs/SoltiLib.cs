// Replacement for the maker's general toolkit "SoltiLib", which is not available.
// It holds only the members the program calls, doing the real work:
//   CConfig     reads GSM.ini ([SECTION] lines, KEY=VALUE lines, ';' comments)
//   Tools       conversions (int, decimal, dates, SQL date literal) and Launcher (opens a file or URL)
//   Local       Yes/No question box
//   SoltiGrid   restores DataGridView column widths stored in GSM.ini
//   SoltiDate   business-day count
//   SoltiImage  prepares the Graphics a label is printed on
//   CLog        appends a line to Temp\log.txt
//   Persistant  an integer counter kept in a text file
// The two small forms (SoltiMessageForm, SoltiSelectForm) are in SoltiLib.Forms.cs and the
// spreadsheet class (CExcelDoc) in SoltiLib.Excel.cs.

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SoltiLib
{
    /// <summary>
    /// Settings read from an ini file (GSM.ini). Lines are "[SECTION]", "KEY=VALUE", or comments
    /// starting with ';' (or '#'). Section and key names are compared without regard to case;
    /// values are trimmed. A missing file gives an empty configuration.
    /// </summary>
    public static class CConfig
    {
        private static SoltiIniFile s_Ini;

        public static void Open(string iniPath)
        {
            s_Ini = SoltiIniFile.Load(iniPath);
        }

        /// <summary>The value of KEY in [SECTION], or null when there is none.</summary>
        public static string GetValue(string section, string key)
        {
            EnsureOpen();
            return s_Ini.Get(section, key);
        }

        /// <summary>The value of KEY in [SECTION], or def when there is none.</summary>
        public static string GetValue(string section, string key, string def)
        {
            return GetValue(section, key) ?? def;
        }

        /// <summary>The database connection string: [DIVERS] CONNECTION.</summary>
        public static string Connection
        {
            get { return GetValue("DIVERS", "CONNECTION"); }
        }

        /// <summary>[AURELIA] AUTO: true for "1", "true" or "oui" (any case), false otherwise.</summary>
        public static bool AureliaAuto
        {
            get
            {
                string v = (GetValue("AURELIA", "AUTO") ?? "").Trim().ToLowerInvariant();
                return v == "1" || v == "true" || v == "oui";
            }
        }

        // When nothing was opened yet, GSM.ini of the current directory is read.
        private static void EnsureOpen()
        {
            if (s_Ini == null) Open("GSM.ini");
        }
    }

    /// <summary>Conversions and small helpers.</summary>
    public static class Tools
    {
        /// <summary>
        /// Integer value of a string or a number; the fractional part is dropped ("12,5" gives 12).
        /// null, DBNull, text that is not a number, or a value out of the int range give 0.
        /// </summary>
        public static int ConvToInt(this object o)
        {
            decimal d;
            if (!TryGetDecimal(o, out d)) return 0;
            d = decimal.Truncate(d);
            if (d < int.MinValue || d > int.MaxValue) return 0;
            return (int)d;
        }

        /// <summary>
        /// Decimal value rounded to 3 decimals. Strings may use ',' or '.' as decimal separator
        /// ("1,5" and "1.5" both give 1.5). Anything that is not a number gives 0. Trailing zeros
        /// are dropped (12.000 comes back as 12), so a whole quantity prints without decimals.
        /// </summary>
        public static decimal ConvToDecimal3(this object o)
        {
            decimal d;
            if (!TryGetDecimal(o, out d)) return 0m;
            d = Math.Round(d, 3, MidpointRounding.AwayFromZero);
            return decimal.Parse(d.ToString("0.###", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parses a date written by DateTime.ToString() or ToShortDateString() in the current
        /// culture (fr: "08/01/2024 00:00:00", "08/01/2024"). Also accepts "yyyy-MM-dd[ HH:mm:ss]",
        /// with or without surrounding quotes. Unreadable text gives DateTime.MinValue.
        /// </summary>
        public static DateTime ConvToDate(string s)
        {
            if (s == null) return DateTime.MinValue;
            s = s.Trim().Trim('\'').Trim();
            DateTime d;
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            string[] formats = { "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm", "dd/MM/yyyy", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" };
            if (DateTime.TryParseExact(s, formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            return DateTime.MinValue;
        }

        /// <summary>
        /// Date from the text of a DateTime.ToString() in the French culture ("08/01/2024 14:05:00").
        /// Same rules as ConvToDate.
        /// </summary>
        public static DateTime DateSQLToSharpFrench(string s)
        {
            return ConvToDate(s);
        }

        /// <summary>
        /// MySQL date literal, ALREADY QUOTED: 'yyyy-MM-dd HH:mm:ss' (invariant digits), to be put
        /// into SQL as is.
        /// </summary>
        public static string DateTimeSharpToSQLMy(DateTime d)
        {
            return "'" + d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>True when s is neither null, empty nor only white space.</summary>
        public static bool IsValidString2(string s)
        {
            return !string.IsNullOrWhiteSpace(s);
        }

        /// <summary>
        /// Opens a file or URL with the program the system has for it (Process.Start with
        /// UseShellExecute). When nothing can start it, says so in a message box; never throws.
        /// The second argument is kept for the callers (they pass true); it changes nothing here.
        /// </summary>
        public static void Launcher(string pathOrUrl, bool b = false)
        {
            try
            {
                string target = pathOrUrl.Contains("://") ? pathOrUrl : SoltiPaths.Local(pathOrUrl);
                ProcessStartInfo info = new ProcessStartInfo(target);
                info.UseShellExecute = true;
                Process.Start(info);
            }
            catch (Exception ex)
            {
                try
                {
                    MessageBox.Show("Impossible d'ouvrir « " + pathOrUrl + " » :\r\n" + ex.Message, "Ouverture",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                catch (Exception)
                {
                    // No display to show the message on: nothing more can be done.
                }
            }
        }

        // Reads a number out of a boxed number or a string (',' or '.' as decimal separator,
        // spaces as thousands separators).
        private static bool TryGetDecimal(object o, out decimal value)
        {
            value = 0m;
            if (o == null || o is DBNull) return false;
            string s = o as string;
            if (s != null) return TryParseDecimal(s, out value);
            if (o is IConvertible)
            {
                try
                {
                    value = Convert.ToDecimal(o, CultureInfo.InvariantCulture);
                    return true;
                }
                catch (Exception)
                {
                    // e.g. a DateTime or a double out of range: try its text below.
                }
            }
            return TryParseDecimal(o.ToString(), out value);
        }

        private static bool TryParseDecimal(string s, out decimal value)
        {
            value = 0m;
            if (s == null) return false;
            s = s.Trim().Replace(" ", "").Replace("\u00A0", "").Replace("\u202F", "");
            int comma = s.LastIndexOf(',');
            int dot = s.LastIndexOf('.');
            if (comma >= 0 && dot >= 0)
            {
                // Both present: the last one is the decimal separator, the other groups thousands.
                if (comma > dot) s = s.Replace(".", "").Replace(',', '.');
                else s = s.Replace(",", "");
            }
            else if (comma >= 0)
            {
                s = s.Replace(',', '.');
            }
            return decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }

    /// <summary>Questions to the operator.</summary>
    public static class Local
    {
        /// <summary>
        /// Yes/No message box; true when the operator answers Yes. The third argument is kept for
        /// the callers (they pass false); it changes nothing here.
        /// </summary>
        public static bool MyQuestion(Form owner, string text, bool b = false)
        {
            DialogResult r = owner != null
                ? MessageBox.Show(owner, text, "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                : MessageBox.Show(text, "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return r == DialogResult.Yes;
        }
    }

    /// <summary>DataGridView helpers.</summary>
    public static class SoltiGrid
    {
        /// <summary>
        /// Restores the column widths stored under <paramref name="key"/> in section [GRID] of the
        /// opened ini file (GSM.ini when none is opened): one width in pixels per column, in column
        /// order, separated by ';', e.g.
        ///     [GRID]
        ///     aurelia_col=60;110;130;80;200;60;60;60;150;200;80;400
        /// An empty or non-numeric entry leaves that column as it is; extra entries are ignored.
        /// Nothing stored leaves the grid as it is.
        /// </summary>
        public static void LoadColWidth3(DataGridView dgv, string key)
        {
            if (dgv == null) return;
            string value = CConfig.GetValue("GRID", key);
            if (string.IsNullOrWhiteSpace(value)) return;
            string[] widths = value.Split(';');
            for (int i = 0; i < widths.Length && i < dgv.Columns.Count; i++)
            {
                int w;
                if (int.TryParse(widths[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out w) && w > 0)
                    dgv.Columns[i].Width = w;
            }
        }
    }

    /// <summary>Date helpers.</summary>
    public static class SoltiDate
    {
        /// <summary>
        /// True when more than <paramref name="days"/> business days (Monday to Friday) have
        /// passed between d and today: the days after d's day up to and including today are
        /// counted.
        /// </summary>
        public static bool PassedBusinessDays(DateTime d, int days)
        {
            DateTime start = d.Date;
            DateTime today = DateTime.Today;
            if (today <= start) return false;

            int total = (today - start).Days;
            int weeks = total / 7;
            int count = weeks * 5;
            for (int i = 1; i <= total % 7; i++)
            {
                DayOfWeek dow = start.AddDays(weeks * 7 + i).DayOfWeek;
                if (dow != DayOfWeek.Saturday && dow != DayOfWeek.Sunday) count++;
            }
            return count > days;
        }
    }

    /// <summary>Label printing helper.</summary>
    public static class SoltiImage
    {
        // The page Graphics last handed out, with the preview bitmap and box that go with it.
        // SoltiLabel.LabelManager.DrawLabel draws a label into the preview bitmap too when it is
        // given this Graphics, so the PictureBox shows what is printed.
        internal static Graphics s_PageGraphics;
        internal static Bitmap s_Preview;
        internal static PictureBox s_PreviewBox;

        /// <summary>
        /// Returns the Graphics of the printed page (ev.Graphics), on which the caller draws the
        /// label. With <paramref name="rotate"/> the drawing is turned 90° clockwise: the label's
        /// top-left corner goes to the top-right corner of the printable area. The bitmap is
        /// cleared to white and shown in the PictureBox (when pb is not null); the label drawn on
        /// the returned Graphics is drawn into it as well, unrotated.
        /// </summary>
        public static Graphics PrepareGraphics(PrintPageEventArgs ev, Bitmap bmp, PictureBox pb, bool rotate)
        {
            Graphics g = ev.Graphics;
            if (rotate)
            {
                RectangleF area = g.VisibleClipBounds;
                float width = area.Width > 0 ? area.Right : ev.PageBounds.Width;
                g.TranslateTransform(width, 0);
                g.RotateTransform(90);
            }

            if (bmp != null)
            {
                using (Graphics bg = Graphics.FromImage(bmp))
                    bg.Clear(Color.White);
            }
            if (pb != null) pb.Image = bmp;

            s_PageGraphics = g;
            s_Preview = bmp;
            s_PreviewBox = pb;
            return g;
        }
    }

    /// <summary>Trace file.</summary>
    public static class CLog
    {
        /// <summary>
        /// Appends "yyyy-MM-dd HH:mm:ss text" to Temp\log.txt under the current directory
        /// (the folder is created when missing). Never throws.
        /// </summary>
        public static void Trace(string text)
        {
            try
            {
                string dir = Path.Combine(Environment.CurrentDirectory, "Temp");
                Directory.CreateDirectory(dir);
                string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + text + Environment.NewLine;
                File.AppendAllText(Path.Combine(dir, "log.txt"), line, new UTF8Encoding(false));
            }
            catch (Exception)
            {
                // A trace must never stop the program.
            }
        }
    }

    /// <summary>An integer counter kept in a text file (the file holds the number alone).</summary>
    public static class Persistant
    {
        /// <summary>Adds 1 to the counter (a missing file counts as 0).</summary>
        public static void Increment(string counterFile)
        {
            int n = GetInt(counterFile) + 1;
            File.WriteAllText(SoltiPaths.Local(counterFile), n.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>The counter's value; 0 when the file is missing or holds no number.</summary>
        public static int GetInt(string counterFile)
        {
            string path = SoltiPaths.Local(counterFile);
            if (!File.Exists(path)) return 0;
            int n;
            return int.TryParse(File.ReadAllText(path).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : 0;
        }
    }

    /// <summary>Paths written the Windows way in the program ("DOC\\x.xls").</summary>
    internal static class SoltiPaths
    {
        /// <summary>Turns '\' into the local directory separator where that is '/'.</summary>
        internal static string Local(string path)
        {
            if (path == null || Path.DirectorySeparatorChar == '\\') return path;
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }

    /// <summary>An ini file read into memory (also used by SoltiLabel.CConfBC).</summary>
    internal sealed class SoltiIniFile
    {
        private readonly Dictionary<string, Dictionary<string, string>> m_Sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Reads the file; a missing or unreadable file gives an empty one.</summary>
        internal static SoltiIniFile Load(string path)
        {
            SoltiIniFile ini = new SoltiIniFile();
            string text;
            try
            {
                text = ReadText(SoltiPaths.Local(path));
            }
            catch (Exception)
            {
                return ini;
            }

            Dictionary<string, string> current = ini.Section("");
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.Trim();
                if (line == "" || line.StartsWith(";") || line.StartsWith("#")) continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = ini.Section(line.Substring(1, line.Length - 2).Trim());
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                current[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return ini;
        }

        /// <summary>The value of key in [section], or null.</summary>
        internal string Get(string section, string key)
        {
            Dictionary<string, string> keys;
            string value;
            if (section == null || key == null) return null;
            if (!m_Sections.TryGetValue(section, out keys)) return null;
            return keys.TryGetValue(key, out value) ? value : null;
        }

        private Dictionary<string, string> Section(string name)
        {
            Dictionary<string, string> keys;
            if (!m_Sections.TryGetValue(name, out keys))
            {
                keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                m_Sections[name] = keys;
            }
            return keys;
        }

        // UTF-8 (with or without BOM); a file that is not valid UTF-8 is read as Windows-1252,
        // the usual encoding of ini files written on Windows.
        private static string ReadText(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);
            try
            {
                string text = new UTF8Encoding(false, true).GetString(bytes);
                return text.TrimStart('\uFEFF');
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding(1252).GetString(bytes);
            }
        }
    }
}

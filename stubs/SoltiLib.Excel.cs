// Replacement for the maker's general toolkit "SoltiLib", which is not available: its spreadsheet
// class CExcelDoc, done with NPOI (no Excel needed).
//   ConvertExcelToCSV  turns the first sheet of an .xls/.xlsx into a text file of separated cells
//   instance API       fills an .xls template (BORDEREAU_DPD.xls) and writes it under a new name

using System;
using System.Globalization;
using System.IO;
using System.Text;
using NPOI.SS.UserModel;

namespace SoltiLib
{
    /// <summary>
    /// Spreadsheet reading and template filling with NPOI. Row and column numbers of the instance
    /// API are 1-based, as in Excel (row 1 / column 1 is cell A1).
    /// </summary>
    public class CExcelDoc
    {
        /// <summary>The text file written by the last ConvertExcelToCSV that succeeded.</summary>
        public static string m_CSV_FILE;

        /// <summary>The file written by CloseExcelDocument (set by StartExcelDocument2).</summary>
        public string m_FileName;

        private IWorkbook m_Workbook;

        /// <summary>
        /// Writes every row of the first sheet of an .xls or .xlsx file to a new temporary text
        /// file (UTF-8), one line per row from row 1 to the last row, the cells' displayed texts
        /// (for a formula, its result saved in the file) joined by <paramref name="sep"/>. Like
        /// Excel's own CSV export, every line has as many cells as the widest row (missing cells
        /// are empty). Line breaks and the separator inside a cell become spaces, so splitting a
        /// line on the separator gives the cells back.
        /// A .csv or .txt file, or a plain text file with another name (such as a tab-separated
        /// export named .xls), is read as UTF-8 text whose cells are separated by sep, else by
        /// tabs, else by ';', and written with its cells joined by <paramref name="sep"/>.
        /// The path of the text file goes into m_CSV_FILE.
        /// Returns 0 when done, 1 when the file does not exist, 2 when it cannot be read.
        /// </summary>
        public static int ConvertExcelToCSV(string path, char sep)
        {
            path = SoltiPaths.Local(path);
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                CLog.Trace("ConvertExcelToCSV: fichier introuvable " + path);
                return 1;
            }

            try
            {
                string csv = Path.GetTempFileName();
                string ext = Path.GetExtension(path).ToLowerInvariant();
                if (ext == ".csv" || ext == ".txt" || IsPlainText(path))
                {
                    string[] lines = File.ReadAllLines(path);
                    char cellSep = Array.Exists(lines, l => l.IndexOf(sep) >= 0) ? sep : Array.Exists(lines, l => l.Contains("\t")) ? '\t' : ';';
                    for (int i = 0; i < lines.Length && cellSep != sep; i++)
                        lines[i] = lines[i].Replace(sep, ' ').Replace(cellSep, sep);
                    File.WriteAllLines(csv, lines, new UTF8Encoding(false));
                    m_CSV_FILE = csv;
                    return 0;
                }

                IWorkbook workbook;
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    workbook = WorkbookFactory.Create(fs);

                ISheet sheet = workbook.GetSheetAt(0);
                DataFormatter formatter = new DataFormatter(CultureInfo.CurrentCulture);

                int width = 0;
                for (int r = 0; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row != null && row.LastCellNum > width) width = row.LastCellNum;
                }

                using (StreamWriter w = new StreamWriter(csv, false, new UTF8Encoding(false)))
                {
                    StringBuilder line = new StringBuilder();
                    for (int r = 0; r <= sheet.LastRowNum; r++)
                    {
                        IRow row = sheet.GetRow(r);
                        line.Clear();
                        for (int c = 0; c < width; c++)
                        {
                            if (c > 0) line.Append(sep);
                            ICell cell = row == null ? null : row.GetCell(c);
                            if (cell != null) line.Append(CellText(cell, formatter, sep));
                        }
                        w.WriteLine(line.ToString());
                    }
                }
                m_CSV_FILE = csv;
                return 0;
            }
            catch (Exception ex)
            {
                CLog.Trace("ConvertExcelToCSV: " + path + " illisible : " + ex.Message);
                return 2;
            }
        }

        // True when the start of the file holds no NUL byte: text, not an .xls (OLE2) or .xlsx (zip)
        // workbook, whose headers always hold some.
        private static bool IsPlainText(string path)
        {
            byte[] head = new byte[4096];
            int n;
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                n = fs.Read(head, 0, head.Length);
            return Array.IndexOf(head, (byte)0, 0, n) < 0;
        }

        // The text Excel shows in the cell, on one line, without the separator. A formula cell
        // gives the result saved in the file (Excel saves it with the formula), not the formula.
        private static string CellText(ICell cell, DataFormatter formatter, char sep)
        {
            string text;
            if (cell.CellType != CellType.Formula)
                text = formatter.FormatCellValue(cell);
            else if (cell.CachedFormulaResultType == CellType.Numeric)
                text = formatter.FormatRawCellContents(cell.NumericCellValue, cell.CellStyle.DataFormat, cell.CellStyle.GetDataFormatString());
            else if (cell.CachedFormulaResultType == CellType.String)
                text = cell.StringCellValue;
            else if (cell.CachedFormulaResultType == CellType.Boolean)
                text = cell.BooleanCellValue ? "TRUE" : "FALSE";
            else
                text = "";
            return text.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').Replace(sep, ' ');
        }

        /// <summary>
        /// Opens the template (.xls or .xlsx) to be filled. The file written later is
        /// outPathNoExt + "." + ext (ext given with or without its dot); its folder is created
        /// when missing. The last argument is kept for the callers; it changes nothing here.
        /// Returns 0 when done, 1 when the template does not exist, 2 when it cannot be read.
        /// </summary>
        public int StartExcelDocument2(string templatePath, string outPathNoExt, string ext, bool b)
        {
            m_FileName = SoltiPaths.Local(outPathNoExt) + "." + (ext ?? "").TrimStart('.');
            string template = SoltiPaths.Local(templatePath);
            if (!File.Exists(template))
            {
                CLog.Trace("StartExcelDocument2: modèle introuvable " + template);
                return 1;
            }
            try
            {
                using (FileStream fs = new FileStream(template, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    m_Workbook = WorkbookFactory.Create(fs);
                return 0;
            }
            catch (Exception ex)
            {
                CLog.Trace("StartExcelDocument2: " + template + " illisible : " + ex.Message);
                return 2;
            }
        }

        /// <summary>
        /// Kept for the callers: there is no Excel window here. The written file is opened by the
        /// caller afterwards (Tools.Launcher(m_FileName)).
        /// </summary>
        public void ShowDocument(bool show)
        {
        }

        /// <summary>
        /// Replaces <paramref name="token"/> by <paramref name="value"/> in the text of every cell
        /// of every sheet. The last argument is kept for the callers; it changes nothing here.
        /// </summary>
        public void Replace2(string token, string value, bool b)
        {
            if (m_Workbook == null || string.IsNullOrEmpty(token)) return;
            for (int s = 0; s < m_Workbook.NumberOfSheets; s++)
            {
                ISheet sheet = m_Workbook.GetSheetAt(s);
                for (int r = 0; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null) continue;
                    foreach (ICell cell in row.Cells)
                    {
                        if (cell.CellType != CellType.String) continue;
                        string text = cell.StringCellValue;
                        if (text != null && text.Contains(token))
                            cell.SetCellValue(text.Replace(token, value ?? ""));
                    }
                }
            }
        }

        /// <summary>Writes text into the cell at 1-based (row, col) of the first sheet.</summary>
        public void Write(int row, int col, string v)
        {
            ICell cell = GetCell(row, col);
            if (cell != null) cell.SetCellValue(v ?? "");
        }

        /// <summary>Writes a number into the cell at 1-based (row, col) of the first sheet.</summary>
        public void WriteDecimal(int row, int col, decimal v)
        {
            ICell cell = GetCell(row, col);
            if (cell != null) cell.SetCellValue((double)v);
        }

        /// <summary>
        /// Writes the filled workbook to m_FileName. It is always written: the caller passes false
        /// and then opens m_FileName. Formulas are recalculated when the file is opened.
        /// </summary>
        public void CloseExcelDocument(bool save)
        {
            if (m_Workbook == null) return;
            try
            {
                for (int s = 0; s < m_Workbook.NumberOfSheets; s++)
                    m_Workbook.GetSheetAt(s).ForceFormulaRecalculation = true;
                string dir = Path.GetDirectoryName(Path.GetFullPath(m_FileName));
                Directory.CreateDirectory(dir);
                using (FileStream fs = new FileStream(m_FileName, FileMode.Create, FileAccess.Write))
                    m_Workbook.Write(fs);
            }
            catch (Exception ex)
            {
                CLog.Trace("CloseExcelDocument: " + m_FileName + " non écrit : " + ex.Message);
            }
            m_Workbook = null;
        }

        private ICell GetCell(int row, int col)
        {
            if (m_Workbook == null || row < 1 || col < 1) return null;
            ISheet sheet = m_Workbook.GetSheetAt(0);
            IRow r = sheet.GetRow(row - 1) ?? sheet.CreateRow(row - 1);
            return r.GetCell(col - 1) ?? r.CreateCell(col - 1);
        }
    }
}

// A tiny PDF writer for the stand-in's labels and slips: pages of text lines (Helvetica,
// WinAnsi characters), 10x15 cm unless told.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ServiceStandIn
{
    public static class Pdf
    {
        public static byte[] Pages(List<List<string>> pages, int width = 283, int height = 425)
        {
            Encoding latin1 = Encoding.GetEncoding(1252);
            List<string> objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", "", "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            StringBuilder kids = new StringBuilder();
            foreach (List<string> lines in pages)
            {
                StringBuilder content = new StringBuilder("BT /F1 10 Tf 13 TL 20 " + (height - 20) + " Td\n");
                foreach (string line in lines)
                    content.Append("(" + line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
                content.Append("ET");
                objects.Add("<< /Length " + latin1.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + width + " " + height + "] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count) + " 0 R >>");
                kids.Append(objects.Count + " 0 R ");
            }
            objects[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>";

            MemoryStream ms = new MemoryStream();
            List<long> offsets = new List<long>();
            void Write(string s) { byte[] b = latin1.GetBytes(s); ms.Write(b, 0, b.Length); }
            Write("%PDF-1.4\n");
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(ms.Position);
                Write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            long xref = ms.Position;
            Write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long o in offsets) Write(o.ToString("D10") + " 00000 n \n");
            Write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return ms.ToArray();
        }
    }
}

using GsmLib;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace QUAROVIA
{
    /// <summary>
    /// Prints one barcode label per code typed in, with several codes separated by ";".
    /// </summary>
    public class EtiquetteCmd
    {

        public static String m_Barcode = "";
        public static System.Windows.Forms.PictureBox m_PictureBox1 = null;

        public static Bitmap Image1;

        public static void PrintLabelCmd(System.Windows.Forms.TextBox textBoxUrl, System.Windows.Forms.PictureBox pictureBox1)
        {
            m_PictureBox1 = pictureBox1;

            if (textBoxUrl.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("Vous devez remplir le champ");
                return;
            }

            String Barcode = textBoxUrl.Text;

            if (Barcode.Contains(";"))
            {
                String[] parts = Barcode.Split(';');

                foreach (String barcode in parts)
                {

                    // A new bitmap for each label keeps one label's drawing out of the next.
                    Image1 = new Bitmap(1000, 600);
                    m_Barcode = barcode;
                    PrintLabel();
                }
            }
            else
            {
                Image1 = new Bitmap(1000, 600);
                m_Barcode = Barcode;
                PrintLabel();
            }
        }

        public static void PrintLabel()
        {
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(pd_PrintList);
            try
            {
                pd.Print();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Draws the current m_Barcode as a Code 128 label, after reloading the label settings from
        /// GSM.ini on every page.
        /// </summary>
        public static void pd_PrintList(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            SoltiLabel.CConfBC.Open("GSM.ini");

            if (EtiquetteCmd.Image1 == null)
            {
                System.Windows.Forms.MessageBox.Show("Label error: image missing");
                return;
            }

            Graphics g = SoltiLib.SoltiImage.PrepareGraphics(ev, Image1, m_PictureBox1, SoltiLabel.CConfBC.m_Rotation != 0);

            Point point = new Point();
            int i = 0;

            SoltiLabel.CConfBC.m_Code128 = 2;
            point.X = 0;
            point.Y = 0;

            SoltiLabel.CConfBC.m_Hauteur = 20;
            SoltiLabel.CConfBC.m_Largeur = 100;



            SoltiLabel.CLabel4 label = new SoltiLabel.CLabel4("", "", m_Barcode, "", "","");

            int ret = SoltiLabel.LabelManager.DrawLabel(g, label, (PointF)point);

            // i and point are locals that restart at zero on every page, so each page draws only
            // one label.
            point.X += SoltiLabel.CConfBC.m_X_STEP;
            i++;
            if ((i % SoltiLabel.CConfBC.m_NX) == 0)
            {
                point.Y += SoltiLabel.CConfBC.m_Y_STEP;
                point.X = SoltiLabel.CConfBC.m_OffsetX;
            }
        }

    }
}

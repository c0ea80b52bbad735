/*
 * Records that a scanned order reference was labelled, and prints barcode labels.
 * SetStatutEtiquettage sets a dated status on matching t_commandes_aurelia rows and writes one
 * t_historique row per matching id. EtiquetteCmd prints one label per barcode: PrintLabelCmd
 * stores the barcode, picture box and a fresh bitmap in static fields, and PrintLabel starts a
 * print job. The page handler pd_PrintList reads those fields, so they must be set before each
 * PrintLabel call.
 */
using GsmLib;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace QUAROVIA
{
    public class Etiquettage
    {
        public static void SetStatutEtiquettage(LibGSM m_GSM, System.Windows.Forms.TextBox textBoxScanEtiquettage, System.Windows.Forms.Label labelResultEtiquettage)
        {
            // Escaped the same way as employee names, doubling backslashes and single quotes for
            // the SQL literals below.
            String refSql = textBoxScanEtiquettage.Text.Replace("\\", "\\\\").Replace("'", "''");
            // The status text carries today's short date, in the current culture's format.
            String query0 = "UPDATE t_commandes_aurelia SET statut = 'Etiqueté le " + DateTime.Now.ToShortDateString() + "' WHERE ref_commande = '" + refSql + "'";
            m_GSM.Open();
            try
            {
                int res = m_GSM.NonQuery(query0);
                String query1 = "SELECT id FROM t_commandes_aurelia WHERE ref_commande = '" + refSql + "'";

                List<Object> ids = m_GSM.ExecuteReader(query1);

                if (ids.Count > 0)
                {
                    String Date = SoltiLib.Tools.DateTimeSharpToSQLMy(DateTime.Now);

                    // If the formatted date holds a midnight time, it is changed to noon before
                    // the insert.
                    Date = Date.Replace("00:00:00", "12:00:00");

                    foreach (Object id in ids)
                    {

                        String query2 = "INSERT INTO t_historique (ref_commande, content, id_cmd, dates) VALUES ('" + refSql + "', 'Etiqueté le " + DateTime.Now.ToString() + "', " + id?.ToString() + ", " + Date + ")";
                        m_GSM.NonQuery(query2);
                    }
                }

                // The result label changes only when NonQuery returned 0.
                if (res == 0)
                    labelResultEtiquettage.Text = textBoxScanEtiquettage.Text + " étiqueté";
            }
            finally
            {
                m_GSM.Close();
            }
            // Reached only when no exception escaped the try, leaving the box empty for the next
            // scan.
            textBoxScanEtiquettage.Text = "";

        }
    }

    public class EtiquetteCmd
    {

        /// <summary>
        /// Barcode the next PrintLabel call draws; PrintLabelCmd sets it just before each call.
        /// </summary>
        public static String m_Barcode = "";
        public static System.Windows.Forms.PictureBox m_PictureBox1 = null;

        /// <summary>
        /// Bitmap handed to PrepareGraphics on each page, replaced before every label.
        /// </summary>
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
                // "A;B" prints two labels in order, each as its own print job.
                String[] parts = Barcode.Split(';');

                foreach (String barcode in parts)
                {

                    // A new bitmap for each label keeps one label's drawing out of the next; the
                    // previous one is released once the picture box no longer shows it.
                    pictureBox1.Image = null;
                    Image1?.Dispose();
                    Image1 = new Bitmap(1000, 600);
                    m_Barcode = barcode;
                    PrintLabel();
                }
            }
            else
            {
                pictureBox1.Image = null;
                Image1?.Dispose();
                Image1 = new Bitmap(1000, 600);
                m_Barcode = Barcode;
                PrintLabel();
            }
        }

        /// <summary>
        /// Print raises the PrintPage event during this call; any exception from the job is shown
        /// in a message box, and the document is disposed either way.
        /// </summary>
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
            finally
            {
                pd.Dispose();
            }
        }

        /// <summary>
        /// Draws a single label per page, at the origin.
        /// </summary>
        public static void pd_PrintList(object sender, System.Drawing.Printing.PrintPageEventArgs ev)
        {
            // Runs with GSM.ini before m_Rotation is read for PrepareGraphics.
            SoltiLabel.CConfBC.Open("GSM.ini");

            if (EtiquetteCmd.Image1 == null)
            {
                System.Windows.Forms.MessageBox.Show("Label error: image missing");
                return;
            }

            Graphics g = SoltiLib.SoltiImage.PrepareGraphics(ev, Image1, m_PictureBox1, SoltiLabel.CConfBC.m_Rotation != 0);

            Point point = new Point();
            int i = 0;

            // Set on every page after Open, so these barcode settings replace whatever values were
            // there before.
            SoltiLabel.CConfBC.m_Code128 = 2;
            point.X = 0;
            point.Y = 0;

            SoltiLabel.CConfBC.m_Hauteur = 20;
            SoltiLabel.CConfBC.m_Largeur = 100;



            // Only the third argument carries data, the barcode; the other fields stay empty.
            SoltiLabel.CLabel4 label = new SoltiLabel.CLabel4("", "", m_Barcode, "", "","");

            SoltiLabel.LabelManager.DrawLabel(g, label, point);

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

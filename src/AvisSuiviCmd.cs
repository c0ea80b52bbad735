/*
 * Backs a customer-review and after-sales call screen: static helpers run SQL through a LibGSM
 * connection and push the results into WinForms labels, combo boxes, panels and grids passed in by
 * the caller. Every database call is wrapped in its own Open and Close. A typical flow is
 * ValidRefCmd to check an order reference and enable the controls, IndexChangedComboSAV to build
 * radio choices for the chosen question, AddSav to record the call, then EndSav to close the
 * review. The static fields hold state shared between these calls, notably the current answer.
 */
using GsmLib;
using SoltiLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace QUAROVIA
{
    public class AvisSuiviCmd
    {
        #region Membres
        /// <summary>
        /// Question texts read by LoadComboSAV; the list is replaced only when the query returns
        /// rows, so an empty result leaves the previous list in place.
        /// </summary>
        public static List<string> m_LstSav = null;
        /// <summary>
        /// Interlocutor values read by LoadComboInterlocuteurSAV, kept under the same rule as
        /// m_LstSav.
        /// </summary>
        public static List<string> m_LstInterlocuteurSav = null;
        /// <summary>
        /// Answer text to record, set by rb_CheckChanged or by the note in AddSav; cleared whenever
        /// the choices are rebuilt or a record is added.
        /// </summary>
        public static string m_SavChoice = "";
        #endregion
        #region Fonctions
        /// <summary>
        /// Doubles backslashes and single quotes before a value goes inside a quoted SQL literal,
        /// so O'Neil becomes O''Neil; backslashes are handled first so the added quotes are not
        /// touched again. Null comes back as null.
        /// </summary>
        private static string EscapeSql( string value )
        {
            if( value == null )
                return null;
            return value.Replace( "\\", "\\\\" ).Replace( "'", "''" );
        }

        /// <summary>
        /// Loads the query result into a new DataTable and binds it, replacing any previous data
        /// source.
        /// </summary>
        public static void LoadDataSuiviCmd( LibGSM m_GSM, DataGridView DGV, string req )
        {
            DataTable dt = new DataTable();
            m_GSM.Open();
            m_GSM.LoadTable2( req, dt );
            m_GSM.Close();
            DGV.DataSource = dt;
            // Narrows the first column to 2 pixels so it barely shows while its values can still
            // be read from the rows; skipped when the result has no columns.
            if( DGV.ColumnCount > 0 )
                { DGV.Columns[0].MinimumWidth = 2; DGV.Columns[0].Width = 2; }
        }

        /// <summary>
        /// Same load and bind as LoadDataSuiviCmd, but column widths are left as they are.
        /// </summary>
        public static void LoadDataSAV( LibGSM m_GSM, DataGridView DGV, string req )
        {
            DataTable dt = new DataTable();
            m_GSM.Open();
            m_GSM.LoadTable2( req, dt );
            m_GSM.Close();
            DGV.DataSource = dt;
        }

        public static void ResetAllLabel( Label label1, Label label2 )
        {
            label1.Text = "";
            label2.Text = "";
        }

        /// <summary>
        /// Counts reviews of one type that still have statut 0; EndSav sets statut to 1, so closed
        /// reviews drop out of this count.
        /// </summary>
        public static void CountAvis( LibGSM m_GSM, Label label, Label labelToReset, bool positif )
        {
            string req = "SELECT COUNT(*) FROM t_avis_site WHERE type = '";

            if( positif )
                req = req + "Positif'";
            else
                req = req + "Négatif'";

            req = req + " AND statut = 0";

            m_GSM.Open();
            Object o = m_GSM.GetValue( req, true );
            m_GSM.Close();

            string str = "";
            if( positif )
                str = "Avis positif : " + o;
            else
                str = "Avis négatif : " + o;
            
            // With 12 pending positive reviews the label reads "Avis positif : 12"; the other
            // label is blanked so only one count shows at a time.
            label.Text = str;
            labelToReset.Text = "";
        }

        public static void DeleteAvis( LibGSM m_GSM, DataGridView DGV )
        {
            // Exactly one selected row is required; zero or several rows show a message and
            // nothing is deleted.
            if( DGV.SelectedRows.Count > 1 )
            {
                MessageBox.Show( "Une seule ligne" );
                return;
            }
            else if( DGV.SelectedRows.Count < 1 )
            {
                MessageBox.Show( "Au moins une ligne" );
                return;
            }

            // The first cell of the selected row is taken as the record ID and appended without
            // quotes, so it has to be numeric.
            string currentId = DGV.SelectedRows[0].Cells[0].Value.ToString();
            string req = "DELETE FROM t_avis_site WHERE ID = " + currentId;
            m_GSM.Open();
            m_GSM.NonQuery( req );
            m_GSM.Close();

        }

        public static void LoadComboSAV( LibGSM m_GSM, ComboBox cb )
        {
            m_GSM.Open();
            // Distinct question texts come back as objects and are converted with ToString.
            List<Object> list = m_GSM.ExecuteReader( "SELECT DISTINCT(question) FROM t_choice_sav" );
            m_GSM.Close();
            
            if( list != null && list.Count > 0 )
            {
                m_LstSav = new List<string>();
                foreach( Object o in list )
                    m_LstSav.Add( o.ToString() );
            }

            if( m_LstSav != null && m_LstSav.Count > 0 )
            {
                foreach( string question in m_LstSav )
                {
                    // Only the text before the first '=' is shown, so "Livraison=2" appears as
                    // "Livraison"; a question with no '=' shows whole. Items are appended to
                    // whatever the combo box already holds.
                    string[] split = question.Split( '=' );
                    cb.Items.Add( split[0] );
                }
            }
        }

        /// <summary>
        /// Mirrors LoadComboSAV for interlocutors, storing the full values in m_LstInterlocuteurSav
        /// and showing the part before '='.
        /// </summary>
        public static void LoadComboInterlocuteurSAV( LibGSM m_GSM, ComboBox cb )
        {
            m_GSM.Open();
            List<Object> list = m_GSM.ExecuteReader( "SELECT DISTINCT(interlocuteur) FROM t_interlocuteur_sav" );
            m_GSM.Close();

            if( list != null && list.Count > 0 )
            {
                m_LstInterlocuteurSav = new List<string>();
                foreach( Object o in list )
                    m_LstInterlocuteurSav.Add( o.ToString() );
            }

            if( m_LstInterlocuteurSav != null && m_LstInterlocuteurSav.Count > 0 )
            {
                foreach( string interlocuteur in m_LstInterlocuteurSav )
                {
                    string[] split = interlocuteur.Split( '=' );
                    cb.Items.Add( split[0] );
                }
            }
        }

        public static void IndexChangedComboSAV( LibGSM m_GSM, string comboValue, Panel panel )
        {
            // Disposing a control removes it from its parent, so the loop runs backwards to keep
            // the remaining indices valid; Clear then empties anything left.
            for( int i = panel.Controls.Count - 1; i >= 0; i-- )
                panel.Controls[i].Dispose();
            panel.Controls.Clear();
            // The old answer belonged to the previous question and must not be saved against the
            // new one.
            m_SavChoice = "";
            comboValue = EscapeSql( comboValue );
            string req = "SELECT choix FROM t_choice_sav WHERE question = '" + comboValue + "'";
            m_GSM.Open();
            List<Object> list = m_GSM.ExecuteReader( req );
            m_GSM.Close();
            if( list.Count > 0 )
            {
                // Radio buttons are stacked 20 pixels apart starting at y = 5, so the third choice
                // sits at y = 45. Because they share one panel, checking one unchecks the others.
                int height = 5;
                int x = 5;
                foreach( Object o in list )
                {
                    RadioButton rb = new RadioButton();
                    rb.Text = o.ToString();
                    rb.Width = 500;
                    rb.Location = new System.Drawing.Point( x, height );
                    // Every button gets the same handler, which copies the checked text into
                    // m_SavChoice.
                    rb.CheckedChanged += new EventHandler( rb_CheckChanged );
                    height += 20;
                    panel.Controls.Add( rb );
                }
            }
        }

        /// <summary>
        /// Fires both for the button losing the check and for the one gaining it; only the checked
        /// one writes, so m_SavChoice ends up holding the newly selected text.
        /// </summary>
        public static void rb_CheckChanged( object sender, EventArgs e )
        {
            RadioButton rb = (RadioButton)sender;
            if( rb.Checked )
                m_SavChoice = rb.Text;
        }
        
        /// <summary>
        /// Records one after-sales call for the order. Checks run in order: an interlocutor must be
        /// chosen first, then a note or a checked choice must supply the content.
        /// </summary>
        public static void AddSav( LibGSM m_GSM, string refCmd, ComboBox cb, TextBox textBoxRefCmdSav, Panel p, Button b, DataGridView DGV, DataGridView DGV2, ComboBox cbInterlo, string sqlDateOfDay, Label l, TextBox tbNote )
        {
            if(cbInterlo.Text == "")
            {
                MessageBox.Show( "Vous devez choisir un interlocuteur" );
                return;
            }
            
            refCmd = EscapeSql( refCmd );
            string comboValue = EscapeSql( cb.Text );
            
            // A typed note takes priority over the checked radio choice.
            if( tbNote.Text != "" )
                m_SavChoice = tbNote.Text;

            // Escaping before the empty test changes nothing for the test, since an empty string
            // stays empty.
            m_SavChoice = EscapeSql( m_SavChoice );

            if( m_SavChoice == "" )
            {
                MessageBox.Show( "Vous devez cocher une case ou remplir une note" );
                return;
            }

            string req = "INSERT INTO t_sav (`ref_commande`, `question`, `contenu`, `dates`, `interlocuteur`) VALUES ('" + refCmd + "','" + comboValue + "','" + m_SavChoice + "'," + Tools.DateTimeSharpToSQLMy( DateTime.Now ) + ", '" + EscapeSql( cbInterlo.Text ) + "')";
            m_GSM.Open();
            // NonQuery returning 0 is treated as success; any other value goes to m_GSM.Error and
            // leaves the form unchanged.
            int iRet = m_GSM.NonQuery( req );
            m_GSM.Close();

            if( iRet == 0 )
            {
                // On success the question, choices and note are cleared, focus returns to the
                // reference box, and the daily count and the order's call grid are reloaded.
                cb.SelectedIndex = -1;
                for( int i = p.Controls.Count - 1; i >= 0; i-- )
                    p.Controls[i].Dispose();
                p.Controls.Clear();
                textBoxRefCmdSav.Focus();
                tbNote.Text = "";
                m_SavChoice = "";
                LoadNbAppelToday( m_GSM, sqlDateOfDay, l );
                LoadDataSAV( m_GSM, DGV, "SELECT * FROM t_sav WHERE ref_commande = '" + refCmd + "'" );
            }
            else
                m_GSM.Error();
        }

        /// <summary>
        /// Colours each row by the text in its first cell. Tests run in order and the first match
        /// wins, so a row containing both "Traitée" and "Prêt le" turns DodgerBlue; rows matching
        /// none keep their style.
        /// </summary>
        public static void ColorEtatCmd( LibGSM m_GSM, DataGridView DGV )
        {
            foreach( DataGridViewRow row in DGV.Rows )
            {
                if( row != null )
                {
                    string value = row.Cells[0].Value.ToString();

                    if( value.Contains( "Traitée" ) )
                    {
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.DodgerBlue;
                    }
                    else if( value.Contains( "Prêt le" ) )
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.LimeGreen;
                    else if( value.Contains( "Réservée" ) )
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
                    else if( value.Contains( "Commandée le" ) )
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.Yellow;
                    else if( value.Contains( "Cloturée le" ) )
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.Red;
                    else if( value.Contains( "Envoyé le" ) )
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.Blue;
                    else if( value.Contains( "Annulé le" ) )
                    {
                        // Cancelled rows share the Orange background of "Réservée" and are told
                        // apart only by their white text.
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    }
                    else if( value.Contains( "Colis embalé" ) )
                    {
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.LightCoral;
                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    }
                    else if( value.Contains( "Confirmé manuellement le" ) )
                    {
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.DarkTurquoise;
                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    }
                    else if( value.Contains( "Colis en préparation" ) )
                    {
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.DimGray;
                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    }
                    else if( value.Contains( "Etiqueté le" ) )
                    {
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.Chocolate;
                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    }
                    else if( value.Contains( "Partiellement dispo" ) )
                    {
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.Fuchsia;
                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// Blanks the reference, the note and both grids, then disables the entry controls until
        /// another reference is validated.
        /// </summary>
        public static void ResetCmd( TextBox textBoxRefCmdSav, TextBox textBoxNote, ComboBox comboBoxSAV, Panel p, Button b, DataGridView DGV, DataGridView DGV2, Button btnEndSav )
        {
            textBoxRefCmdSav.Text = "";
            textBoxNote.Text = "";
            DGV.DataSource = null;
            DGV2.DataSource = null;
            ActiveControl( comboBoxSAV, p, b, false, btnEndSav );
        }

        /// <summary>
        /// Checks the reference before enabling entry: it must be non-empty, exist in
        /// t_commandes_aurelia and not be marked as handled. Both lookups share one open
        /// connection, which is closed on every exit path.
        /// </summary>
        public static void ValidRefCmd( LibGSM m_GSM, TextBox textBoxRefCmdSav, ComboBox cb, Panel p, Button b, DataGridView DGV, DataGridView DGV2, Button btnEndSav )
        {
            if( textBoxRefCmdSav.Text == "" )
            {
                MessageBox.Show( "Vous devez indiquer un numéro de commande" );
                return;
            }

            string refCmd = EscapeSql( textBoxRefCmdSav.Text );
            string req = "SELECT ID FROM t_commandes_aurelia WHERE ref_commande = '" + refCmd + "'";

            m_GSM.Open();
            Object o = m_GSM.GetValue( req, true );
            
            if( o == null )
            {
                MessageBox.Show( "Ce numéro de commande n'existe pas" );
                textBoxRefCmdSav.Text = "";
                m_GSM.Close();
                return;
            }

            req = "SELECT statut FROM t_avis_site WHERE ref_commande = '" + refCmd + "'";
            Object otest = m_GSM.GetValue( req, true );

            // The pattern matches only a boxed bool true; a missing row (null), false, or a value
            // of another type lets the reference through.
            if( otest is true )
            {
                MessageBox.Show( "Ce numéro de commande a déjà été traité" );
                textBoxRefCmdSav.Text = "";
                m_GSM.Close();
                return;
            }
            
            m_GSM.Close();
            // Controls are enabled only after the checks pass; then the order's calls and its
            // distinct history entries are loaded, and the history grid is coloured.
            ActiveControl( cb, p, b, true, btnEndSav );
            LoadDataSAV( m_GSM, DGV, "SELECT * FROM t_sav WHERE ref_commande = '" + refCmd + "'" );
            LoadDataSAV( m_GSM, DGV2, "SELECT DISTINCT(content) FROM t_historique WHERE ref_commande = '" + refCmd + "'" );

            ColorEtatCmd( m_GSM, DGV2 );
        }

        /// <summary>
        /// Enables or disables the question box, choice panel, add button and end button together.
        /// </summary>
        public static void ActiveControl( ComboBox cb, Panel p, Button b, bool active, Button btnEndSav )
        {
            cb.Enabled = active;
            p.Enabled = active;
            b.Enabled = active;
            btnEndSav.Enabled = active;
        }

        public static void LoadNbAppelToday( LibGSM m_GSM, string sqlDateOfDay, Label l )
        {
            // Quotes are stripped so that an already quoted date can be reused; a value 'D' gives
            // the range D 00:00:01 to D 23:59:59 in the query.
            sqlDateOfDay = sqlDateOfDay.Replace( "'", "" );
            string req = "SELECT COUNT(*) FROM t_sav WHERE dates >= '" + sqlDateOfDay + " 00:00:01' AND dates <= '" + sqlDateOfDay + " 23:59:59'";
            m_GSM.Open();
            Object o = m_GSM.GetValue( req, true );
            m_GSM.Close();
            l.Text = "Nombre d'appel aujourd'hui : " + o;
        }

        /// <summary>
        /// An empty name is ignored; the combo box has to be reloaded before a new interlocutor
        /// shows up in it.
        /// </summary>
        public static void AddInterlocuteur( LibGSM m_GSM, string interlocuteur )
        {
            if( interlocuteur == "" )
                return;

            string req = "INSERT INTO t_interlocuteur_sav (interlocuteur) VALUES ('" + EscapeSql( interlocuteur ) + "')";
            m_GSM.Open();
            m_GSM.NonQuery( req );
            m_GSM.Close();
        }

        /// <summary>
        /// Marks every review row of the order as handled with statut 1, which takes those rows out
        /// of the CountAvis totals.
        /// </summary>
        public static void EndSav( LibGSM m_GSM, string refCmd )
        {
            if(refCmd == "")
            {
                MessageBox.Show( "Vous devez saisir une référence de commande" );
                return;
            }

            string req = "UPDATE t_avis_site SET statut = 1 WHERE ref_commande = '" + EscapeSql( refCmd ) + "'";
            m_GSM.Open();
            m_GSM.NonQuery( req );
            m_GSM.Close();
        }
        #endregion
    }
}

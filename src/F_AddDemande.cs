/*
 * Records an absence request for an employee chosen from a combo box, which is filled with the NOM
 * column of t_salaries on load. The description can be typed, or replaced by one of three preset
 * words from the side buttons. Saving concatenates an INSERT into t_demandes, with the text values
 * escaped by EscapeSql. It then clears the name and description. Set must supply the LibGSM handle
 * before the form is shown, because Load already queries it.
 */
using System;
using System.Windows.Forms;
using SoltiLib;
using GsmLib;

namespace QUAROVIA
{
    public class F_AddDemande : System.Windows.Forms.Form
    {
        private ComboBox comboBoxSalarie;
        private Label label1;
        private TextBox textBoxDescription;
        private Label label2;
        private DateTimePicker dateTimePickerDebut;
        private Label label3;
        private Label label4;
        private DateTimePicker dateTimePickerFin;
        private Button buttonSave;
        private Button buttonHolidays;
        private Button buttonMaladie;
        private Button buttonOther;
        private LibGSM m_GSM = null;
        private System.ComponentModel.IContainer components = null;
        private void F_AddDemande_Load(object sender, EventArgs e)
        {
            LoadComboBox();
        }
        /// <summary>
        /// Liste les salariés dans la combobox
        /// </summary>
        private void LoadComboBox()
        {
            m_GSM.Open();
            m_GSM.FillComboBox2(comboBoxSalarie, "SELECT NOM FROM t_salaries", true);
            m_GSM.Close();
        }
        /// <summary>
        /// Doubles each backslash and each single quote, so "a\b" becomes "a\\b" and "l'été"
        /// becomes "l''été". Null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
                return "";
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Only an empty name is rejected. Text typed into the combo is accepted even if it is
            // not in the list.
            if (comboBoxSalarie.Text == "")
                MessageBox.Show("Vous devez sélectionner un salarié");
            else
            {
                string nom = comboBoxSalarie.Text;
                string description = textBoxDescription.Text;

                // The results are concatenated without quotes or escaping, so they are used
                // exactly as Tools returns them.
                string debut = Tools.DateTimeSharpToSQLMy(dateTimePickerDebut.Value);
                string fin = Tools.DateTimeSharpToSQLMy(dateTimePickerFin.Value);

                // Every new request is inserted with STATUT 0.
                string Query = "INSERT INTO t_demandes (NOM, DESCRIPTION, DEBUT, FIN, STATUT) VALUES ('" + EscapeSql(nom) + "', '" + EscapeSql(description) + "', " + debut + ", " + fin + ", 0)";
                m_GSM.Open();
                int Err = m_GSM.NonQuery(Query);
                // A nonzero result calls Error, and the connection is still closed afterwards.
                if (Err != 0)
                    m_GSM.Error();
                m_GSM.Close();

                // The fields are cleared whether or not the insert succeeded. The dates keep their
                // values.
                comboBoxSalarie.Text = "";
                textBoxDescription.Text = "";
            }
        }

        /// <summary>
        /// Each preset button replaces the whole description text.
        /// </summary>
        private void buttonHolidays_Click(object sender, EventArgs e)
        {
            textBoxDescription.Text = "Vacances";
        }

        private void buttonMaladie_Click(object sender, EventArgs e)
        {
            textBoxDescription.Text = "Maladie";
        }

        private void buttonOther_Click(object sender, EventArgs e)
        {
            textBoxDescription.Text = "Autres";
        }

        /// <summary>
        /// Call this before showing the form, since Load opens the connection.
        /// </summary>
        public void Set(LibGSM GSM)
        {
            m_GSM = GSM;
        }
        public F_AddDemande()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBoxSalarie = new ComboBox();
            this.label1 = new Label();
            this.textBoxDescription = new TextBox();
            this.label2 = new Label();
            this.dateTimePickerDebut = new DateTimePicker();
            this.label3 = new Label();
            this.label4 = new Label();
            this.dateTimePickerFin = new DateTimePicker();
            this.buttonSave = new Button();
            this.buttonHolidays = new Button();
            this.buttonMaladie = new Button();
            this.buttonOther = new Button();
            this.SuspendLayout();
            // 
            // comboBoxSalarie
            // 
            this.comboBoxSalarie.FormattingEnabled = true;
            this.comboBoxSalarie.Location = new System.Drawing.Point(86, 23);
            this.comboBoxSalarie.Name = "comboBoxSalarie";
            this.comboBoxSalarie.Size = new System.Drawing.Size(171, 24);
            this.comboBoxSalarie.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Salarié :";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(19, 87);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(238, 204);
            this.textBoxDescription.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "Description :";
            // 
            // dateTimePickerDebut
            // 
            this.dateTimePickerDebut.Format = DateTimePickerFormat.Short;
            this.dateTimePickerDebut.Location = new System.Drawing.Point(19, 321);
            this.dateTimePickerDebut.Name = "dateTimePickerDebut";
            this.dateTimePickerDebut.Size = new System.Drawing.Size(238, 22);
            this.dateTimePickerDebut.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 302);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = "Début :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 361);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 17);
            this.label4.TabIndex = 7;
            this.label4.Text = "Fin :";
            // 
            // dateTimePickerFin
            // 
            this.dateTimePickerFin.Format = DateTimePickerFormat.Short;
            this.dateTimePickerFin.Location = new System.Drawing.Point(19, 384);
            this.dateTimePickerFin.Name = "dateTimePickerFin";
            this.dateTimePickerFin.Size = new System.Drawing.Size(238, 22);
            this.dateTimePickerFin.TabIndex = 6;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(19, 432);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(238, 64);
            this.buttonSave.TabIndex = 8;
            this.buttonSave.Text = "Enregistrer ma demande";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonHolidays
            // 
            this.buttonHolidays.Location = new System.Drawing.Point(273, 87);
            this.buttonHolidays.Name = "buttonHolidays";
            this.buttonHolidays.Size = new System.Drawing.Size(238, 64);
            this.buttonHolidays.TabIndex = 9;
            this.buttonHolidays.Text = "Vacances";
            this.buttonHolidays.UseVisualStyleBackColor = true;
            this.buttonHolidays.Click += new EventHandler(this.buttonHolidays_Click);
            // 
            // buttonMaladie
            // 
            this.buttonMaladie.Location = new System.Drawing.Point(273, 157);
            this.buttonMaladie.Name = "buttonMaladie";
            this.buttonMaladie.Size = new System.Drawing.Size(238, 64);
            this.buttonMaladie.TabIndex = 10;
            this.buttonMaladie.Text = "Maladie";
            this.buttonMaladie.UseVisualStyleBackColor = true;
            this.buttonMaladie.Click += new EventHandler(this.buttonMaladie_Click);
            // 
            // buttonOther
            // 
            this.buttonOther.Location = new System.Drawing.Point(274, 227);
            this.buttonOther.Name = "buttonOther";
            this.buttonOther.Size = new System.Drawing.Size(238, 64);
            this.buttonOther.TabIndex = 11;
            this.buttonOther.Text = "Autres";
            this.buttonOther.UseVisualStyleBackColor = true;
            this.buttonOther.Click += new EventHandler(this.buttonOther_Click);
            // 
            // F_AddDemande
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 508);
            this.Controls.Add(this.buttonOther);
            this.Controls.Add(this.buttonMaladie);
            this.Controls.Add(this.buttonHolidays);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dateTimePickerFin);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateTimePickerDebut);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxSalarie);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "F_AddDemande";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Demande";
            this.Load += new EventHandler(this.F_AddDemande_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

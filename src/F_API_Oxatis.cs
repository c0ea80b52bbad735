/*
 * Shows a small status window that imports orders through API_Oxatis as soon as the form loads and
 * again on every timer tick. Set must supply the LibGSM handle before the form is shown, because
 * Load already starts an import that hands m_GSM to Commande and API_Oxatis. Each import covers
 * the last 14 days up to now. Three labels show the launch time, the service state and the time of
 * the last completed import.
 */
using System;
using System.Windows.Forms;
using GsmLib;

namespace QUAROVIA
{
    public class F_API_Oxatis : System.Windows.Forms.Form
    {
        private Label labelMAJ;
        private Label labelServiceStatus;
        private System.Windows.Forms.Timer timer1;
        private Label labelLaunch;
        /// <summary>
        /// Stays null until Set is called; ServiceAPI passes it on as it is.
        /// </summary>
        private LibGSM m_GSM = null;
        private System.ComponentModel.IContainer components = null;

        public void ServiceAPI()
        {
            // The window ends now and starts 14 days earlier, to the same time of day: a run at
            // 10:00 on the 20th covers 10:00 on the 6th up to now.
            DateTime dateDebut = DateTime.Now - new System.TimeSpan(14, 0, 0, 0, 0);
            DateTime dateFin = DateTime.Now;
            // The static member on Commande and API_Oxatis must receive the handle before the
            // import runs.
            Commande.m_GSM = m_GSM;
            
            API_Oxatis.Set(m_GSM);            
            API_Oxatis.ImportOrderFromOxatis(dateDebut, dateFin, this);

        }
        public void StartAPI()
        {
            // The status reads as finished, and the update time is written, only once ServiceAPI
            // returns.
            ServiceAPI();
            labelServiceStatus.ForeColor = System.Drawing.Color.Green;
            labelServiceStatus.Text = "Etat du service : Terminée";
            labelMAJ.Text = "Dernière mise à jour des commandes le " + DateTime.Now.ToString();
        }

        private void F_API_Oxatis_Load(object sender, EventArgs e)
        {
            labelLaunch.Text = "Date de lancement le " + DateTime.Now.ToString();
            labelServiceStatus.ForeColor = System.Drawing.Color.Green;
            labelServiceStatus.Text = "Etat du service : Actif";
            labelMAJ.Text = "Dernière mise à jour des commandes le ???";
            // Runs the import at once on opening, then the timer repeats it.
            StartAPI();
            // The interval is 1800000 ms, which is 30 minutes. A Forms timer ticks on the UI
            // thread, so each import runs synchronously on it.
            timer1.Start();
        }
        
        private void timer1_Tick(object sender, EventArgs e)
        {
            StartAPI();
        }
        
        /// <summary>
        /// Call this before the form loads, since Load runs an import at once.
        /// </summary>
        public void Set(LibGSM GSM)
        {
            m_GSM = GSM;
        }
        // Constructeur
        public F_API_Oxatis()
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
            this.components = new System.ComponentModel.Container();
            this.labelMAJ = new Label();
            this.labelServiceStatus = new Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labelLaunch = new Label();
            this.SuspendLayout();
            // 
            // labelMAJ
            // 
            this.labelMAJ.AutoSize = true;
            this.labelMAJ.Location = new System.Drawing.Point(12, 66);
            this.labelMAJ.Name = "labelMAJ";
            this.labelMAJ.Size = new System.Drawing.Size(65, 17);
            this.labelMAJ.TabIndex = 74;
            this.labelMAJ.Text = "labelMAJ";
            // 
            // labelServiceStatus
            // 
            this.labelServiceStatus.AutoSize = true;
            this.labelServiceStatus.Location = new System.Drawing.Point(12, 38);
            this.labelServiceStatus.Name = "labelServiceStatus";
            this.labelServiceStatus.Size = new System.Drawing.Size(125, 17);
            this.labelServiceStatus.TabIndex = 75;
            this.labelServiceStatus.Text = "labelServiceStatus";
            // 
            // timer1
            // 
            this.timer1.Interval = 1800000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // labelLaunch
            // 
            this.labelLaunch.AutoSize = true;
            this.labelLaunch.Location = new System.Drawing.Point(12, 9);
            this.labelLaunch.Name = "labelLaunch";
            this.labelLaunch.Size = new System.Drawing.Size(85, 17);
            this.labelLaunch.TabIndex = 76;
            this.labelLaunch.Text = "labelLaunch";
            // 
            // F_API_Oxatis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 101);
            this.Controls.Add(this.labelLaunch);
            this.Controls.Add(this.labelServiceStatus);
            this.Controls.Add(this.labelMAJ);
            this.Name = "F_API_Oxatis";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "API Oxatis";
            this.Load += new EventHandler(this.F_API_Oxatis_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Looks up a scanned barcode and shows the product's third reference and its supplier in large
 * labels, or "Inconnu" for both when no product is found. Set must provide the LibGSM before any
 * scan. After each lookup the box is cleared and refocused so the next scan lands there.
 */
using System;
using System.Windows.Forms;
using GsmLib;

namespace QUAROVIA
{
  public class F_Scan : System.Windows.Forms.Form
  {
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.TextBox textBoxScan;
    private System.Windows.Forms.Label labelCodeBelnolia;
    private System.Windows.Forms.Label labelSupplier;
    private LibGSM m_GSM = null;
    private System.ComponentModel.IContainer components = null;

    public F_Scan()
    {
      InitializeComponent();
    }

    public void Set(LibGSM GSM)
    {
      m_GSM = GSM;
    }

    public void InitLoad()
    {
      textBoxScan.Focus();
    }

    private void F_Scan_Load(object sender, EventArgs e)
    {
      InitLoad();
    }

    private void textBoxScan_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == (char)ConsoleKey.Enter)
      {
        string ean = textBoxScan.Text;

        m_GSM.Open();
        // The finally block closes the connection even when the lookup throws; in that case the
        // box is not cleared.
        try
        {
          CProduct product = m_GSM.GetProductByReference(ean);
          if (product == null)
          {
            labelCodeBelnolia.Text = "Code belnolia : Inconnu";
            labelSupplier.Text = "Fournisseur : Inconnu";
          }
          else
          {
            labelCodeBelnolia.Text = "Code belnolia : " + product.Ref[2];
            labelSupplier.Text = "Fournisseur : " + product.Fournisseur;
          }
        }
        finally
        {
          m_GSM.Close();
        }

        textBoxScan.Text = "";
        textBoxScan.Focus();
      }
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
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.textBoxScan = new System.Windows.Forms.TextBox();
      this.labelCodeBelnolia = new System.Windows.Forms.Label();
      this.labelSupplier = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.SuspendLayout();
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.pictureBox1.Location = new System.Drawing.Point(1455, 13);
      this.pictureBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(80, 74);
      this.pictureBox1.TabIndex = 4;
      this.pictureBox1.TabStop = false;
      // 
      // textBoxScan
      // 
      this.textBoxScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 72F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.textBoxScan.Location = new System.Drawing.Point(199, 218);
      this.textBoxScan.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.textBoxScan.Name = "textBoxScan";
      this.textBoxScan.Size = new System.Drawing.Size(1116, 143);
      this.textBoxScan.TabIndex = 5;
      this.textBoxScan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxScan_KeyPress);
      // 
      // labelCodeBelnolia
      // 
      this.labelCodeBelnolia.AutoSize = true;
      this.labelCodeBelnolia.Font = new System.Drawing.Font("Microsoft Sans Serif", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelCodeBelnolia.Location = new System.Drawing.Point(26, 500);
      this.labelCodeBelnolia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labelCodeBelnolia.Name = "labelCodeBelnolia";
      this.labelCodeBelnolia.Size = new System.Drawing.Size(818, 135);
      this.labelCodeBelnolia.TabIndex = 6;
      this.labelCodeBelnolia.Text = "Code belnolia :";
      // 
      // labelSupplier
      // 
      this.labelSupplier.AutoSize = true;
      this.labelSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelSupplier.Location = new System.Drawing.Point(26, 708);
      this.labelSupplier.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.labelSupplier.Name = "labelSupplier";
      this.labelSupplier.Size = new System.Drawing.Size(770, 135);
      this.labelSupplier.TabIndex = 7;
      this.labelSupplier.Text = "Fournisseur :";
      // 
      // F_Scan
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1548, 940);
      this.Controls.Add(this.labelSupplier);
      this.Controls.Add(this.labelCodeBelnolia);
      this.Controls.Add(this.textBoxScan);
      this.Controls.Add(this.pictureBox1);
      this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.Name = "F_Scan";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Scan code-barres";
      this.Load += new System.EventHandler(this.F_Scan_Load);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}

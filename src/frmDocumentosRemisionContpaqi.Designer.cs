namespace Presentation.Formularios
{
    partial class frmDocumentosRemisionContpaqi
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblElemento = new System.Windows.Forms.Label();
            this.lstArchivos = new System.Windows.Forms.ListBox();
            this.btnAbrir = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblElemento
            // 
            this.lblElemento.AutoSize = true;
            this.lblElemento.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblElemento.Location = new System.Drawing.Point(12, 12);
            this.lblElemento.Name = "lblElemento";
            // 
            // lstArchivos
            // 
            this.lstArchivos.Location = new System.Drawing.Point(12, 40);
            this.lstArchivos.Name = "lstArchivos";
            this.lstArchivos.Size = new System.Drawing.Size(560, 160);
            this.lstArchivos.TabIndex = 0;
            this.lstArchivos.DoubleClick += new System.EventHandler(this.lstArchivos_DoubleClick);
            // 
            // btnAbrir
            // 
            this.btnAbrir.Location = new System.Drawing.Point(472, 208);
            this.btnAbrir.Name = "btnAbrir";
            this.btnAbrir.Size = new System.Drawing.Size(100, 26);
            this.btnAbrir.TabIndex = 1;
            this.btnAbrir.Text = "&Abrir";
            this.btnAbrir.Click += new System.EventHandler(this.btnAbrir_Click);
            // 
            // frmDocumentosRemisionContpaqi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 244);
            this.Controls.Add(this.btnAbrir);
            this.Controls.Add(this.lstArchivos);
            this.Controls.Add(this.lblElemento);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDocumentosRemisionContpaqi";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Comprobantes";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDocumentosRemisionContpaqi_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblElemento;
        private System.Windows.Forms.ListBox lstArchivos;
        private System.Windows.Forms.Button btnAbrir;
    }
}

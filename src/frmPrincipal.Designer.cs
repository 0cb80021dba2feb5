namespace Presentation.Formularios
{
    partial class frmPrincipal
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
            this.panelAccesos = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRemision = new System.Windows.Forms.Button();
            this.btnCreditos = new System.Windows.Forms.Button();
            this.tabRemisiones = new System.Windows.Forms.TabControl();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblSesion = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // Facturar ticket: day, folio and button
            // 
            this.dtpFechaTicket = new System.Windows.Forms.DateTimePicker();
            this.dtpFechaTicket.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFechaTicket.Name = "dtpFechaTicket";
            this.dtpFechaTicket.Width = 100;
            this.txtFolioTicket = new System.Windows.Forms.TextBox();
            this.txtFolioTicket.Name = "txtFolioTicket";
            this.txtFolioTicket.Width = 70;
            this.txtFolioTicket.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Common.Utils.Utils.soloNumeros);
            this.btnFacturarTicket = new System.Windows.Forms.Button();
            this.btnFacturarTicket.AutoSize = true;
            this.btnFacturarTicket.Name = "btnFacturarTicket";
            this.btnFacturarTicket.Text = "Facturar ticket";
            this.btnFacturarTicket.Click += new System.EventHandler(this.btnFacturarTicket_Click);
            this.panelAccesos.Controls.AddRange(new System.Windows.Forms.Control[] { this.dtpFechaTicket, this.txtFolioTicket, this.btnFacturarTicket });
            // 
            // panelAccesos
            // 
            this.panelAccesos.Controls.Add(this.btnRemision);
            this.panelAccesos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAccesos.Height = 40;
            this.panelAccesos.Name = "panelAccesos";
            this.panelAccesos.Padding = new System.Windows.Forms.Padding(4);
            this.panelAccesos.Controls.Add(this.btnCreditos);
            // 
            // btnCreditos
            // 
            this.btnCreditos.AutoSize = true;
            this.btnCreditos.Name = "btnCreditos";
            this.btnCreditos.Text = "Créditos";
            this.btnCreditos.Click += new System.EventHandler(this.btnCreditos_Click);
            // 
            // btnRemision
            // 
            this.btnRemision.Name = "btnRemision";
            this.btnRemision.Size = new System.Drawing.Size(110, 28);
            this.btnRemision.Text = "&Remisión";
            this.btnRemision.Click += new System.EventHandler(this.btnRemision_Click);
            // 
            // tabRemisiones
            // 
            this.tabRemisiones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabRemisiones.Name = "tabRemisiones";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lblSesion });
            this.statusStrip.Name = "statusStrip";
            // 
            // lblSesion
            // 
            this.lblSesion.Name = "lblSesion";
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.tabRemisiones);
            this.Controls.Add(this.panelAccesos);
            this.Controls.Add(this.statusStrip);
            this.Name = "frmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ventas";
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel panelAccesos;
        private System.Windows.Forms.Button btnRemision;
        private System.Windows.Forms.Button btnCreditos;
        private System.Windows.Forms.TabControl tabRemisiones;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblSesion;
        private System.Windows.Forms.DateTimePicker dtpFechaTicket;
        private System.Windows.Forms.TextBox txtFolioTicket;
        private System.Windows.Forms.Button btnFacturarTicket;
    }
}

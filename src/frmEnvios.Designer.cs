namespace Presentation.Formularios
{
    partial class frmEnvios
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
            this.lblRemision = new System.Windows.Forms.Label();
            this.lblOrigen = new System.Windows.Forms.Label();
            this.txtSucursalOrigen = new System.Windows.Forms.TextBox();
            this.lblDestino = new System.Windows.Forms.Label();
            this.cboSucursalDestino = new System.Windows.Forms.ComboBox();
            this.lblModoEnvio = new System.Windows.Forms.Label();
            this.txtLeyendaModoEnvio = new System.Windows.Forms.TextBox();
            this.lblComentarios = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblRemision
            // 
            this.lblRemision.AutoSize = true;
            this.lblRemision.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblRemision.Location = new System.Drawing.Point(12, 12);
            this.lblRemision.Name = "lblRemision";
            // 
            // lblOrigen
            // 
            this.lblOrigen.AutoSize = true;
            this.lblOrigen.Location = new System.Drawing.Point(12, 48);
            this.lblOrigen.Name = "lblOrigen";
            this.lblOrigen.Text = "Sucursal origen";
            // 
            // txtSucursalOrigen
            // 
            this.txtSucursalOrigen.Location = new System.Drawing.Point(130, 45);
            this.txtSucursalOrigen.Name = "txtSucursalOrigen";
            this.txtSucursalOrigen.ReadOnly = true;
            this.txtSucursalOrigen.Size = new System.Drawing.Size(280, 20);
            this.txtSucursalOrigen.TabStop = false;
            // 
            // lblDestino
            // 
            this.lblDestino.AutoSize = true;
            this.lblDestino.Location = new System.Drawing.Point(12, 78);
            this.lblDestino.Name = "lblDestino";
            this.lblDestino.Text = "Sucursal destino";
            // 
            // cboSucursalDestino
            // 
            this.cboSucursalDestino.DisplayMember = "descripcion";
            this.cboSucursalDestino.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSucursalDestino.Location = new System.Drawing.Point(130, 75);
            this.cboSucursalDestino.Name = "cboSucursalDestino";
            this.cboSucursalDestino.Size = new System.Drawing.Size(280, 21);
            this.cboSucursalDestino.TabIndex = 0;
            this.cboSucursalDestino.ValueMember = "idSucursal";
            // 
            // lblModoEnvio
            // 
            this.lblModoEnvio.AutoSize = true;
            this.lblModoEnvio.Location = new System.Drawing.Point(12, 108);
            this.lblModoEnvio.Name = "lblModoEnvio";
            this.lblModoEnvio.Text = "Modo de envío";
            // 
            // txtLeyendaModoEnvio
            // 
            this.txtLeyendaModoEnvio.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLeyendaModoEnvio.Location = new System.Drawing.Point(130, 105);
            this.txtLeyendaModoEnvio.MaxLength = 100;
            this.txtLeyendaModoEnvio.Name = "txtLeyendaModoEnvio";
            this.txtLeyendaModoEnvio.Size = new System.Drawing.Size(280, 20);
            this.txtLeyendaModoEnvio.TabIndex = 1;
            // 
            // lblComentarios
            // 
            this.lblComentarios.AutoSize = true;
            this.lblComentarios.Location = new System.Drawing.Point(12, 138);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.Text = "Comentarios";
            // 
            // txtComentarios
            // 
            this.txtComentarios.Location = new System.Drawing.Point(130, 135);
            this.txtComentarios.MaxLength = 250;
            this.txtComentarios.Multiline = true;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(280, 60);
            this.txtComentarios.TabIndex = 2;
            // 
            // lblEstatus
            // 
            this.lblEstatus.AutoSize = true;
            this.lblEstatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblEstatus.Location = new System.Drawing.Point(12, 205);
            this.lblEstatus.Name = "lblEstatus";
            // 
            // lblMensaje
            // 
            this.lblMensaje.Location = new System.Drawing.Point(12, 228);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(398, 30);
            this.lblMensaje.Visible = false;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new System.Drawing.Point(224, 262);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(90, 30);
            this.btnGuardar.TabIndex = 3;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new System.Drawing.Point(320, 262);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(90, 30);
            this.btnSalir.TabIndex = 4;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // frmEnvios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 304);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblRemision, this.lblOrigen, this.txtSucursalOrigen, this.lblDestino, this.cboSucursalDestino, this.lblModoEnvio,
                this.txtLeyendaModoEnvio, this.lblComentarios, this.txtComentarios, this.lblEstatus, this.lblMensaje, this.btnGuardar, this.btnSalir });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEnvios";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Envío a otra sucursal";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEnvios_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblRemision;
        private System.Windows.Forms.Label lblOrigen;
        private System.Windows.Forms.TextBox txtSucursalOrigen;
        private System.Windows.Forms.Label lblDestino;
        private System.Windows.Forms.ComboBox cboSucursalDestino;
        private System.Windows.Forms.Label lblModoEnvio;
        private System.Windows.Forms.TextBox txtLeyendaModoEnvio;
        private System.Windows.Forms.Label lblComentarios;
        private System.Windows.Forms.TextBox txtComentarios;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnSalir;
    }
}

namespace Presentation.Formularios
{
    partial class frmRemision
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
            this.lblCotizacion = new System.Windows.Forms.Label();
            this.txtCotizacion = new System.Windows.Forms.TextBox();
            this.lblConsecutivo = new System.Windows.Forms.Label();
            this.txtConsecutivo = new System.Windows.Forms.TextBox();
            this.lblTipoRemision = new System.Windows.Forms.Label();
            this.cboTipoRemision = new System.Windows.Forms.ComboBox();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.imgEstatus = new System.Windows.Forms.PictureBox();
            this.btnFolioRojo = new System.Windows.Forms.Button();
            this.lblCliente = new System.Windows.Forms.Label();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.lblEntrecalles = new System.Windows.Forms.Label();
            this.txtEntrecalles = new System.Windows.Forms.TextBox();
            this.lblReferencias = new System.Windows.Forms.Label();
            this.txtReferencias = new System.Windows.Forms.TextBox();
            this.lblCintaVacia = new System.Windows.Forms.Label();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.chkMontosCeros = new System.Windows.Forms.CheckBox();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnAgregarProducto = new System.Windows.Forms.Button();
            this.btnCotizar = new System.Windows.Forms.Button();
            this.btnConvertir = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnPdf = new System.Windows.Forms.Button();
            this.btnEnviarPorCorreo = new System.Windows.Forms.Button();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.btnPagar = new System.Windows.Forms.Button();
            this.btnCfdi = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIva = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgEstatus)).BeginInit();
            this.layoutBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCotizacion
            // 
            this.lblCotizacion.Location = new System.Drawing.Point(12, 15);
            this.lblCotizacion.Name = "lblCotizacion";
            this.lblCotizacion.Size = new System.Drawing.Size(70, 20);
            this.lblCotizacion.Text = "Cotización:";
            // 
            // txtCotizacion
            // 
            this.txtCotizacion.Location = new System.Drawing.Point(85, 12);
            this.txtCotizacion.Name = "txtCotizacion";
            this.txtCotizacion.Size = new System.Drawing.Size(80, 20);
            this.txtCotizacion.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCotizacion_KeyDown);
            this.txtCotizacion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCotizacion_KeyPress);
            // 
            // lblConsecutivo
            // 
            this.lblConsecutivo.Location = new System.Drawing.Point(180, 15);
            this.lblConsecutivo.Name = "lblConsecutivo";
            this.lblConsecutivo.Size = new System.Drawing.Size(65, 20);
            this.lblConsecutivo.Text = "Remisión:";
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.Location = new System.Drawing.Point(250, 12);
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.Size = new System.Drawing.Size(80, 20);
            this.txtConsecutivo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivo_KeyDown);
            this.txtConsecutivo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivo_KeyPress);
            // 
            // lblTipoRemision
            // 
            this.lblTipoRemision.Location = new System.Drawing.Point(345, 15);
            this.lblTipoRemision.Name = "lblTipoRemision";
            this.lblTipoRemision.Size = new System.Drawing.Size(40, 20);
            this.lblTipoRemision.Text = "Tipo:";
            // 
            // cboTipoRemision
            // 
            this.cboTipoRemision.Location = new System.Drawing.Point(390, 12);
            this.cboTipoRemision.Name = "cboTipoRemision";
            this.cboTipoRemision.Size = new System.Drawing.Size(160, 21);
            this.cboTipoRemision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblEstatus
            // 
            this.lblEstatus.Location = new System.Drawing.Point(570, 15);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(200, 20);
            this.lblEstatus.Text = "";
            this.lblEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // imgEstatus
            // 
            this.imgEstatus.Location = new System.Drawing.Point(780, 8);
            this.imgEstatus.Name = "imgEstatus";
            this.imgEstatus.Size = new System.Drawing.Size(32, 32);
            this.imgEstatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // btnFolioRojo
            // 
            this.btnFolioRojo.Location = new System.Drawing.Point(820, 10);
            this.btnFolioRojo.Name = "btnFolioRojo";
            this.btnFolioRojo.Size = new System.Drawing.Size(100, 26);
            this.btnFolioRojo.Text = "Folio rojo";
            this.btnFolioRojo.Visible = false;
            // 
            // lblCliente
            // 
            this.lblCliente.Location = new System.Drawing.Point(12, 50);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(70, 20);
            this.lblCliente.Text = "Cliente (F7):";
            // 
            // txtCliente
            // 
            this.txtCliente.Location = new System.Drawing.Point(85, 47);
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.Size = new System.Drawing.Size(465, 20);
            this.txtCliente.ReadOnly = true;
            // 
            // lblDireccion
            // 
            this.lblDireccion.Location = new System.Drawing.Point(12, 77);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.Size = new System.Drawing.Size(70, 20);
            this.lblDireccion.Text = "Dirección:";
            // 
            // txtDireccion
            // 
            this.txtDireccion.Location = new System.Drawing.Point(85, 74);
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.Size = new System.Drawing.Size(465, 20);
            // 
            // lblEntrecalles
            // 
            this.lblEntrecalles.Location = new System.Drawing.Point(12, 104);
            this.lblEntrecalles.Name = "lblEntrecalles";
            this.lblEntrecalles.Size = new System.Drawing.Size(70, 20);
            this.lblEntrecalles.Text = "Entre calles:";
            // 
            // txtEntrecalles
            // 
            this.txtEntrecalles.Location = new System.Drawing.Point(85, 101);
            this.txtEntrecalles.Name = "txtEntrecalles";
            this.txtEntrecalles.Size = new System.Drawing.Size(465, 20);
            // 
            // lblReferencias
            // 
            this.lblReferencias.Location = new System.Drawing.Point(12, 131);
            this.lblReferencias.Name = "lblReferencias";
            this.lblReferencias.Size = new System.Drawing.Size(70, 20);
            this.lblReferencias.Text = "Referencias:";
            // 
            // txtReferencias
            // 
            this.txtReferencias.Location = new System.Drawing.Point(85, 128);
            this.txtReferencias.Name = "txtReferencias";
            this.txtReferencias.Size = new System.Drawing.Size(465, 20);
            // 
            // lblCintaVacia
            // 
            this.lblCintaVacia.Location = new System.Drawing.Point(570, 50);
            this.lblCintaVacia.Name = "lblCintaVacia";
            this.lblCintaVacia.Size = new System.Drawing.Size(350, 20);
            this.lblCintaVacia.Text = "Pedido en cinta, pendiente de envío";
            this.lblCintaVacia.Visible = false;
            // 
            // lblMensaje
            // 
            this.lblMensaje.Location = new System.Drawing.Point(570, 77);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(350, 20);
            this.lblMensaje.Text = "";
            this.lblMensaje.Visible = false;
            // 
            // chkMontosCeros
            // 
            this.chkMontosCeros.Location = new System.Drawing.Point(570, 128);
            this.chkMontosCeros.Name = "chkMontosCeros";
            this.chkMontosCeros.Size = new System.Drawing.Size(150, 20);
            this.chkMontosCeros.Text = "Montos en ceros";
            // 
            // dgvProductos
            // 
            this.dgvProductos.Location = new System.Drawing.Point(12, 160);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.Size = new System.Drawing.Size(1040, 330);
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colCodigo, this.colDescripcion, this.colCantidad, this.colPrecio, this.colIva, this.colTotal });
            this.dgvProductos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductos_CellEndEdit);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(850, 500);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(60, 20);
            this.lblTotal.Text = "Total:";
            this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(910, 497);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(140, 20);
            this.txtTotal.ReadOnly = true;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // colCodigo
            // 
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.Width = 90;
            // 
            // colDescripcion
            // 
            this.colDescripcion.HeaderText = "Descripción";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.Width = 380;
            this.colDescripcion.ReadOnly = true;
            // 
            // colCantidad
            // 
            this.colCantidad.HeaderText = "Cantidad";
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.Width = 90;
            // 
            // colPrecio
            // 
            this.colPrecio.HeaderText = "Precio";
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.Width = 110;
            this.colPrecio.ReadOnly = true;
            // 
            // colIva
            // 
            this.colIva.HeaderText = "IVA";
            this.colIva.Name = "colIva";
            this.colIva.Width = 100;
            this.colIva.ReadOnly = true;
            // 
            // colTotal
            // 
            this.colTotal.HeaderText = "Total";
            this.colTotal.Name = "colTotal";
            this.colTotal.Width = 120;
            this.colTotal.ReadOnly = true;
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnNueva, this.btnAgregarProducto, this.btnCotizar, this.btnConvertir, this.btnImprimir, this.btnPdf, this.btnEnviarPorCorreo, this.btnEnviar, this.btnPagar, this.btnCfdi, this.btnCancelar });
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1064, 40);
            // 
            // btnNueva
            // 
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.Size = new System.Drawing.Size(92, 30);
            this.btnNueva.Text = "&Nueva";
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            // 
            // btnAgregarProducto
            // 
            this.btnAgregarProducto.Name = "btnAgregarProducto";
            this.btnAgregarProducto.Size = new System.Drawing.Size(120, 30);
            this.btnAgregarProducto.Text = "&Agregar producto";
            this.btnAgregarProducto.Click += new System.EventHandler(this.btnAgregarProducto_Click);
            // 
            // btnCotizar
            // 
            this.btnCotizar.Name = "btnCotizar";
            this.btnCotizar.Size = new System.Drawing.Size(92, 30);
            this.btnCotizar.Text = "C&otizar";
            this.btnCotizar.Click += new System.EventHandler(this.btnCotizar_Click);
            // 
            // btnConvertir
            // 
            this.btnConvertir.Name = "btnConvertir";
            this.btnConvertir.Size = new System.Drawing.Size(92, 30);
            this.btnConvertir.Text = "Con&vertir en...";
            this.btnConvertir.Click += new System.EventHandler(this.btnConvertir_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(92, 30);
            this.btnImprimir.Text = "&Imprimir";
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnPdf
            // 
            this.btnPdf.Name = "btnPdf";
            this.btnPdf.Size = new System.Drawing.Size(92, 30);
            this.btnPdf.Text = "P&DF";
            this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
            // 
            // btnEnviarPorCorreo
            // 
            this.btnEnviarPorCorreo.Name = "btnEnviarPorCorreo";
            this.btnEnviarPorCorreo.Size = new System.Drawing.Size(92, 30);
            this.btnEnviarPorCorreo.Text = "Co&rreo";
            this.btnEnviarPorCorreo.Click += new System.EventHandler(this.btnEnviarPorCorreo_Click);
            // 
            // btnEnviar
            // 
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(92, 30);
            this.btnEnviar.Text = "&Enviar";
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // btnPagar
            // 
            this.btnPagar.Name = "btnPagar";
            this.btnPagar.Size = new System.Drawing.Size(92, 30);
            this.btnPagar.Text = "&Pagar";
            this.btnPagar.Click += new System.EventHandler(this.btnPagar_Click);
            // 
            // btnCfdi
            // 
            this.btnCfdi.Name = "btnCfdi";
            this.btnCfdi.Size = new System.Drawing.Size(92, 30);
            this.btnCfdi.Text = "CF&DI";
            this.btnCfdi.Click += new System.EventHandler(this.btnCfdi_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(92, 30);
            this.btnCancelar.Text = "Cancelar";
            // 
            // frmRemision
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1064, 570);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.chkMontosCeros);
            this.Controls.Add(this.lblMensaje);
            this.Controls.Add(this.lblCintaVacia);
            this.Controls.Add(this.txtReferencias);
            this.Controls.Add(this.lblReferencias);
            this.Controls.Add(this.txtEntrecalles);
            this.Controls.Add(this.lblEntrecalles);
            this.Controls.Add(this.txtDireccion);
            this.Controls.Add(this.lblDireccion);
            this.Controls.Add(this.txtCliente);
            this.Controls.Add(this.lblCliente);
            this.Controls.Add(this.btnFolioRojo);
            this.Controls.Add(this.imgEstatus);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.cboTipoRemision);
            this.Controls.Add(this.lblTipoRemision);
            this.Controls.Add(this.txtConsecutivo);
            this.Controls.Add(this.lblConsecutivo);
            this.Controls.Add(this.txtCotizacion);
            this.Controls.Add(this.lblCotizacion);
            this.Controls.Add(this.layoutBotones);
            this.KeyPreview = true;
            this.Name = "frmRemision";
            this.Text = "Remisión";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRemision_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgEstatus)).EndInit();
            this.layoutBotones.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCotizacion;
        private System.Windows.Forms.TextBox txtCotizacion;
        private System.Windows.Forms.Label lblConsecutivo;
        private System.Windows.Forms.TextBox txtConsecutivo;
        private System.Windows.Forms.Label lblTipoRemision;
        private System.Windows.Forms.ComboBox cboTipoRemision;
        private System.Windows.Forms.Label lblEstatus;
        private System.Windows.Forms.PictureBox imgEstatus;
        private System.Windows.Forms.Button btnFolioRojo;
        private System.Windows.Forms.Label lblCliente;
        private System.Windows.Forms.TextBox txtCliente;
        private System.Windows.Forms.Label lblDireccion;
        private System.Windows.Forms.TextBox txtDireccion;
        private System.Windows.Forms.Label lblEntrecalles;
        private System.Windows.Forms.TextBox txtEntrecalles;
        private System.Windows.Forms.Label lblReferencias;
        private System.Windows.Forms.TextBox txtReferencias;
        private System.Windows.Forms.Label lblCintaVacia;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.CheckBox chkMontosCeros;
        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Button btnNueva;
        private System.Windows.Forms.Button btnAgregarProducto;
        private System.Windows.Forms.Button btnCotizar;
        private System.Windows.Forms.Button btnConvertir;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.Button btnPdf;
        private System.Windows.Forms.Button btnEnviarPorCorreo;
        private System.Windows.Forms.Button btnEnviar;
        private System.Windows.Forms.Button btnPagar;
        private System.Windows.Forms.Button btnCfdi;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIva;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
    }
}

namespace Presentation.Formularios
{
    partial class frmCatalogoDatosFiscales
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
            this.lblBuscar = new System.Windows.Forms.Label();
            this.txtBuscar = new System.Windows.Forms.TextBox();
            this.btnSeleccionar = new System.Windows.Forms.Button();
            this.dgvDatosFiscales = new System.Windows.Forms.DataGridView();
            this.colIdDatosFiscales = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRfc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigoPostal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCorreo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatosFiscales)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBuscar
            // 
            this.lblBuscar.AutoSize = true;
            this.lblBuscar.Location = new System.Drawing.Point(12, 15);
            this.lblBuscar.Name = "lblBuscar";
            this.lblBuscar.Text = "RFC o nombre:";
            // 
            // txtBuscar
            // 
            this.txtBuscar.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBuscar.Location = new System.Drawing.Point(100, 12);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(380, 20);
            this.txtBuscar.TabIndex = 0;
            this.txtBuscar.TextChanged += new System.EventHandler(this.txtBuscar_TextChanged);
            // 
            // btnSeleccionar
            // 
            this.btnSeleccionar.Location = new System.Drawing.Point(640, 10);
            this.btnSeleccionar.Name = "btnSeleccionar";
            this.btnSeleccionar.Size = new System.Drawing.Size(100, 24);
            this.btnSeleccionar.TabIndex = 2;
            this.btnSeleccionar.Text = "&Seleccionar";
            this.btnSeleccionar.Click += new System.EventHandler(this.btnSeleccionar_Click);
            // 
            // dgvDatosFiscales
            // 
            this.dgvDatosFiscales.AllowUserToAddRows = false;
            this.dgvDatosFiscales.AllowUserToDeleteRows = false;
            this.dgvDatosFiscales.AutoGenerateColumns = false;
            this.dgvDatosFiscales.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdDatosFiscales,
            this.colRfc,
            this.colNombre,
            this.colCodigoPostal,
            this.colCorreo});
            this.dgvDatosFiscales.Location = new System.Drawing.Point(12, 42);
            this.dgvDatosFiscales.MultiSelect = false;
            this.dgvDatosFiscales.Name = "dgvDatosFiscales";
            this.dgvDatosFiscales.ReadOnly = true;
            this.dgvDatosFiscales.RowHeadersVisible = false;
            this.dgvDatosFiscales.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDatosFiscales.Size = new System.Drawing.Size(728, 330);
            this.dgvDatosFiscales.TabIndex = 1;
            this.dgvDatosFiscales.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDatosFiscales_CellDoubleClick);
            // 
            // columns
            // 
            this.colIdDatosFiscales.DataPropertyName = "idDatosFiscales";
            this.colIdDatosFiscales.Name = "colIdDatosFiscales";
            this.colIdDatosFiscales.Visible = false;
            this.colRfc.DataPropertyName = "rfc";
            this.colRfc.HeaderText = "RFC";
            this.colRfc.Name = "colRfc";
            this.colRfc.Width = 120;
            this.colNombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNombre.DataPropertyName = "nombreRazonSocial";
            this.colNombre.HeaderText = "NOMBRE / RAZÓN SOCIAL";
            this.colNombre.Name = "colNombre";
            this.colCodigoPostal.DataPropertyName = "codigoPostal";
            this.colCodigoPostal.HeaderText = "C.P.";
            this.colCodigoPostal.Name = "colCodigoPostal";
            this.colCodigoPostal.Width = 70;
            this.colCorreo.DataPropertyName = "correo";
            this.colCorreo.HeaderText = "CORREO";
            this.colCorreo.Name = "colCorreo";
            this.colCorreo.Width = 180;
            // 
            // frmCatalogoDatosFiscales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 384);
            this.Controls.Add(this.dgvDatosFiscales);
            this.Controls.Add(this.btnSeleccionar);
            this.Controls.Add(this.txtBuscar);
            this.Controls.Add(this.lblBuscar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCatalogoDatosFiscales";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Catálogo de datos fiscales";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCatalogoDatosFiscales_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDatosFiscales)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBuscar;
        private System.Windows.Forms.TextBox txtBuscar;
        private System.Windows.Forms.Button btnSeleccionar;
        private System.Windows.Forms.DataGridView dgvDatosFiscales;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdDatosFiscales;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRfc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigoPostal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCorreo;
    }
}

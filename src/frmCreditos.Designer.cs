namespace Presentation.Formularios
{
    partial class frmCreditos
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreditos));
            this.dgvMovimientos = new System.Windows.Forms.DataGridView();
            this.colSeleccionar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIdMovimientoCredito = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdSaldoFavor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComentarios = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMontoInicial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMontoFinal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProcesado = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIdRemision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbSaldo = new System.Windows.Forms.GroupBox();
            this.txtReferencia = new System.Windows.Forms.TextBox();
            this.lblReferencia = new System.Windows.Forms.Label();
            this.cboFormaPago = new System.Windows.Forms.ComboBox();
            this.lblMetodoAbono = new System.Windows.Forms.Label();
            this.txtMontoSeleccionado = new System.Windows.Forms.TextBox();
            this.lblMontoSeleccionado = new System.Windows.Forms.Label();
            this.txtMontoFavor = new System.Windows.Forms.TextBox();
            this.lblMonto = new System.Windows.Forms.Label();
            this.lblFolio = new System.Windows.Forms.Label();
            this.txtConsecutivoElemento = new System.Windows.Forms.TextBox();
            this.cboSucursal = new System.Windows.Forms.ComboBox();
            this.lblSucursal = new System.Windows.Forms.Label();
            this.txtMontoOrigen = new System.Windows.Forms.TextBox();
            this.cboOrigen = new System.Windows.Forms.ComboBox();
            this.lblOrigen = new System.Windows.Forms.Label();
            this.cboTipo = new System.Windows.Forms.ComboBox();
            this.lblTipo = new System.Windows.Forms.Label();
            this.lblComentarios = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.lblMontoOrigen = new System.Windows.Forms.Label();
            this.lblFechaOrigen = new System.Windows.Forms.Label();
            this.txtFechaOrigen = new System.Windows.Forms.DateTimePicker();
            this.gbCliente = new System.Windows.Forms.GroupBox();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.lblCliente = new System.Windows.Forms.Label();
            this.txtSaldoActual = new System.Windows.Forms.TextBox();
            this.lblSaldoActual = new System.Windows.Forms.Label();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.panelMontos = new System.Windows.Forms.Panel();
            this.txtMontoDisponible = new System.Windows.Forms.TextBox();
            this.lblDisponible = new System.Windows.Forms.Label();
            this.txtCreditoMaximo = new System.Windows.Forms.TextBox();
            this.lblSaldoMaximo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMovimientos)).BeginInit();
            this.gbSaldo.SuspendLayout();
            this.gbCliente.SuspendLayout();
            this.layoutBotones.SuspendLayout();
            this.panelMontos.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvMovimientos
            // 
            this.dgvMovimientos.AllowUserToAddRows = false;
            this.dgvMovimientos.AllowUserToDeleteRows = false;
            this.dgvMovimientos.AllowUserToResizeColumns = false;
            this.dgvMovimientos.AllowUserToResizeRows = false;
            this.dgvMovimientos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMovimientos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvMovimientos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMovimientos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvMovimientos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvMovimientos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvMovimientos.ColumnHeadersHeight = 35;
            this.dgvMovimientos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvMovimientos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSeleccionar,
            this.colIdMovimientoCredito,
            this.colIdSaldoFavor,
            this.colTipo,
            this.colOrigen,
            this.colFechaOrigen,
            this.colFolio,
            this.colComentarios,
            this.colMontoInicial,
            this.colMonto,
            this.colMontoFinal,
            this.colFechaCreacion,
            this.colUsuarioCreacion,
            this.colProcesado,
            this.colIdRemision});
            this.dgvMovimientos.EnableHeadersVisualStyles = false;
            this.dgvMovimientos.Location = new System.Drawing.Point(12, 287);
            this.dgvMovimientos.MultiSelect = false;
            this.dgvMovimientos.Name = "dgvMovimientos";
            this.dgvMovimientos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvMovimientos.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvMovimientos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvMovimientos.RowTemplate.Height = 24;
            this.dgvMovimientos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMovimientos.Size = new System.Drawing.Size(1177, 340);
            this.dgvMovimientos.TabIndex = 128;
            this.dgvMovimientos.TabStop = false;
            this.dgvMovimientos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMovimientos_CellEndEdit);
            this.dgvMovimientos.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMovimientos_DataBindingComplete);
            this.dgvMovimientos.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvMovimientos_KeyUp);
            this.dgvMovimientos.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvMovimientos_MouseUp);
            // 
            // colSeleccionar
            // 
            this.colSeleccionar.DataPropertyName = "seleccionado";
            this.colSeleccionar.HeaderText = "Sel.";
            this.colSeleccionar.Name = "colSeleccionar";
            this.colSeleccionar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSeleccionar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colSeleccionar.Width = 50;
            // 
            // colIdMovimientoCredito
            // 
            this.colIdMovimientoCredito.DataPropertyName = "idMovimientoCredito";
            this.colIdMovimientoCredito.HeaderText = "idMovimientoCredito";
            this.colIdMovimientoCredito.Name = "colIdMovimientoCredito";
            this.colIdMovimientoCredito.ReadOnly = true;
            this.colIdMovimientoCredito.Visible = false;
            // 
            // colIdSaldoFavor
            // 
            this.colIdSaldoFavor.DataPropertyName = "idSaldoFavor";
            this.colIdSaldoFavor.HeaderText = "idSaldoFavor";
            this.colIdSaldoFavor.Name = "colIdSaldoFavor";
            this.colIdSaldoFavor.ReadOnly = true;
            this.colIdSaldoFavor.Visible = false;
            // 
            // colTipo
            // 
            this.colTipo.DataPropertyName = "tipo";
            this.colTipo.HeaderText = "Tipo";
            this.colTipo.Name = "colTipo";
            this.colTipo.ReadOnly = true;
            this.colTipo.Width = 80;
            // 
            // colOrigen
            // 
            this.colOrigen.DataPropertyName = "origen";
            this.colOrigen.HeaderText = "Origen";
            this.colOrigen.Name = "colOrigen";
            this.colOrigen.ReadOnly = true;
            this.colOrigen.Width = 90;
            // 
            // colFechaOrigen
            // 
            this.colFechaOrigen.DataPropertyName = "fechaOrigen";
            dataGridViewCellStyle3.Format = "d";
            dataGridViewCellStyle3.NullValue = null;
            this.colFechaOrigen.DefaultCellStyle = dataGridViewCellStyle3;
            this.colFechaOrigen.HeaderText = "F. Origen";
            this.colFechaOrigen.Name = "colFechaOrigen";
            this.colFechaOrigen.ReadOnly = true;
            this.colFechaOrigen.Width = 80;
            // 
            // colFolio
            // 
            this.colFolio.DataPropertyName = "folio";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "00000";
            this.colFolio.DefaultCellStyle = dataGridViewCellStyle4;
            this.colFolio.HeaderText = "Folio";
            this.colFolio.Name = "colFolio";
            this.colFolio.ReadOnly = true;
            this.colFolio.Width = 80;
            // 
            // colComentarios
            // 
            this.colComentarios.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colComentarios.DataPropertyName = "comentarios";
            this.colComentarios.HeaderText = "Comentarios";
            this.colComentarios.Name = "colComentarios";
            this.colComentarios.ReadOnly = true;
            // 
            // colMontoInicial
            // 
            this.colMontoInicial.DataPropertyName = "montoInicial";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "C2";
            dataGridViewCellStyle5.NullValue = null;
            this.colMontoInicial.DefaultCellStyle = dataGridViewCellStyle5;
            this.colMontoInicial.HeaderText = "M. Inicial";
            this.colMontoInicial.Name = "colMontoInicial";
            this.colMontoInicial.ReadOnly = true;
            this.colMontoInicial.Width = 85;
            // 
            // colMonto
            // 
            this.colMonto.DataPropertyName = "monto";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "C2";
            this.colMonto.DefaultCellStyle = dataGridViewCellStyle6;
            this.colMonto.HeaderText = "Monto";
            this.colMonto.Name = "colMonto";
            this.colMonto.ReadOnly = true;
            this.colMonto.Width = 85;
            // 
            // colMontoFinal
            // 
            this.colMontoFinal.DataPropertyName = "montoFinal";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "C2";
            this.colMontoFinal.DefaultCellStyle = dataGridViewCellStyle7;
            this.colMontoFinal.HeaderText = "M. Final";
            this.colMontoFinal.Name = "colMontoFinal";
            this.colMontoFinal.ReadOnly = true;
            this.colMontoFinal.Width = 85;
            // 
            // colFechaCreacion
            // 
            this.colFechaCreacion.DataPropertyName = "fechaCreacion";
            this.colFechaCreacion.HeaderText = "F. Creacion";
            this.colFechaCreacion.Name = "colFechaCreacion";
            this.colFechaCreacion.ReadOnly = true;
            this.colFechaCreacion.Width = 145;
            // 
            // colUsuarioCreacion
            // 
            this.colUsuarioCreacion.DataPropertyName = "usuarioCreacion";
            this.colUsuarioCreacion.HeaderText = "Usuario";
            this.colUsuarioCreacion.Name = "colUsuarioCreacion";
            this.colUsuarioCreacion.ReadOnly = true;
            this.colUsuarioCreacion.Width = 90;
            // 
            // colProcesado
            // 
            this.colProcesado.DataPropertyName = "procesado";
            this.colProcesado.HeaderText = "Proc.";
            this.colProcesado.Name = "colProcesado";
            this.colProcesado.ReadOnly = true;
            this.colProcesado.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colProcesado.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colProcesado.Visible = false;
            this.colProcesado.Width = 70;
            // 
            // colIdRemision
            // 
            this.colIdRemision.DataPropertyName = "idRemision";
            this.colIdRemision.HeaderText = "idRemision";
            this.colIdRemision.Name = "colIdRemision";
            this.colIdRemision.ReadOnly = true;
            this.colIdRemision.Visible = false;
            // 
            // gbSaldo
            // 
            this.gbSaldo.Controls.Add(this.txtReferencia);
            this.gbSaldo.Controls.Add(this.lblReferencia);
            this.gbSaldo.Controls.Add(this.cboFormaPago);
            this.gbSaldo.Controls.Add(this.lblMetodoAbono);
            this.gbSaldo.Controls.Add(this.txtMontoSeleccionado);
            this.gbSaldo.Controls.Add(this.lblMontoSeleccionado);
            this.gbSaldo.Controls.Add(this.txtMontoFavor);
            this.gbSaldo.Controls.Add(this.lblMonto);
            this.gbSaldo.Controls.Add(this.lblFolio);
            this.gbSaldo.Controls.Add(this.txtConsecutivoElemento);
            this.gbSaldo.Controls.Add(this.cboSucursal);
            this.gbSaldo.Controls.Add(this.lblSucursal);
            this.gbSaldo.Controls.Add(this.txtMontoOrigen);
            this.gbSaldo.Controls.Add(this.cboOrigen);
            this.gbSaldo.Controls.Add(this.lblOrigen);
            this.gbSaldo.Controls.Add(this.cboTipo);
            this.gbSaldo.Controls.Add(this.lblTipo);
            this.gbSaldo.Controls.Add(this.lblComentarios);
            this.gbSaldo.Controls.Add(this.txtComentarios);
            this.gbSaldo.Controls.Add(this.lblMontoOrigen);
            this.gbSaldo.Controls.Add(this.lblFechaOrigen);
            this.gbSaldo.Controls.Add(this.txtFechaOrigen);
            this.gbSaldo.Location = new System.Drawing.Point(12, 109);
            this.gbSaldo.Name = "gbSaldo";
            this.gbSaldo.Size = new System.Drawing.Size(1177, 166);
            this.gbSaldo.TabIndex = 130;
            this.gbSaldo.TabStop = false;
            this.gbSaldo.Text = "Información Saldo";
            // 
            // txtReferencia
            // 
            this.txtReferencia.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtReferencia.Enabled = false;
            this.txtReferencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold);
            this.txtReferencia.Location = new System.Drawing.Point(329, 82);
            this.txtReferencia.MaxLength = 20;
            this.txtReferencia.Name = "txtReferencia";
            this.txtReferencia.Size = new System.Drawing.Size(240, 30);
            this.txtReferencia.TabIndex = 137;
            // 
            // lblReferencia
            // 
            this.lblReferencia.AutoSize = true;
            this.lblReferencia.BackColor = System.Drawing.Color.Transparent;
            this.lblReferencia.Location = new System.Drawing.Point(326, 66);
            this.lblReferencia.Name = "lblReferencia";
            this.lblReferencia.Size = new System.Drawing.Size(59, 13);
            this.lblReferencia.TabIndex = 139;
            this.lblReferencia.Text = "Referencia";
            // 
            // cboFormaPago
            // 
            this.cboFormaPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormaPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.2F, System.Drawing.FontStyle.Bold);
            this.cboFormaPago.FormattingEnabled = true;
            this.cboFormaPago.Location = new System.Drawing.Point(10, 82);
            this.cboFormaPago.Name = "cboFormaPago";
            this.cboFormaPago.Size = new System.Drawing.Size(313, 30);
            this.cboFormaPago.TabIndex = 136;
            this.cboFormaPago.SelectedValueChanged += new System.EventHandler(this.cboFormaPago_SelectedValueChanged);
            // 
            // lblMetodoAbono
            // 
            this.lblMetodoAbono.AutoSize = true;
            this.lblMetodoAbono.BackColor = System.Drawing.Color.Transparent;
            this.lblMetodoAbono.Location = new System.Drawing.Point(8, 66);
            this.lblMetodoAbono.Name = "lblMetodoAbono";
            this.lblMetodoAbono.Size = new System.Drawing.Size(77, 13);
            this.lblMetodoAbono.TabIndex = 138;
            this.lblMetodoAbono.Text = "Metodo Abono";
            // 
            // txtMontoSeleccionado
            // 
            this.txtMontoSeleccionado.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMontoSeleccionado.BackColor = System.Drawing.SystemColors.Control;
            this.txtMontoSeleccionado.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMontoSeleccionado.Location = new System.Drawing.Point(575, 83);
            this.txtMontoSeleccionado.MaxLength = 12;
            this.txtMontoSeleccionado.Name = "txtMontoSeleccionado";
            this.txtMontoSeleccionado.ReadOnly = true;
            this.txtMontoSeleccionado.Size = new System.Drawing.Size(170, 29);
            this.txtMontoSeleccionado.TabIndex = 134;
            this.txtMontoSeleccionado.Tag = "0";
            this.txtMontoSeleccionado.Text = "0.00";
            this.txtMontoSeleccionado.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMontoSeleccionado
            // 
            this.lblMontoSeleccionado.AutoSize = true;
            this.lblMontoSeleccionado.BackColor = System.Drawing.Color.Transparent;
            this.lblMontoSeleccionado.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblMontoSeleccionado.Location = new System.Drawing.Point(572, 66);
            this.lblMontoSeleccionado.Name = "lblMontoSeleccionado";
            this.lblMontoSeleccionado.Size = new System.Drawing.Size(105, 13);
            this.lblMontoSeleccionado.TabIndex = 135;
            this.lblMontoSeleccionado.Text = "Monto Seleccionado";
            this.lblMontoSeleccionado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtMontoFavor
            // 
            this.txtMontoFavor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMontoFavor.BackColor = System.Drawing.SystemColors.Control;
            this.txtMontoFavor.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMontoFavor.Location = new System.Drawing.Point(1001, 32);
            this.txtMontoFavor.MaxLength = 12;
            this.txtMontoFavor.Name = "txtMontoFavor";
            this.txtMontoFavor.Size = new System.Drawing.Size(170, 29);
            this.txtMontoFavor.TabIndex = 5;
            this.txtMontoFavor.Tag = "0";
            this.txtMontoFavor.Text = "0.00";
            this.txtMontoFavor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMontoFavor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMontoFavor_KeyPress);
            this.txtMontoFavor.Leave += new System.EventHandler(this.txtMontoFavor_Leave);
            // 
            // lblMonto
            // 
            this.lblMonto.AutoSize = true;
            this.lblMonto.BackColor = System.Drawing.Color.Transparent;
            this.lblMonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblMonto.Location = new System.Drawing.Point(997, 14);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Size = new System.Drawing.Size(37, 13);
            this.lblMonto.TabIndex = 133;
            this.lblMonto.Text = "Monto";
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.BackColor = System.Drawing.Color.Transparent;
            this.lblFolio.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblFolio.Location = new System.Drawing.Point(700, 16);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Size = new System.Drawing.Size(29, 13);
            this.lblFolio.TabIndex = 131;
            this.lblFolio.Text = "Folio";
            // 
            // txtConsecutivoElemento
            // 
            this.txtConsecutivoElemento.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConsecutivoElemento.BackColor = System.Drawing.SystemColors.Control;
            this.txtConsecutivoElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConsecutivoElemento.Location = new System.Drawing.Point(704, 32);
            this.txtConsecutivoElemento.MaxLength = 8;
            this.txtConsecutivoElemento.Name = "txtConsecutivoElemento";
            this.txtConsecutivoElemento.Size = new System.Drawing.Size(114, 29);
            this.txtConsecutivoElemento.TabIndex = 4;
            this.txtConsecutivoElemento.Tag = "0";
            this.txtConsecutivoElemento.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtConsecutivoElemento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivoElemento_KeyDown);
            this.txtConsecutivoElemento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivoElemento_KeyPress);
            // 
            // cboSucursal
            // 
            this.cboSucursal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSucursal.FormattingEnabled = true;
            this.cboSucursal.Location = new System.Drawing.Point(492, 32);
            this.cboSucursal.Name = "cboSucursal";
            this.cboSucursal.Size = new System.Drawing.Size(206, 28);
            this.cboSucursal.TabIndex = 3;
            // 
            // lblSucursal
            // 
            this.lblSucursal.AutoSize = true;
            this.lblSucursal.BackColor = System.Drawing.Color.Transparent;
            this.lblSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblSucursal.Location = new System.Drawing.Point(488, 16);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new System.Drawing.Size(48, 13);
            this.lblSucursal.TabIndex = 95;
            this.lblSucursal.Text = "Sucursal";
            // 
            // txtMontoOrigen
            // 
            this.txtMontoOrigen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMontoOrigen.BackColor = System.Drawing.SystemColors.Control;
            this.txtMontoOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMontoOrigen.Location = new System.Drawing.Point(825, 32);
            this.txtMontoOrigen.MaxLength = 12;
            this.txtMontoOrigen.Name = "txtMontoOrigen";
            this.txtMontoOrigen.ReadOnly = true;
            this.txtMontoOrigen.Size = new System.Drawing.Size(170, 29);
            this.txtMontoOrigen.TabIndex = 5;
            this.txtMontoOrigen.TabStop = false;
            this.txtMontoOrigen.Text = "0.00";
            this.txtMontoOrigen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboOrigen
            // 
            this.cboOrigen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOrigen.FormattingEnabled = true;
            this.cboOrigen.Location = new System.Drawing.Point(174, 32);
            this.cboOrigen.Name = "cboOrigen";
            this.cboOrigen.Size = new System.Drawing.Size(149, 28);
            this.cboOrigen.TabIndex = 1;
            this.cboOrigen.SelectedIndexChanged += new System.EventHandler(this.cboOrigen_SelectedIndexChanged);
            this.cboOrigen.SelectedValueChanged += new System.EventHandler(this.cboOrigen_SelectedValueChanged);
            // 
            // lblOrigen
            // 
            this.lblOrigen.AutoSize = true;
            this.lblOrigen.BackColor = System.Drawing.Color.Transparent;
            this.lblOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblOrigen.Location = new System.Drawing.Point(170, 16);
            this.lblOrigen.Name = "lblOrigen";
            this.lblOrigen.Size = new System.Drawing.Size(38, 13);
            this.lblOrigen.TabIndex = 93;
            this.lblOrigen.Text = "Origen";
            // 
            // cboTipo
            // 
            this.cboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTipo.FormattingEnabled = true;
            this.cboTipo.Items.AddRange(new object[] {
            "Generada",
            "Surtida",
            "Cancelada"});
            this.cboTipo.Location = new System.Drawing.Point(11, 32);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.Size = new System.Drawing.Size(157, 28);
            this.cboTipo.TabIndex = 0;
            this.cboTipo.SelectedValueChanged += new System.EventHandler(this.cboTipo_SelectedValueChanged);
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.BackColor = System.Drawing.Color.Transparent;
            this.lblTipo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblTipo.Location = new System.Drawing.Point(7, 16);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new System.Drawing.Size(28, 13);
            this.lblTipo.TabIndex = 90;
            this.lblTipo.Text = "Tipo";
            // 
            // lblComentarios
            // 
            this.lblComentarios.AutoSize = true;
            this.lblComentarios.BackColor = System.Drawing.Color.Transparent;
            this.lblComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblComentarios.Location = new System.Drawing.Point(8, 118);
            this.lblComentarios.Name = "lblComentarios";
            this.lblComentarios.Size = new System.Drawing.Size(65, 13);
            this.lblComentarios.TabIndex = 87;
            this.lblComentarios.Text = "Comentarios";
            // 
            // txtComentarios
            // 
            this.txtComentarios.BackColor = System.Drawing.SystemColors.Control;
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComentarios.Location = new System.Drawing.Point(11, 134);
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(1160, 26);
            this.txtComentarios.TabIndex = 6;
            // 
            // lblMontoOrigen
            // 
            this.lblMontoOrigen.AutoSize = true;
            this.lblMontoOrigen.BackColor = System.Drawing.Color.Transparent;
            this.lblMontoOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblMontoOrigen.Location = new System.Drawing.Point(821, 16);
            this.lblMontoOrigen.Name = "lblMontoOrigen";
            this.lblMontoOrigen.Size = new System.Drawing.Size(71, 13);
            this.lblMontoOrigen.TabIndex = 83;
            this.lblMontoOrigen.Text = "Monto Origen";
            // 
            // lblFechaOrigen
            // 
            this.lblFechaOrigen.AutoSize = true;
            this.lblFechaOrigen.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblFechaOrigen.Location = new System.Drawing.Point(325, 16);
            this.lblFechaOrigen.Name = "lblFechaOrigen";
            this.lblFechaOrigen.Size = new System.Drawing.Size(71, 13);
            this.lblFechaOrigen.TabIndex = 81;
            this.lblFechaOrigen.Text = "Fecha Origen";
            // 
            // txtFechaOrigen
            // 
            this.txtFechaOrigen.CustomFormat = "dd/MM/yyyy";
            this.txtFechaOrigen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaOrigen.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaOrigen.Location = new System.Drawing.Point(329, 33);
            this.txtFechaOrigen.Name = "txtFechaOrigen";
            this.txtFechaOrigen.Size = new System.Drawing.Size(154, 26);
            this.txtFechaOrigen.TabIndex = 2;
            // 
            // gbCliente
            // 
            this.gbCliente.BackColor = System.Drawing.Color.Transparent;
            this.gbCliente.Controls.Add(this.txtCliente);
            this.gbCliente.Controls.Add(this.lblCliente);
            this.gbCliente.Location = new System.Drawing.Point(12, 49);
            this.gbCliente.Name = "gbCliente";
            this.gbCliente.Size = new System.Drawing.Size(1177, 52);
            this.gbCliente.TabIndex = 129;
            this.gbCliente.TabStop = false;
            this.gbCliente.Text = "Información del Cliente";
            // 
            // txtCliente
            // 
            this.txtCliente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCliente.BackColor = System.Drawing.SystemColors.Control;
            this.txtCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCliente.Location = new System.Drawing.Point(286, 14);
            this.txtCliente.MaxLength = 7;
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.ReadOnly = true;
            this.txtCliente.Size = new System.Drawing.Size(562, 29);
            this.txtCliente.TabIndex = 57;
            this.txtCliente.TabStop = false;
            this.txtCliente.Tag = "0";
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.BackColor = System.Drawing.Color.Transparent;
            this.lblCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCliente.Location = new System.Drawing.Point(7, 20);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(65, 20);
            this.lblCliente.TabIndex = 56;
            this.lblCliente.Text = "Cliente";
            // 
            // txtSaldoActual
            // 
            this.txtSaldoActual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSaldoActual.BackColor = System.Drawing.SystemColors.Control;
            this.txtSaldoActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSaldoActual.Location = new System.Drawing.Point(454, 5);
            this.txtSaldoActual.MaxLength = 7;
            this.txtSaldoActual.Name = "txtSaldoActual";
            this.txtSaldoActual.ReadOnly = true;
            this.txtSaldoActual.Size = new System.Drawing.Size(130, 29);
            this.txtSaldoActual.TabIndex = 128;
            this.txtSaldoActual.TabStop = false;
            this.txtSaldoActual.Tag = "0";
            this.txtSaldoActual.Text = "0.00";
            this.txtSaldoActual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSaldoActual
            // 
            this.lblSaldoActual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSaldoActual.AutoSize = true;
            this.lblSaldoActual.BackColor = System.Drawing.Color.Transparent;
            this.lblSaldoActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaldoActual.Location = new System.Drawing.Point(357, 11);
            this.lblSaldoActual.Name = "lblSaldoActual";
            this.lblSaldoActual.Size = new System.Drawing.Size(98, 20);
            this.lblSaldoActual.TabIndex = 129;
            this.lblSaldoActual.Text = "Consumido";
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.btnSalir);
            this.layoutBotones.Controls.Add(this.btnRefrescar);
            this.layoutBotones.Controls.Add(this.panelMontos);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1204, 46);
            this.layoutBotones.TabIndex = 131;
            // 
            // btnNueva
            // 
            this.btnNueva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNueva.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNueva.Image = ((System.Drawing.Image)(resources.GetObject("btnNueva.Image")));
            this.btnNueva.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.Location = new System.Drawing.Point(3, 3);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.Size = new System.Drawing.Size(99, 39);
            this.btnNueva.TabIndex = 7;
            this.btnNueva.TabStop = false;
            this.btnNueva.Text = "&Nueva";
            this.btnNueva.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNueva.UseVisualStyleBackColor = true;
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Enabled = false;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(108, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(109, 39);
            this.btnGuardar.TabIndex = 8;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSalir.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSalir.Image = ((System.Drawing.Image)(resources.GetObject("btnSalir.Image")));
            this.btnSalir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalir.Location = new System.Drawing.Point(223, 3);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(88, 39);
            this.btnSalir.TabIndex = 9;
            this.btnSalir.TabStop = false;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Enabled = false;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(317, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 39);
            this.btnRefrescar.TabIndex = 11;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // panelMontos
            // 
            this.panelMontos.Controls.Add(this.txtMontoDisponible);
            this.panelMontos.Controls.Add(this.lblDisponible);
            this.panelMontos.Controls.Add(this.txtSaldoActual);
            this.panelMontos.Controls.Add(this.txtCreditoMaximo);
            this.panelMontos.Controls.Add(this.lblSaldoActual);
            this.panelMontos.Controls.Add(this.lblSaldoMaximo);
            this.panelMontos.Location = new System.Drawing.Point(366, 3);
            this.panelMontos.Name = "panelMontos";
            this.panelMontos.Size = new System.Drawing.Size(814, 39);
            this.panelMontos.TabIndex = 10;
            // 
            // txtMontoDisponible
            // 
            this.txtMontoDisponible.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMontoDisponible.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtMontoDisponible.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMontoDisponible.Location = new System.Drawing.Point(675, 5);
            this.txtMontoDisponible.MaxLength = 7;
            this.txtMontoDisponible.Name = "txtMontoDisponible";
            this.txtMontoDisponible.ReadOnly = true;
            this.txtMontoDisponible.Size = new System.Drawing.Size(130, 29);
            this.txtMontoDisponible.TabIndex = 132;
            this.txtMontoDisponible.TabStop = false;
            this.txtMontoDisponible.Tag = "0";
            this.txtMontoDisponible.Text = "0.00";
            this.txtMontoDisponible.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDisponible
            // 
            this.lblDisponible.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDisponible.AutoSize = true;
            this.lblDisponible.BackColor = System.Drawing.Color.Transparent;
            this.lblDisponible.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisponible.Location = new System.Drawing.Point(585, 11);
            this.lblDisponible.Name = "lblDisponible";
            this.lblDisponible.Size = new System.Drawing.Size(93, 20);
            this.lblDisponible.TabIndex = 133;
            this.lblDisponible.Text = "Disponible";
            // 
            // txtCreditoMaximo
            // 
            this.txtCreditoMaximo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCreditoMaximo.BackColor = System.Drawing.SystemColors.Control;
            this.txtCreditoMaximo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCreditoMaximo.Location = new System.Drawing.Point(226, 5);
            this.txtCreditoMaximo.MaxLength = 7;
            this.txtCreditoMaximo.Name = "txtCreditoMaximo";
            this.txtCreditoMaximo.ReadOnly = true;
            this.txtCreditoMaximo.Size = new System.Drawing.Size(130, 29);
            this.txtCreditoMaximo.TabIndex = 130;
            this.txtCreditoMaximo.TabStop = false;
            this.txtCreditoMaximo.Tag = "0";
            this.txtCreditoMaximo.Text = "0.00";
            this.txtCreditoMaximo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSaldoMaximo
            // 
            this.lblSaldoMaximo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSaldoMaximo.AutoSize = true;
            this.lblSaldoMaximo.BackColor = System.Drawing.Color.Transparent;
            this.lblSaldoMaximo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaldoMaximo.Location = new System.Drawing.Point(105, 11);
            this.lblSaldoMaximo.Name = "lblSaldoMaximo";
            this.lblSaldoMaximo.Size = new System.Drawing.Size(124, 20);
            this.lblSaldoMaximo.TabIndex = 131;
            this.lblSaldoMaximo.Text = "Monto Máximo";
            // 
            // frmCreditos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1204, 635);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.gbSaldo);
            this.Controls.Add(this.gbCliente);
            this.Controls.Add(this.dgvMovimientos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmCreditos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Créditos";
            this.Load += new System.EventHandler(this.frmCreditos_Load);
            this.Shown += new System.EventHandler(this.frmCreditos_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCreditos_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMovimientos)).EndInit();
            this.gbSaldo.ResumeLayout(false);
            this.gbSaldo.PerformLayout();
            this.gbCliente.ResumeLayout(false);
            this.gbCliente.PerformLayout();
            this.layoutBotones.ResumeLayout(false);
            this.panelMontos.ResumeLayout(false);
            this.panelMontos.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgvMovimientos;
        private System.Windows.Forms.GroupBox gbSaldo;
        private System.Windows.Forms.ComboBox cboOrigen;
        private System.Windows.Forms.Label lblOrigen;
        private System.Windows.Forms.ComboBox cboTipo;
        private System.Windows.Forms.Label lblTipo;
        private System.Windows.Forms.Label lblComentarios;
        private System.Windows.Forms.TextBox txtComentarios;
        private System.Windows.Forms.Label lblMontoOrigen;
        private System.Windows.Forms.Label lblFechaOrigen;
        private System.Windows.Forms.DateTimePicker txtFechaOrigen;
        private System.Windows.Forms.GroupBox gbCliente;
        public System.Windows.Forms.TextBox txtCliente;
        private System.Windows.Forms.Label lblCliente;
        private System.Windows.Forms.Label lblSaldoActual;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnNueva;
        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnSalir;
        private System.Windows.Forms.ComboBox cboSucursal;
        private System.Windows.Forms.Label lblSucursal;
        public System.Windows.Forms.TextBox txtConsecutivoElemento;
        private System.Windows.Forms.Label lblFolio;
        private System.Windows.Forms.Label lblMonto;
        private System.Windows.Forms.TextBox txtMontoOrigen;
        private System.Windows.Forms.TextBox txtMontoFavor;
        private System.Windows.Forms.TextBox txtSaldoActual;
        private System.Windows.Forms.Panel panelMontos;
        private System.Windows.Forms.TextBox txtCreditoMaximo;
        private System.Windows.Forms.Label lblSaldoMaximo;
        private System.Windows.Forms.TextBox txtMontoDisponible;
        private System.Windows.Forms.Label lblDisponible;
        private System.Windows.Forms.TextBox txtMontoSeleccionado;
        private System.Windows.Forms.Label lblMontoSeleccionado;
        private System.Windows.Forms.TextBox txtReferencia;
        private System.Windows.Forms.Label lblReferencia;
        private System.Windows.Forms.ComboBox cboFormaPago;
        private System.Windows.Forms.Label lblMetodoAbono;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSeleccionar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdMovimientoCredito;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdSaldoFavor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrigen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaOrigen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComentarios;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMontoInicial;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMonto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMontoFinal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFechaCreacion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioCreacion;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colProcesado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdRemision;
        private System.Windows.Forms.Button btnRefrescar;
    }
}

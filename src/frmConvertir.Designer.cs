namespace Presentation.Formularios
{
    partial class frmConvertir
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConvertir));
            this.btnPedidos = new System.Windows.Forms.Button();
            this.btnCreditos = new System.Windows.Forms.Button();
            this.btnNotasSinEnvio = new System.Windows.Forms.Button();
            this.btnTraspaso = new System.Windows.Forms.Button();
            this.btnOrdenCompra = new System.Windows.Forms.Button();
            this.btnOrdenTraspaso = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnPedidos
            // 
            this.btnPedidos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPedidos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnPedidos.Image = ((System.Drawing.Image)(resources.GetObject("btnPedidos.Image")));
            this.btnPedidos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPedidos.Location = new System.Drawing.Point(2, 1);
            this.btnPedidos.Name = "btnPedidos";
            this.btnPedidos.Size = new System.Drawing.Size(167, 73);
            this.btnPedidos.TabIndex = 29;
            this.btnPedidos.TabStop = false;
            this.btnPedidos.Text = "&Pedido";
            this.btnPedidos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPedidos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPedidos.UseVisualStyleBackColor = true;
            this.btnPedidos.Click += new System.EventHandler(this.btnPedidos_Click);
            // 
            // btnCreditos
            // 
            this.btnCreditos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreditos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCreditos.Image = ((System.Drawing.Image)(resources.GetObject("btnCreditos.Image")));
            this.btnCreditos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreditos.Location = new System.Drawing.Point(2, 73);
            this.btnCreditos.Name = "btnCreditos";
            this.btnCreditos.Size = new System.Drawing.Size(167, 73);
            this.btnCreditos.TabIndex = 30;
            this.btnCreditos.TabStop = false;
            this.btnCreditos.Text = "&Crédito";
            this.btnCreditos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreditos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCreditos.UseVisualStyleBackColor = true;
            this.btnCreditos.Click += new System.EventHandler(this.btnCreditos_Click);
            // 
            // btnNotasSinEnvio
            // 
            this.btnNotasSinEnvio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNotasSinEnvio.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNotasSinEnvio.Image = ((System.Drawing.Image)(resources.GetObject("btnNotasSinEnvio.Image")));
            this.btnNotasSinEnvio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNotasSinEnvio.Location = new System.Drawing.Point(168, 1);
            this.btnNotasSinEnvio.Name = "btnNotasSinEnvio";
            this.btnNotasSinEnvio.Size = new System.Drawing.Size(167, 73);
            this.btnNotasSinEnvio.TabIndex = 31;
            this.btnNotasSinEnvio.TabStop = false;
            this.btnNotasSinEnvio.Text = "&Nota sin Envío";
            this.btnNotasSinEnvio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNotasSinEnvio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNotasSinEnvio.UseVisualStyleBackColor = true;
            this.btnNotasSinEnvio.Click += new System.EventHandler(this.btnNotasSinEnvio_Click);
            // 
            // btnTraspaso
            // 
            this.btnTraspaso.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTraspaso.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnTraspaso.Image = ((System.Drawing.Image)(resources.GetObject("btnTraspaso.Image")));
            this.btnTraspaso.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTraspaso.Location = new System.Drawing.Point(168, 73);
            this.btnTraspaso.Name = "btnTraspaso";
            this.btnTraspaso.Size = new System.Drawing.Size(167, 73);
            this.btnTraspaso.TabIndex = 32;
            this.btnTraspaso.TabStop = false;
            this.btnTraspaso.Text = "&Traspaso";
            this.btnTraspaso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTraspaso.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTraspaso.UseVisualStyleBackColor = true;
            this.btnTraspaso.Click += new System.EventHandler(this.btnTraspaso_Click);
            // 
            // btnOrdenCompra
            // 
            this.btnOrdenCompra.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOrdenCompra.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnOrdenCompra.Image = ((System.Drawing.Image)(resources.GetObject("btnOrdenCompra.Image")));
            this.btnOrdenCompra.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOrdenCompra.Location = new System.Drawing.Point(2, 145);
            this.btnOrdenCompra.Name = "btnOrdenCompra";
            this.btnOrdenCompra.Size = new System.Drawing.Size(167, 73);
            this.btnOrdenCompra.TabIndex = 33;
            this.btnOrdenCompra.TabStop = false;
            this.btnOrdenCompra.Text = "&O. Compra";
            this.btnOrdenCompra.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOrdenCompra.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOrdenCompra.UseVisualStyleBackColor = true;
            this.btnOrdenCompra.Click += new System.EventHandler(this.btnOrdenCompra_Click);
            // 
            // btnOrdenTraspaso
            // 
            this.btnOrdenTraspaso.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOrdenTraspaso.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnOrdenTraspaso.Image = ((System.Drawing.Image)(resources.GetObject("btnOrdenTraspaso.Image")));
            this.btnOrdenTraspaso.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOrdenTraspaso.Location = new System.Drawing.Point(168, 145);
            this.btnOrdenTraspaso.Name = "btnOrdenTraspaso";
            this.btnOrdenTraspaso.Size = new System.Drawing.Size(167, 73);
            this.btnOrdenTraspaso.TabIndex = 34;
            this.btnOrdenTraspaso.TabStop = false;
            this.btnOrdenTraspaso.Text = "O. T&raspaso";
            this.btnOrdenTraspaso.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOrdenTraspaso.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOrdenTraspaso.UseVisualStyleBackColor = true;
            this.btnOrdenTraspaso.Click += new System.EventHandler(this.btnOrdenTraspaso_Click);
            // 
            // frmConvertir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 220);
            this.ControlBox = false;
            this.Controls.Add(this.btnOrdenTraspaso);
            this.Controls.Add(this.btnOrdenCompra);
            this.Controls.Add(this.btnTraspaso);
            this.Controls.Add(this.btnNotasSinEnvio);
            this.Controls.Add(this.btnCreditos);
            this.Controls.Add(this.btnPedidos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConvertir";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Convertir en...";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConvertir_KeyDown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnPedidos;
        private System.Windows.Forms.Button btnCreditos;
        private System.Windows.Forms.Button btnNotasSinEnvio;
        private System.Windows.Forms.Button btnTraspaso;
        private System.Windows.Forms.Button btnOrdenCompra;
        private System.Windows.Forms.Button btnOrdenTraspaso;
    }
}

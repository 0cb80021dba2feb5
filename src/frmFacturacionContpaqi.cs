/*
 * Shows a modal form for stamping a CFDI through Contpaqi from a remision or a ticket, and then
 * for producing, viewing and emailing its PDF and XML files. An inicializar overload fills the
 * shared fields: configuracion, the stored documento for the element (or null), and the receptor's
 * datosFiscales. It also fills the grid, then opens the dialog itself. Button handlers rebuild or
 * reuse documento and send it either to a REST service, when configuracion.tipo is "WS", or to the
 * local FacturaModelo. Both paths end in procesarRespuesta, which replaces documento with the
 * returned one and switches buttons by its timbrado and documentosGenerados flags. Each instance
 * is disposed on closing, so every use needs a new form.
 */
using System;
using System.Text;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using Common.Response;
using Common.Entities;
using Domain.Models;
using Common.Cache;
using System.Linq;
using System.Net;
using Common.ValueObjects;
using Newtonsoft.Json;
using RestSharp;
using Common.Views;
using Common.Utils;
using Common.Contpaqi;

namespace Presentation.Formularios {
    /// <summary>
    /// Form for generation of invoice through contpaq sdk 
    /// </summary>
    public class frmFacturacionContpaqi : Form {
        /// <summary>
        /// Loaded in inicializar; its tipo picks the web-service or local path for stamping,
        /// formats and email, and its url, sistema and SDK paths feed those calls.
        /// </summary>
        private Common.Contpaqi.ConfiguracionContpaqi configuracion;
        /// <summary>
        /// Starts as the stored document found for the element (null when none), is replaced by a
        /// fresh one in facturarContpaqi, and then by the response data; its timbrado and
        /// documentosGenerados flags drive which buttons show.
        /// </summary>
        private Common.Contpaqi.Documento documento;
        /// <summary>
        /// Only one of remision and ticket is set, matching tipoElemento; the ternaries that pick
        /// ids and consecutives depend on that pairing.
        /// </summary>
        private Common.Entities.Remision remision = null;
        private Common.Entities.Ticket ticket = null;
        private string rutaBase = AppDomain.CurrentDomain.BaseDirectory + "/";
        /// <summary>
        /// Voucher entries for the element, loaded lazily and then reused; in local mode each entry
        /// holding '#' is read as name#folder.
        /// </summary>
        private List<string> comprobantesRemision = null;
        private Common.Facturacion40.Comprobante40 comprobanteTmp = null;
        private Common.ValueObjects.TipoElemento tipoElemento;
        private CatalogosFacturacionModelo catalogosFacturacionModelo = new CatalogosFacturacionModelo();
        private RemisionModelo remisionModelo = new RemisionModelo();
        private CFDIComprobanteModelo cFDIComprobanteModelo = new CFDIComprobanteModelo();
        /// <summary>
        /// Receptor tax data; null makes validaciones refuse to stamp, and a generic RFC here
        /// unlocks the name and email boxes.
        /// </summary>
        private Common.Entities.DatosFiscales datosFiscales = null;
        private ClienteModelo clienteModelo = new ClienteModelo();
        /// <summary>
        /// Loaded with code "001"; enviarCorreo refuses to run while it is null.
        /// </summary>
        private Common.Entities.ConfiguracionCorreo configuracionCorreo = null;
        private TextBox txtFolio;
        private Label lblFolio;
        private Panel panelComprobante;
        private Label lblSerie;
        private Label lblFormaPago;
        private ComboBox cboFormaPago;
        private Label lblMetodoPago;
        private ComboBox cboMetodoPago;
        private Label lblMoneda;
        private ComboBox cboMoneda;
        private Panel panelReceptor;
        private Label lblRegimen;
        private TextBox txtNombreReceptor;
        private ComboBox cboRegimenFiscalReceptor;
        private Label lblReceptor;
        private TextBox txtRfcReceptor;
        private Label lblUsoCFDI;
        private ComboBox cboUsoCfdi;
        private Label lblTotal;
        private TextBox txtTotal;
        private TextBox txtSerie;
        private TextBox txtDireccion;
        private Label lblDomicilio;
        private Button btnFacturar;
        private FlowLayoutPanel layoutBotones;
        private Button btnEnviar;
        private Panel panelParametro;
        private Label lblElemento;
        private TextBox txtConsecutivoRemision;
        private Button btnComprobantes;
        private TextBox txtCorreo;
        private Label lblCorreo;
        private Label lblCodigoPostal;
        private TextBox txtDomicilioFiscalReceptor;
        private System.Windows.Forms.DataGridView dgvProductos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdProducto;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCodigo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescripcion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecio;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIva;
        private System.Windows.Forms.DataGridViewTextBoxColumn colImporte;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdProductoReferenciado;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCantidadVenta;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrecioTmp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTmpImporte;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsecutivoPromocion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdIncidenciaCliente;
        private Button btnGenerarDocumentos;
        private TextBox txtFechaElemento;
        private TextBox txtEmpresa;
        private TextBox txtConcepto;
        private Label lblFechaElemento;
        private Label lblEmpresa;
        private Label lblConcepto;
        private Button btnDatosFiscales;

        #region constructors

        /// <summary>
        /// Builds only the controls; a caller must then call one of the inicializar overloads,
        /// which shows the form modally.
        /// </summary>
        public frmFacturacionContpaqi() {
            InitializeComponent();
        }

        #endregion constructors

        #region methods

        /// <summary>
        /// Sets up the form for a remision and shows it modally, returning 0 on every path.
        /// Configuration loads first, then the stored document, then the receptor tax data (stored
        /// document first, customer second), catalogs, grid and permissions.
        /// </summary>
        public int inicializar(Common.Entities.Remision remision,IWin32Window owner) {
            this.tipoElemento = Common.ValueObjects.TipoElemento.REMISION;
            this.txtFechaElemento.Text = remision.fechaCreacion.ToShortDateString();
            // Any exception while loading the email or Contpaqi settings leaves configuracion
            // null, so the alert below fires and the form is never shown.
            try {
                this.configuracionCorreo = new Domain.Models.ConfiguracionModelo().configuracionCorreo("001");
                this.configuracion = cFDIComprobanteModelo.obtenerConfiguracionContpaqi(UsuarioLoginCache.sistema,
                Environment.MachineName,UsuarioLoginCache.sucursalActual.idSucursal);
            }
            catch {
                this.configuracion = null;
            }
            if(this.configuracion == null) {
                Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar.", this.Text);
                return 0;
            }
            this.txtSerie.Text = configuracion.serie;
            this.txtEmpresa.Text = Path.GetFileName(this.configuracion.SdkRutaEmpresa);
            this.txtConcepto.Text = this.configuracion.codigoConcepto;
            this.remision = remision;
            // The lookup key is element type, id, serie, branch and concept code;
            // obtenerDocumentoContpaqi returns the stored document, or null when the remision was
            // never sent.
            this.documento = new Common.Contpaqi.Documento {
                elemento = Common.ValueObjects.TipoElemento.REMISION,
                idElemento = remision.idRemision,
                serie = configuracion.serie,
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                codigoConcepto = configuracion.codigoConcepto
            };
            this.documento = cFDIComprobanteModelo.obtenerDocumentoContpaqi(this.documento);
            // Prefers the tax data already attached to a stored document, fetched by its id;
            // otherwise falls back to the remision customer's own tax data, looked up by
            // idCliente.
            if(this.documento!= null && this.documento.datosFiscales != null && this.documento.datosFiscales.idDatosFiscales >0) {
                this.datosFiscales = clienteModelo.obtenerDatosFiscales(0, this.documento.datosFiscales.idDatosFiscales,true,"",false);
            }
            else {
                this.datosFiscales = clienteModelo.obtenerDatosFiscales(remision.cliente.idCliente,0,false,"",false);
            }
            DialogResult resp = DialogResult.No;
            // Asks only when neither tax data nor a stored document exists. Yes continues with an
            // empty receptor, to be chosen with F7 or Datos Fiscales; No closes the form before it
            // was ever shown.
            if(this.datosFiscales == null && this.documento == null) {
                resp = MessageBox.Show("No se tienen datos fiscales para el cliente de la remision." +
                                        " Favor de selecciona la opción deseada.\n\nSi: Seleccionar datos fiscales del catálogo." +
                                        "\nNo: Editar el cliente para agregar los datos fiscales.","",
                                        MessageBoxButtons.YesNo);
                if (resp == System.Windows.Forms.DialogResult.No) {
                    this.layoutBotones.Enabled = false;
                    this.Close();
                    return 0;
                }
            }
            // Binds the combo lists and applies the stored document's values; cargarDatosReceptor
            // below selects regimen and use in these same combos.
            this.cargarCatalogos(this.documento);
            // Pads to six digits, so consecutive 42 shows as 000042.
            this.txtConsecutivoRemision.Text = remision.consecutivo.ToString("000000");
            if (this.datosFiscales != null) {
                this.cargarDatosReceptor(this.datosFiscales);
            }
            else {
                // Reached when the customer lookups gave nothing but a document carries tax data;
                // cargarDatosFiscales alerts if that lookup also fails.
                if (this.documento != null && this.documento.datosFiscales != null) {
                    this.cargarDatosFiscales(0, this.documento.datosFiscales.idDatosFiscales, true);
                }
            }
            // Choosing another receptor, by F7 or the Datos Fiscales button, is offered only while
            // nothing has been stamped.
            if (this.documento == null || (this.documento != null && !this.documento.timbrado)) {
                this.KeyPreview = true;
                this.KeyDown += FrmFacturacionContpaqi_KeyDown;
                this.btnDatosFiscales.Visible = true;
            }
            this.cargarConceptos(this.remision);
            this.txtTotal.Text = remision.total.ToString("N");
            // Each action button is enabled only for a user holding its permission string;
            // visibility is decided separately by cargarCatalogos and procesarRespuesta.
            this.btnFacturar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_GENERAR");
            this.btnComprobantes.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_VER_DOC");
            this.btnEnviar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_ENVI_DOC");
            // Blocks until the user closes the form.
            this.ShowDialog(owner);
            return 0;
        }

        /// <summary>
        /// Ticket counterpart of the remision overload. It has no customer fallback and no
        /// missing-data prompt: the receptor comes only from tax data attached to a stored
        /// document. Without one, the user must pick it with F7 or Datos Fiscales.
        /// </summary>
        public void inicializar(Common.Entities.Ticket ticket,IWin32Window owner) {
            this.tipoElemento = Common.ValueObjects.TipoElemento.TICKET;
            this.txtFechaElemento.Text = ticket.fechaCreacion.ToShortDateString();
            try {
                this.configuracionCorreo = new Domain.Models.ConfiguracionModelo().configuracionCorreo("001");
                this.configuracion = cFDIComprobanteModelo.obtenerConfiguracionContpaqi(UsuarioLoginCache.sistema,
                Environment.MachineName, UsuarioLoginCache.sucursalActual.idSucursal);
            }
            catch {
                this.configuracion = null;
            }
            if (this.configuracion == null) {
                Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar.", this.Text);
                return;
            }
            this.txtSerie.Text = configuracion.serie;
            this.txtEmpresa.Text = Path.GetFileName(this.configuracion.SdkRutaEmpresa);
            this.txtConcepto.Text = this.configuracion.codigoConcepto;
            this.ticket = ticket;
            this.lblElemento.Text = "Ticket";
            this.documento = new Common.Contpaqi.Documento {
                elemento = Common.ValueObjects.TipoElemento.TICKET,
                idElemento = this.ticket.idTicket,
                serie = configuracion.serie,
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                codigoConcepto = configuracion.codigoConcepto
            };
            this.documento = cFDIComprobanteModelo.obtenerDocumentoContpaqi(this.documento);
            this.cargarCatalogos(this.documento);
            this.txtConsecutivoRemision.Text = this.ticket.consecutivo.ToString("000000");
            this.cargarConceptos(this.ticket);
            // A ticket's amount is read from monto, where a remision uses total.
            this.txtTotal.Text = this.ticket.monto.ToString("N");
            this.btnFacturar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_GENERAR");
            this.btnComprobantes.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_VER_DOC");
            this.btnEnviar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_ENVI_DOC");
            // Runs after the permission checks; a successful load here enables btnFacturar through
            // cargarDatosFiscales only for a user holding VEN_CFDI_GENERAR.
            if (this.documento != null && this.documento.datosFiscales != null) {
                this.cargarDatosFiscales(0, this.documento.datosFiscales.idDatosFiscales, true);
            }
            if (this.documento == null || (this.documento != null && !this.documento.timbrado)) {
                this.KeyPreview = true;
                this.KeyDown += FrmFacturacionContpaqi_KeyDown;
                this.btnDatosFiscales.Visible = true;
            }
            this.ShowDialog(owner);
        }

        /// <summary>
        /// F7 opens the tax-data catalog as a child of this form and hands its answer to
        /// cargarDatosFiscales; KeyPreview, set in inicializar, lets the form see the key before
        /// the focused control.
        /// </summary>
        private void FrmFacturacionContpaqi_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyData == Keys.F7) {
                var catalogoDatosFiscales = new frmCatalogoDatosFiscales();
                var resp = catalogoDatosFiscales.inicializar(this);
                this.cargarDatosFiscales(resp.idCliente, resp.idCliente, resp.porIdDatosFiscales);
            }
        }

        /// <summary>
        /// Load fiscal data
        /// </summary>
        /// <param name="idCliente">Client id</param>
        /// <param name="idDatosFiscales"></param>
        /// <param name="porIdDatosFiscales"></param>
        private void cargarDatosFiscales(long idCliente,long idDatosFiscales,bool porIdDatosFiscales) {
            // An idCliente of -1 from the catalog leaves the current receptor and its controls
            // untouched.
            if (idCliente == -1) {
                return;
            }
            this.datosFiscales = clienteModelo.obtenerDatosFiscales(idCliente, idDatosFiscales,porIdDatosFiscales,"",false);
            // A failed lookup leaves datosFiscales null, so validaciones blocks stamping until
            // another receptor loads.
            if (this.datosFiscales == null) {
                Mensajes.alert("No se pudo encontrar la información fiscal. Favor de validar.", this.Text);
                return;
            }
            this.cargarDatosReceptor(this.datosFiscales);
            // Enables invoicing whenever a receiver loads, for a user holding VEN_CFDI_GENERAR.
            this.btnFacturar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_GENERAR");
        }

        /// <summary>
        /// Queries the vouchers for the current element. When any exist, it hides Generar, shows
        /// Comprobantes and Enviar, and reads the comprobante with status Generado. If one comes
        /// back, its payment form, method, currency, serie, folio, use and regimen are copied to
        /// the controls, and those combos are locked.
        /// </summary>
        private void validarExistenciaComprobantes() {
            this.comprobantesRemision = this.cFDIComprobanteModelo.comprobanteElemento(this.tipoElemento == Common.ValueObjects.TipoElemento.REMISION ? this.remision.idRemision : this.ticket.idTicket, this.tipoElemento);
            if (this.comprobantesRemision != null && this.comprobantesRemision.Count() > 0) {
                this.btnFacturar.Visible = false;
                this.btnComprobantes.Visible = true;
                this.btnEnviar.Visible = true;
                this.comprobanteTmp = this.cFDIComprobanteModelo.obtenerComprobante(this.remision.idRemision, Common.ValueObjects.EstatusCfdi.Generado);
                if (this.comprobanteTmp != null) {
                    this.cboFormaPago.SelectedValue = this.comprobanteTmp.FormaPago;
                    this.cboFormaPago.Enabled = false;
                    this.cboMetodoPago.SelectedValue = this.comprobanteTmp.MetodoPago;
                    this.cboMetodoPago.Enabled = false;
                    this.cboMoneda.Text = this.comprobanteTmp.Moneda;
                    this.cboMoneda.Enabled = false;
                    this.txtSerie.Text = this.comprobanteTmp.Serie;
                    this.txtFolio.Text = this.comprobanteTmp.Folio;
                    this.cboUsoCfdi.SelectedValue = this.comprobanteTmp.Receptor.UsoCFDI;
                    this.cboUsoCfdi.Enabled = false;
                    this.cboRegimenFiscalReceptor.SelectedValue = this.comprobanteTmp.Receptor.RegimenFiscalReceptor;
                    this.cboRegimenFiscalReceptor.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Adds one grid row per remision product, in the thirteen-column order defined in
        /// InitializeComponent. facturarContpaqi later reads code, quantity and price from cells 1,
        /// 2 and 4. Prices and totals are stored as "N" text; 1234.5 becomes "1,234.50" under a
        /// culture with comma grouping.
        /// </summary>
        private void cargarConceptos(Common.Entities.Remision remision) {
            foreach (var itm in remision.productosRemision) {
                this.dgvProductos.Rows.Add(
                    itm.idProducto,
                    itm.codigoInterno,
                    itm.cantidad,
                    itm.descripcion,
                    itm.precio.ToString("N"),
                    itm.iva,
                    itm.total.ToString("N"),
                    itm.productoReferencia,
                    itm.cantidadVenta,
                    itm.precio.ToString("N"),
                    itm.total.ToString("N"),
                    itm.consecutivoPromocion,
                    itm.idIncidenciaCliente
                );
            }
        }

        /// <summary>
        /// Same row layout as the remision version; a fixed 0 fills the last column.
        /// </summary>
        private void cargarConceptos(Common.Entities.Ticket ticket) {
            foreach (var itm in ticket.productosTicket) {
                this.dgvProductos.Rows.Add(
                    itm.idProducto,
                    itm.codigoInterno,
                    itm.cantidad,
                    itm.descripcion,
                    itm.precio.ToString("N"),
                    itm.iva,
                    itm.total.ToString("N"),
                    itm.productoReferencia,
                    itm.cantidadVenta,
                    itm.precio.ToString("N"),
                    itm.total.ToString("N"),
                    itm.consecutivoPromocion,
                    0
                );
            }
        }

        /// <summary>
        /// Copies the tax data into the receptor controls and decides which of them stay editable.
        /// </summary>
        private void cargarDatosReceptor(DatosFiscales datosFiscales) {
            this.txtRfcReceptor.Text = datosFiscales.rfc;
            this.txtNombreReceptor.Text = datosFiscales.nombreRazonSocial;
            // Builds one line such as "Reforma No.10, Centro, C.P.06000, Cuauhtémoc, CDMX,
            // México"; municipio, estado and pais must be non-null because their descripcion is
            // read.
            this.txtDireccion.Text = string.Format("{0} No.{1}, {2}, C.P.{3}, {4}, {5}, {6}",
                datosFiscales.calle, datosFiscales.numeroExterior, datosFiscales.colonia,
                datosFiscales.codigoPostal, datosFiscales.municipio.descripcion, datosFiscales.estado.descripcion,
                datosFiscales.pais.descripcion);
            this.txtDomicilioFiscalReceptor.Text = datosFiscales.codigoPostal;
            StringBuilder correoBuilder = new StringBuilder( datosFiscales.correo);
            if (datosFiscales.correo2 != null &&datosFiscales.correo2.Trim().Length > 0 ) {
                correoBuilder.Append(";" + datosFiscales.correo2);
            }
            if(datosFiscales.correo3 != null && datosFiscales.correo3.Trim().Length > 0) {
                correoBuilder.Append(";" + datosFiscales.correo3);
            }
            this.txtCorreo.Text = correoBuilder.ToString();
            this.cboRegimenFiscalReceptor.SelectedValue = datosFiscales.regimenFiscal;
            this.cboUsoCfdi.SelectedValue = datosFiscales.usoCfdi;
            // A stored document's regimen and use override the tax data's own, because they are
            // what was sent for this element.
            if (this.documento != null) {
                this.cboRegimenFiscalReceptor.SelectedValue = this.documento.regimenFiscal;
                this.cboUsoCfdi.SelectedValue = this.documento.usoCfdi;
            }
            this.txtNombreReceptor.ReadOnly = true;
            this.txtCorreo.ReadOnly = true;
            this.txtNombreReceptor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCorreo.BackColor = System.Drawing.SystemColors.ControlLight;
            // For a generic RFC, the name and email belong to the invoice rather than the catalog.
            // The email becomes editable, and the name too while nothing is stamped. A stored
            // document's generic name and lowercased email replace the catalog values.
            if (Common.Utils.Listas.rfcGenericos().Contains(datosFiscales.rfc)) {
                this.txtNombreReceptor.BackColor = System.Drawing.SystemColors.ActiveCaption;
                this.txtCorreo.BackColor = System.Drawing.SystemColors.ActiveCaption;
                this.txtCorreo.ReadOnly = false;
                if (this.documento == null || (this.documento !=null &&this.documento.timbrado == false )) {
                    this.txtNombreReceptor.ReadOnly = false;
                }
                if (this.documento !=null){
                    this.txtNombreReceptor.Text = documento.razonSocialGenerica;
                    this.txtCorreo.Text = documento.correoGenerico.ToLower();
                }
            }
        }

        #region eventos

        private void btnCerrar_Click_1(object sender, EventArgs e) {
            this.Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e) {
            WindowState = FormWindowState.Minimized;
        }

        private void panelControlBox_MouseMove(object sender, MouseEventArgs e) {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e) {
            moverVentana();
        }
        #endregion eventos
        /// <summary>
        /// Libera la ventana actual para mover
        /// </summary>
        private void moverVentana() {
            // Releases mouse capture before sending the system command to this window's handle;
            // both MouseMove handlers above call this on every move over their control.
            Common.Utils.Utils.ReleaseCapture();
            Common.Utils.Utils.SendMessage(Handle, 0x112, 0xF012, 0);
        }

        /// <summary>
        /// Obtener contenido de un archivo.
        /// </summary>
        /// <param name="pathFile">Ruta del archivo.</param>
        /// <returns></returns>
        private static string getStringOfFile(string pathFile) {
            // Reads the whole file into one string; a missing path throws to the caller.
            return File.ReadAllText(pathFile);
        }

        private void frmFacturacion_Load(object sender, EventArgs e) {
        }

        /// <summary>
        /// Binds the five combos, setting DisplayMember and ValueMember before DataSource so the
        /// lists show descriptions and return codes. With a stored document, it selects that
        /// document's values, locks the currency, and shows its serie and folio. A stamped document
        /// locks the remaining combos and swaps Generar for Comprobantes and Enviar. When its files
        /// were never produced, Generar Formatos shows instead of those two.
        /// </summary>
        private void cargarCatalogos(Common.Contpaqi.Documento documento) {
            this.cboFormaPago.DisplayMember = "descripcion";
            this.cboFormaPago.ValueMember = "formaPago";
            this.cboFormaPago.DataSource = this.catalogosFacturacionModelo.catalogoFormaPago(false);
            this.cboMetodoPago.DisplayMember = "descripcion";
            this.cboMetodoPago.ValueMember = "metodoPago";
            this.cboMetodoPago.DataSource = this.catalogosFacturacionModelo.catalogoMetodoPago(false);
            this.cboMoneda.DisplayMember = "descripcion";
            this.cboMoneda.ValueMember = "moneda";
            this.cboMoneda.DataSource = Common.Utils.Listas.catalogoMonedasContpaqi();
            this.cboRegimenFiscalReceptor.DisplayMember = "descripcion";
            this.cboRegimenFiscalReceptor.ValueMember = "regimenFiscal";
            this.cboRegimenFiscalReceptor.DataSource = this.catalogosFacturacionModelo.catalogoRegimenFiscal(false);
            this.cboUsoCfdi.DisplayMember = "descripcion";
            this.cboUsoCfdi.ValueMember = "usoCfdi";
            this.cboUsoCfdi.DataSource = this.catalogosFacturacionModelo.catalogoUsoCfdi(false);
            if (documento != null) {
                this.cboFormaPago.SelectedValue = documento.formaPago;
                this.cboMetodoPago.SelectedValue = documento.metodoPago;
                // The document keeps currency as a number (facturarContpaqi reads it back with
                // int.Parse) and selects it by its text form.
                this.cboMoneda.SelectedValue = documento.moneda.ToString();
                this.cboMoneda.Enabled = false;
                this.txtSerie.Text = documento.serie;
                this.txtFolio.Text = documento.folio.ToString();
                this.cboUsoCfdi.SelectedValue = documento.usoCfdi;
                if (documento.timbrado) {
                    this.cboFormaPago.Enabled = false;
                    this.cboMetodoPago.Enabled = false;
                    this.btnComprobantes.Visible = true;
                    this.btnEnviar.Visible = true;
                    this.btnFacturar.Visible = false;
                    this.cboFormaPago.Enabled = false;
                    this.cboMetodoPago.Enabled = false;
                    this.cboRegimenFiscalReceptor.Enabled = false;
                    this.cboUsoCfdi.Enabled = false;
                    if (!documento.documentosGenerados) {
                        this.btnGenerarDocumentos.Visible = true;
                        this.btnComprobantes.Visible = false;
                        this.btnEnviar.Visible = false;
                    }
                }
            }
        }

        private void btnSalir_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Runs validation, then asks for confirmation, then stamps synchronously on the UI thread.
        /// Generar, Datos Fiscales and Generar Formatos are disabled around the call, so they can't
        /// be clicked again meanwhile.
        /// </summary>
        private void btnFacturar_Click(object sender, EventArgs e) {
            if (this.validaciones() == false) {
                return;
            }
            var respuesta = MessageBox.Show("Confirma que desea generar el cfdi con la información proporcionada.", this.Text, MessageBoxButtons.YesNo);
            if (respuesta == DialogResult.No) {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            this.habilitarDeshabilitar(false);
            this.facturarContpaqi();
            this.habilitarDeshabilitar(true);
            Cursor.Current = Cursors.Default;
        }

        private bool validaciones() {
            bool result = true;
            var mensajes = new StringBuilder();
            if (this.datosFiscales == null) {
                mensajes.Append("=>No se han especificado datos fiscales.\n");
            }
            if (this.datosFiscales != null && Common.Utils.Listas.rfcGenericos().Contains(this.datosFiscales.rfc)) {
                if (this.txtNombreReceptor.Text.Trim().Length == 0) {
                    mensajes.Append("=>Favor de especificar una razón social para el RFC genérico.\n");
                    this.txtNombreReceptor.Focus();
                }
                if ( this.txtCorreo.Text.Trim().Length > 0) {
                    this.txtCorreo.Text = this.txtCorreo.Text.Trim().ToLower();
                    string[] correos = this.txtCorreo.Text.Split(';');
                    foreach (var correo in correos) {
                        if (correo.Trim().Length > 0 ) {
                            if (!Utils.IsMailValid(correo)) {
                                mensajes.Append("=>El correo " + correo + " no es válido.\n");
                            }
                        }
                    }
                }
            }
            if (mensajes.ToString().Trim().Length > 0) {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + mensajes.ToString(), this.Text);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Toggles only the three buttons that start long operations; combos and
        /// Enviar/Comprobantes are left as they are.
        /// </summary>
        private void habilitarDeshabilitar(bool habilita) {
            this.btnFacturar.Enabled = habilita;
            this.btnDatosFiscales.Enabled = habilita;
            this.btnGenerarDocumentos.Enabled = habilita;
        }

        /// <summary>
        /// Builds a fresh Documento from the current controls, discarding the stored one, and sends
        /// it to be stamped.
        /// </summary>
        private void facturarContpaqi() {
            this.documento = new Common.Contpaqi.Documento();
            // The selected currency value must be numeric text; int.Parse throws otherwise.
            this.documento.moneda = int.Parse(this.cboMoneda.SelectedValue.ToString());
            // The exchange rate is fixed at 1.
            this.documento.tipoCambio = 1;
            this.documento.metodoPago = this.cboMetodoPago.SelectedValue.ToString();
            this.documento.formaPago = this.cboFormaPago.SelectedValue.ToString();
            this.documento.regimenFiscal = this.cboRegimenFiscalReceptor.SelectedValue.ToString();
            this.documento.usoCfdi = this.cboUsoCfdi.SelectedValue.ToString();
            this.documento.parcialidades = 1;
            // Only "PUE" keeps one installment; "PPD" or any other method sets 2.
            if (!this.documento.metodoPago.Equals("PUE")) {
                this.documento.parcialidades = 2;
            }
            this.documento.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            this.documento.elemento = this.tipoElemento;
            this.documento.idElemento = this.tipoElemento == TipoElemento.REMISION ? this.remision.idRemision : this.ticket.idTicket;
            this.documento.consecutivoElemento = this.tipoElemento == TipoElemento.REMISION ? this.remision.consecutivo : this.ticket.consecutivo;
            this.documento.usuarioCreacion = UsuarioLoginCache.username;
            this.documento.usuarioModificacion = UsuarioLoginCache.username;
            this.documento.usuarioTimbrado = UsuarioLoginCache.username;
            this.documento.datosFiscales = this.datosFiscales;
            var productos = new List<ProductoVenta>();
            // Every grid row becomes one product, read from code (cell 1), quantity (cell 2) and
            // price (cell 4). The price cell holds the "N" text written by cargarConceptos, so
            // double.Parse reads it back under the current culture.
            foreach (DataGridViewRow itm in this.dgvProductos.Rows) {
                productos.Add(new ProductoVenta {
                    codigoInterno = itm.Cells[1].Value.ToString(),
                    cantidadVenta = double.Parse(itm.Cells[2].Value.ToString()),
                    precioVenta = double.Parse(itm.Cells[4].Value.ToString())
                });
            }
            this.documento.productos = productos;
            // datosFiscales must be set here, which validaciones ensures; generic RFCs also carry
            // the typed name and the lowercased email.
            if (Common.Utils.Listas.rfcGenericos().Contains(this.datosFiscales.rfc)) {
                this.documento.razonSocialGenerica = this.txtNombreReceptor.Text;
                this.documento.correoGenerico = this.txtCorreo.Text.Trim().ToLower();
            }
            // "WS" posts to the generar endpoint. Any other type stamps through FacturaModelo with
            // the SDK company id and document folder, and a null result ends quietly with no
            // message.
            if (this.configuracion.tipo.Equals("WS")) {
                this.PostItem(this.documento, "generar");
            }else {
                var model = new Domain.Models.FacturaModelo(UsuarioLoginCache.sistema, UsuarioLoginCache.sucursalActual.idSucursal);
                this.documento.idEmpresaContpaq = this.configuracion.idEmpresaContpaq;
                this.documento.rutaDocumentos = this.configuracion.SdkRutaComprobantes;
                var result = model.GenerarDocumento(this.documento);
                if(result == null) { return; }
                this.procesarRespuesta(result);
            }
        }

        /// <summary>
        /// Applies a stamping or formats response. With null Data it alerts and stops, leaving
        /// documento as it was. Otherwise the returned document replaces documento before Exito is
        /// checked, so even a failed response updates serie and folio.
        /// </summary>
        private void procesarRespuesta(Respuesta respuesta) {
            if (respuesta.Data != null) {
                if (this.configuracion.tipo.Equals("WS")) {
                    // In web-service mode, Data comes from the JSON body parsed in PostItem, so it
                    // is turned back into text and deserialized as a Documento; locally it already
                    // is one.
                    this.documento = JsonConvert.DeserializeObject<Common.Contpaqi.Documento>(respuesta.Data.ToString());
                }
                else {
                    this.documento = (Common.Contpaqi.Documento)respuesta.Data;
                }
            }
            else {
                Mensajes.alert(string.Format("Error al procesar la solicitud, Data null.\nError:{0}",respuesta.Mensage),this.Text);
                return;
            }
            if (respuesta.Exito == 1) {
                Mensajes.alert(respuesta.Mensage,this.Text);
                this.txtSerie.Text = this.documento.serie;
                this.txtFolio.Text = this.documento.folio.ToString();
                // After a successful call the receptor can no longer be changed from this form.
                this.btnDatosFiscales.Visible = false;
                if (this.documento.timbrado) {
                    this.cboFormaPago.Enabled = false;
                    this.cboMetodoPago.Enabled = false;
                    this.btnComprobantes.Visible = true;
                    this.btnEnviar.Visible = true;
                    this.btnFacturar.Visible = false;
                    this.cboFormaPago.Enabled = false;
                    this.cboMetodoPago.Enabled = false;
                    this.cboRegimenFiscalReceptor.Enabled = false;
                    this.cboUsoCfdi.Enabled = false;
                    // Formats produced means the file buttons stay visible; only "LOCAL" copies
                    // the SDK output into the voucher folder. Without formats, Generar Formatos
                    // replaces Comprobantes and Enviar.
                    if (this.documento.documentosGenerados) {
                        this.btnGenerarDocumentos.Visible = false;
                        if (this.configuracion.tipo.Equals("LOCAL")) { this.moverArchivosaRepositorio(); }
                    }
                    else {
                        this.btnGenerarDocumentos.Visible = true;
                        this.btnComprobantes.Visible = false;
                        this.btnEnviar.Visible = false;
                    }
                }
            }
            else {
                if (respuesta.Data != null ) {
                    if (this.documento != null) {
                        this.txtSerie.Text = this.documento.serie;
                        this.txtFolio.Text = this.documento.folio.ToString();
                    }
                }
                Mensajes.alert(string.Format("Error al procesar la solicitud, favor de validar.\nError:{0}", respuesta.Mensage), this.Text);
            }
        }

        /// <summary>
        /// Mover archivos al repositorio de documentos
        /// </summary>
        private void moverArchivosaRepositorio() {
            string formato = "pdf";
            string carpetaDocumentos = this.configuracion.SdkRutaComprobantes;
            // SdkRutaComprobantes is concatenated directly, so it must end with a path separator.
            // With serie "A" and folio "15", the targets are that folder plus "A15.pdf" and
            // "A15.xml", copied from SdkRutaEmpresa\XML_SDK\A15.pdf and .xml.
            carpetaDocumentos += txtSerie.Text + txtFolio.Text;
            try {
                string rutaNuevoComprobante = carpetaDocumentos + "." + formato;
                string carpetaComprobante = this.configuracion.SdkRutaEmpresa + "\\XML_SDK" + "\\" + this.txtSerie.Text + this.txtFolio.Text;
                // A missing source file is skipped without notice. File.Copy does not overwrite,
                // so an existing target throws and lands in the catch.
                if (File.Exists(carpetaComprobante + ".pdf")) {
                    File.Copy(carpetaComprobante + ".pdf", rutaNuevoComprobante);
                    Common.Utils.Utils.GrantAccess(rutaNuevoComprobante);
                }
                // formato is updated before the XML copy, so the alert names the format whose copy
                // failed.
                formato = "xml";
                rutaNuevoComprobante = carpetaDocumentos + "." + formato;
                if (File.Exists(carpetaComprobante + ".xml")) {
                    File.Copy(carpetaComprobante + ".xml", rutaNuevoComprobante);
                    Common.Utils.Utils.GrantAccess(rutaNuevoComprobante);
                }
            }
            catch (Exception ex) {
                Mensajes.alert("Ocurrió un error al copiar el formato " + formato + " al repositorio de comprobantes \n" + ex.ToString(), this.Text);
            }
        }
        /// <summary>
        /// Envia los datos del documento facturado por servicio web.
        /// </summary>
        /// <param name="documento">Documento.</param>
        /// <param name="action">Accion del endpoint que se consumira.</param>
        private void PostItem(Common.Contpaqi.Documento documento, string action) {
            string body = JsonConvert.SerializeObject(documento);
            var client = new RestClient(this.configuracion.url);
            var request = new RestRequest(string.Format("/factura/{0}/{1}/{2}", action, this.configuracion.sistema, UsuarioLoginCache.sucursalActual.idSucursal), Method.Post);
            request.AddHeader("content-type", "application/json");
            request.AddParameter("application/json", body, ParameterType.RequestBody);
            RestResponse response = client.Execute(request);
            client.Dispose();
            // Null content is checked first. A 200 body is read as a Respuesta and handed to
            // procesarRespuesta; any other status only alerts with the URL and status code.
            if (response.Content != null) {
                switch (response.StatusCode) {
                    case HttpStatusCode.OK:
                        var respuestaResponse = JsonConvert.DeserializeObject<Respuesta>(response.Content);
                        this.procesarRespuesta(respuestaResponse);
                        break;
                    default:
                        Mensajes.alert("No se pudo procesar la solicitud.\nURL: " + this.configuracion.url + string.Format(" - {0}",response.StatusCode), this.Text);
                        break;
                }
            }
            else {
                Mensajes.alert("Contenido nulo - Error al procesar la solicitud, favor de validar.\nURL: " + this.configuracion.url, this.Text);
            }
        }
        /// <summary>
        /// Envia los comprobantes de la remision por correo.
        /// </summary>
       
        private void btnEnviar_Click(object sender, EventArgs e) {
            this.enviarCorreo();
        }

        /// <summary>
        /// Envia los comprobantes por web service al correo del cliente.
        /// </summary>
        private void PostItem() {
            var client = new RestClient(this.configuracion.url);
            // A ticket has no customer: its tax data's customer is sent instead (0 without tax data).
            RestRequest request = new RestRequest(string.Format("/factura/enviar/{0}/{1}{2}/{3}/{4}",
                this.configuracion.sistema,txtSerie.Text,txtFolio.Text,this.tipoElemento == TipoElemento.REMISION ? remision.cliente.idCliente : this.documento.datosFiscales?.idCliente ?? 0,UsuarioLoginCache.sucursalActual.idSucursal));
            
            RestResponse response = client.Execute(request);
            client.Dispose();
            if (response.Content != null) {
                switch (response.StatusCode) {
                    case HttpStatusCode.OK:
                        var respuestaJson = JsonConvert.DeserializeObject<Respuesta>(response.Content);
                        // An HTTP 200 can still carry Exito other than 1; its message is shown as
                        // the failure reason.
                        if (respuestaJson.Exito == 1) {
                            Mensajes.alert(
                                "Archivo(s) enviado(s) correctamente a " + this.txtCorreo.Text, "Envío de Documentos"
                            );
                        } else {
                            Mensajes.alert(
                                "Los documento no se pudieron enviar. Favor de validar: " + respuestaJson.Mensage, this.Text
                            );
                        }
                        break;
                    default:
                        Mensajes.alert("No se pudo procesar la solicitud.\nURL: " + this.configuracion.url + string.Format(" - {0}",response.StatusCode), this.Text);
                        break;
                }
            }
            else {
                Mensajes.alert("Contenido nulo - Error al procesar la solicitud, favor de validar.\nURL: " + this.configuracion.url, this.Text);
            }
        }

        /// <summary>
        /// Envia los documetnos de la remision al correo del cliente.
        /// </summary>
        private void enviarCorreo() {
            if (this.configuracionCorreo == null) {
                Mensajes.alert("No se ha cargado la configuración del correo favor de validar el codigo '001'.", this.Text);
                return;
            }
            
            if (this.txtCorreo.Text.Trim().Length == 0) {
                Mensajes.alert("Favor de especificar un correo válido para el cliente.", this.Text);
                return;
            }
            DialogResult dialogResult = MessageBox.Show("¿Confirma que desea enviar los comprobantes al correo [" + txtCorreo.Text.Trim() +"]?.", this.Text, MessageBoxButtons.YesNo);
            if (dialogResult == System.Windows.Forms.DialogResult.No) {
                return;
            }
            if (this.configuracion.tipo.Equals("WS")) {
                Cursor.Current =Cursors.WaitCursor;
                this.PostItem();
                Cursor.Current = Cursors.Default;
                return;
            }
            // Loaded once and kept. Once non-null, even an empty list is not queried again for the
            // life of the form.
            if (this.comprobantesRemision == null) {
                this.comprobantesRemision = this.cFDIComprobanteModelo.comprobanteElemento(
                    this.tipoElemento == Common.ValueObjects.TipoElemento.REMISION ? this.remision.idRemision : this.ticket.idTicket, this.tipoElemento);
            }
            if (this.comprobantesRemision != null && this.comprobantesRemision.Count() > 0) {
                List<string> archivosFisicos = new List<string>();
                string xml = "";
                string carpetaDestino = "";
                // Each "name#folder" entry yields two paths by direct concatenation:
                // "A15#C:\Comp\" gives "C:\Comp\A15.xml" and "C:\Comp\A15.pdf". Entries without
                // '#' are ignored.
                foreach (var comp in this.comprobantesRemision) {
                    if (comp.Contains("#")) {
                        xml = comp.Split('#')[0];
                        carpetaDestino = comp.Split('#')[1];
                        archivosFisicos.Add(carpetaDestino + xml + ".xml");
                        archivosFisicos.Add(carpetaDestino + xml + ".pdf");
                    }
                }
                // Subject and body name the element consecutive; the whole trimmed address box,
                // possibly several ';'-joined addresses, is the recipient.
                Common.Utils.Utils.enviarCorreo(
                    "Comprobantes de la remisión " + this.txtConsecutivoRemision.Text,
                    "Se le comparten los Comprobantes de la remision " + this.txtConsecutivoRemision.Text,
                    this.txtCorreo.Text.Trim(), archivosFisicos, this.configuracionCorreo, true, true, true
                );
            }
            else {
                Mensajes.alert("No se encontraron archivos para enviar.", this.Text);
            }
        }

        /// <summary>
        /// Mostrar los comrpobantes localizados
        /// </summary>
        private void btnComprobantes_Click(object sender, EventArgs e) {
            if (this.comprobantesRemision == null) {
                this.comprobantesRemision = this.cFDIComprobanteModelo.comprobanteElemento(
                    this.tipoElemento == Common.ValueObjects.TipoElemento.REMISION ? this.remision.idRemision : this.ticket.idTicket, this.tipoElemento);
            }
            if (this.comprobantesRemision != null && this.comprobantesRemision.Count() > 0) {
                var frmForm = new frmDocumentosRemisionContpaqi();
                // Uses documento.datosFiscales.idCliente of a stored or freshly returned document, or
                // 0 when a stored document has no tax data.
                frmForm.inicializar(this.tipoElemento == TipoElemento.REMISION ? this.remision.consecutivo : this.ticket.consecutivo, this.comprobantesRemision, this.txtCorreo.Text.Trim(), this.configuracion,this.txtSerie.Text + this.txtFolio.Text,this.documento.datosFiscales?.idCliente ?? 0,this.tipoElemento,this,0);
            }
            else {
                Mensajes.alert("No se encontraron archivos para enviar.", this.Text);
            }
        }

        /// <summary>
        /// Same confirm, wait-cursor and disable pattern as btnFacturar_Click, around
        /// generarFormatos.
        /// </summary>
        private void btnGenerarDocumentos_Click(object sender, EventArgs e) {
            var respuesta = MessageBox.Show("Confirma que desea generar los formatos PDF y XML para la remision.", this.Text, MessageBoxButtons.YesNo);
            if (respuesta == DialogResult.No) {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            this.habilitarDeshabilitar(false);
            this.generarFormatos();
            this.habilitarDeshabilitar(true);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Reuses documento, or a new one when none is loaded, setting serie and folio from the
        /// text boxes. txtFolio must hold an integer, since int.Parse throws on empty or
        /// non-numeric text. Either path ends in procesarRespuesta, which shows Comprobantes and
        /// Enviar once documentosGenerados comes back true.
        /// </summary>
        private void generarFormatos() {
            if (this.documento == null) {
                this.documento = new Documento();
            }
            this.documento.serie = this.txtSerie.Text;
            this.documento.folio = int.Parse(this.txtFolio.Text);
            if (this.configuracion.tipo.Equals("WS")) {
                PostItem(this.documento,"generarformatos");
            }else {
                var model = new Domain.Models.FacturaModelo(UsuarioLoginCache.sistema, UsuarioLoginCache.sucursalActual.idSucursal);
                var result = model.GenerarFormatos(this.documento);
                if (result == null) { return; }
                this.procesarRespuesta(result);
            }
        }

        /// <summary>
        /// Same flow as the F7 shortcut: the catalog's answer goes to cargarDatosFiscales, where -1
        /// means no change.
        /// </summary>
        private void btnDatosFiscales_Click(object sender, EventArgs e) {
            var catalogoDatosFiscales = new frmCatalogoDatosFiscales();
            var resp = catalogoDatosFiscales.inicializar(this);
            this.cargarDatosFiscales(resp.idCliente, resp.idCliente,resp.porIdDatosFiscales);
        }

        /// <summary>
        /// Disposing during close releases the form at once, so it can't be shown again;
        /// inicializar needs a new instance each time.
        /// </summary>
        private void frmFacturacionContpaqi_FormClosing(object sender, FormClosingEventArgs e) {
            Dispose(true);
        }
        #endregion methods

        #region designer
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The column order added to dgvProductos here is the order
        /// cargarConceptos writes values in and facturarContpaqi reads cells 1, 2 and 4 by index,
        /// so inserting or reordering columns shifts those reads.
        /// </summary>
        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFacturacionContpaqi));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtFolio = new System.Windows.Forms.TextBox();
            this.lblFolio = new System.Windows.Forms.Label();
            this.panelComprobante = new System.Windows.Forms.Panel();
            this.txtSerie = new System.Windows.Forms.TextBox();
            this.cboMoneda = new System.Windows.Forms.ComboBox();
            this.cboMetodoPago = new System.Windows.Forms.ComboBox();
            this.cboFormaPago = new System.Windows.Forms.ComboBox();
            this.lblFormaPago = new System.Windows.Forms.Label();
            this.lblSerie = new System.Windows.Forms.Label();
            this.lblMetodoPago = new System.Windows.Forms.Label();
            this.lblMoneda = new System.Windows.Forms.Label();
            this.panelReceptor = new System.Windows.Forms.Panel();
            this.txtDomicilioFiscalReceptor = new System.Windows.Forms.TextBox();
            this.txtCorreo = new System.Windows.Forms.TextBox();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.cboUsoCfdi = new System.Windows.Forms.ComboBox();
            this.txtNombreReceptor = new System.Windows.Forms.TextBox();
            this.cboRegimenFiscalReceptor = new System.Windows.Forms.ComboBox();
            this.txtRfcReceptor = new System.Windows.Forms.TextBox();
            this.lblCodigoPostal = new System.Windows.Forms.Label();
            this.lblUsoCFDI = new System.Windows.Forms.Label();
            this.lblRegimen = new System.Windows.Forms.Label();
            this.lblReceptor = new System.Windows.Forms.Label();
            this.lblDomicilio = new System.Windows.Forms.Label();
            this.lblCorreo = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.panelParametro = new System.Windows.Forms.Panel();
            this.lblConcepto = new System.Windows.Forms.Label();
            this.lblEmpresa = new System.Windows.Forms.Label();
            this.txtConcepto = new System.Windows.Forms.TextBox();
            this.lblFechaElemento = new System.Windows.Forms.Label();
            this.txtFechaElemento = new System.Windows.Forms.TextBox();
            this.txtEmpresa = new System.Windows.Forms.TextBox();
            this.txtConsecutivoRemision = new System.Windows.Forms.TextBox();
            this.lblElemento = new System.Windows.Forms.Label();
            this.btnFacturar = new System.Windows.Forms.Button();
            this.btnGenerarDocumentos = new System.Windows.Forms.Button();
            this.btnComprobantes = new System.Windows.Forms.Button();
            this.btnEnviar = new System.Windows.Forms.Button();
            this.btnDatosFiscales = new System.Windows.Forms.Button();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.colIdProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIva = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdProductoReferenciado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCantidadVenta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecioTmp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTmpImporte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConsecutivoPromocion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdIncidenciaCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelComprobante.SuspendLayout();
            this.panelReceptor.SuspendLayout();
            this.layoutBotones.SuspendLayout();
            this.panelParametro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.SuspendLayout();
            // 
            // txtFolio
            // 
            this.txtFolio.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtFolio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtFolio.Location = new System.Drawing.Point(1133, 7);
            this.txtFolio.MaxLength = 7;
            this.txtFolio.Name = "txtFolio";
            this.txtFolio.ReadOnly = true;
            this.txtFolio.Size = new System.Drawing.Size(75, 24);
            this.txtFolio.TabIndex = 4;
            this.txtFolio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.BackColor = System.Drawing.Color.Transparent;
            this.lblFolio.Location = new System.Drawing.Point(1103, 12);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Size = new System.Drawing.Size(29, 13);
            this.lblFolio.TabIndex = 44;
            this.lblFolio.Text = "Folio";
            // 
            // panelComprobante
            // 
            this.panelComprobante.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelComprobante.Controls.Add(this.txtSerie);
            this.panelComprobante.Controls.Add(this.cboMoneda);
            this.panelComprobante.Controls.Add(this.cboMetodoPago);
            this.panelComprobante.Controls.Add(this.cboFormaPago);
            this.panelComprobante.Controls.Add(this.txtFolio);
            this.panelComprobante.Controls.Add(this.lblFormaPago);
            this.panelComprobante.Controls.Add(this.lblSerie);
            this.panelComprobante.Controls.Add(this.lblMetodoPago);
            this.panelComprobante.Controls.Add(this.lblMoneda);
            this.panelComprobante.Controls.Add(this.lblFolio);
            this.panelComprobante.Location = new System.Drawing.Point(9, 53);
            this.panelComprobante.Name = "panelComprobante";
            this.panelComprobante.Size = new System.Drawing.Size(1215, 45);
            this.panelComprobante.TabIndex = 0;
            this.panelComprobante.TabStop = true;
            // 
            // txtSerie
            // 
            this.txtSerie.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtSerie.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtSerie.Location = new System.Drawing.Point(1012, 7);
            this.txtSerie.MaxLength = 10;
            this.txtSerie.Name = "txtSerie";
            this.txtSerie.ReadOnly = true;
            this.txtSerie.Size = new System.Drawing.Size(89, 24);
            this.txtSerie.TabIndex = 3;
            this.txtSerie.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cboMoneda
            // 
            this.cboMoneda.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMoneda.Enabled = false;
            this.cboMoneda.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboMoneda.FormattingEnabled = true;
            this.cboMoneda.Location = new System.Drawing.Point(814, 7);
            this.cboMoneda.Name = "cboMoneda";
            this.cboMoneda.Size = new System.Drawing.Size(161, 24);
            this.cboMoneda.TabIndex = 2;
            // 
            // cboMetodoPago
            // 
            this.cboMetodoPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMetodoPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboMetodoPago.FormattingEnabled = true;
            this.cboMetodoPago.Location = new System.Drawing.Point(446, 7);
            this.cboMetodoPago.Name = "cboMetodoPago";
            this.cboMetodoPago.Size = new System.Drawing.Size(317, 24);
            this.cboMetodoPago.TabIndex = 1;
            // 
            // cboFormaPago
            // 
            this.cboFormaPago.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFormaPago.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboFormaPago.FormattingEnabled = true;
            this.cboFormaPago.Location = new System.Drawing.Point(54, 7);
            this.cboFormaPago.Name = "cboFormaPago";
            this.cboFormaPago.Size = new System.Drawing.Size(318, 24);
            this.cboFormaPago.TabIndex = 0;
            // 
            // lblFormaPago
            // 
            this.lblFormaPago.AutoSize = true;
            this.lblFormaPago.BackColor = System.Drawing.Color.Transparent;
            this.lblFormaPago.Location = new System.Drawing.Point(3, 12);
            this.lblFormaPago.Name = "lblFormaPago";
            this.lblFormaPago.Size = new System.Drawing.Size(44, 13);
            this.lblFormaPago.TabIndex = 62;
            this.lblFormaPago.Text = "F. Pago";
            // 
            // lblSerie
            // 
            this.lblSerie.AutoSize = true;
            this.lblSerie.BackColor = System.Drawing.Color.Transparent;
            this.lblSerie.Location = new System.Drawing.Point(979, 12);
            this.lblSerie.Name = "lblSerie";
            this.lblSerie.Size = new System.Drawing.Size(31, 13);
            this.lblSerie.TabIndex = 60;
            this.lblSerie.Text = "Serie";
            // 
            // lblMetodoPago
            // 
            this.lblMetodoPago.AutoSize = true;
            this.lblMetodoPago.BackColor = System.Drawing.Color.Transparent;
            this.lblMetodoPago.Location = new System.Drawing.Point(378, 12);
            this.lblMetodoPago.Name = "lblMetodoPago";
            this.lblMetodoPago.Size = new System.Drawing.Size(62, 13);
            this.lblMetodoPago.TabIndex = 66;
            this.lblMetodoPago.Text = "M. de Pago";
            // 
            // lblMoneda
            // 
            this.lblMoneda.AutoSize = true;
            this.lblMoneda.BackColor = System.Drawing.Color.Transparent;
            this.lblMoneda.Location = new System.Drawing.Point(763, 12);
            this.lblMoneda.Name = "lblMoneda";
            this.lblMoneda.Size = new System.Drawing.Size(46, 13);
            this.lblMoneda.TabIndex = 68;
            this.lblMoneda.Text = "Moneda";
            // 
            // panelReceptor
            // 
            this.panelReceptor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelReceptor.Controls.Add(this.txtDomicilioFiscalReceptor);
            this.panelReceptor.Controls.Add(this.txtCorreo);
            this.panelReceptor.Controls.Add(this.txtDireccion);
            this.panelReceptor.Controls.Add(this.cboUsoCfdi);
            this.panelReceptor.Controls.Add(this.txtNombreReceptor);
            this.panelReceptor.Controls.Add(this.cboRegimenFiscalReceptor);
            this.panelReceptor.Controls.Add(this.txtRfcReceptor);
            this.panelReceptor.Controls.Add(this.lblCodigoPostal);
            this.panelReceptor.Controls.Add(this.lblUsoCFDI);
            this.panelReceptor.Controls.Add(this.lblRegimen);
            this.panelReceptor.Controls.Add(this.lblReceptor);
            this.panelReceptor.Controls.Add(this.lblDomicilio);
            this.panelReceptor.Controls.Add(this.lblCorreo);
            this.panelReceptor.Location = new System.Drawing.Point(9, 104);
            this.panelReceptor.Name = "panelReceptor";
            this.panelReceptor.Size = new System.Drawing.Size(1215, 108);
            this.panelReceptor.TabIndex = 61;
            this.panelReceptor.TabStop = true;
            // 
            // txtDomicilioFiscalReceptor
            // 
            this.txtDomicilioFiscalReceptor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtDomicilioFiscalReceptor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtDomicilioFiscalReceptor.Location = new System.Drawing.Point(1133, 71);
            this.txtDomicilioFiscalReceptor.MaxLength = 15;
            this.txtDomicilioFiscalReceptor.Name = "txtDomicilioFiscalReceptor";
            this.txtDomicilioFiscalReceptor.ReadOnly = true;
            this.txtDomicilioFiscalReceptor.Size = new System.Drawing.Size(75, 24);
            this.txtDomicilioFiscalReceptor.TabIndex = 18;
            // 
            // txtCorreo
            // 
            this.txtCorreo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCorreo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCorreo.Location = new System.Drawing.Point(814, 7);
            this.txtCorreo.MaxLength = 200;
            this.txtCorreo.Name = "txtCorreo";
            this.txtCorreo.ReadOnly = true;
            this.txtCorreo.Size = new System.Drawing.Size(394, 24);
            this.txtCorreo.TabIndex = 7;
            this.txtCorreo.Tag = "0";
            // 
            // txtDireccion
            // 
            this.txtDireccion.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtDireccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtDireccion.Location = new System.Drawing.Point(54, 71);
            this.txtDireccion.MaxLength = 250;
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.ReadOnly = true;
            this.txtDireccion.Size = new System.Drawing.Size(998, 24);
            this.txtDireccion.TabIndex = 10;
            // 
            // cboUsoCfdi
            // 
            this.cboUsoCfdi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUsoCfdi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboUsoCfdi.FormattingEnabled = true;
            this.cboUsoCfdi.Location = new System.Drawing.Point(643, 41);
            this.cboUsoCfdi.Name = "cboUsoCfdi";
            this.cboUsoCfdi.Size = new System.Drawing.Size(565, 24);
            this.cboUsoCfdi.TabIndex = 9;
            // 
            // txtNombreReceptor
            // 
            this.txtNombreReceptor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtNombreReceptor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNombreReceptor.Location = new System.Drawing.Point(228, 7);
            this.txtNombreReceptor.MaxLength = 250;
            this.txtNombreReceptor.Name = "txtNombreReceptor";
            this.txtNombreReceptor.ReadOnly = true;
            this.txtNombreReceptor.Size = new System.Drawing.Size(535, 24);
            this.txtNombreReceptor.TabIndex = 6;
            // 
            // cboRegimenFiscalReceptor
            // 
            this.cboRegimenFiscalReceptor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRegimenFiscalReceptor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboRegimenFiscalReceptor.FormattingEnabled = true;
            this.cboRegimenFiscalReceptor.Location = new System.Drawing.Point(54, 41);
            this.cboRegimenFiscalReceptor.Name = "cboRegimenFiscalReceptor";
            this.cboRegimenFiscalReceptor.Size = new System.Drawing.Size(551, 24);
            this.cboRegimenFiscalReceptor.TabIndex = 8;
            // 
            // txtRfcReceptor
            // 
            this.txtRfcReceptor.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRfcReceptor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRfcReceptor.Location = new System.Drawing.Point(54, 7);
            this.txtRfcReceptor.MaxLength = 15;
            this.txtRfcReceptor.Name = "txtRfcReceptor";
            this.txtRfcReceptor.ReadOnly = true;
            this.txtRfcReceptor.Size = new System.Drawing.Size(174, 24);
            this.txtRfcReceptor.TabIndex = 5;
            // 
            // lblCodigoPostal
            // 
            this.lblCodigoPostal.AutoSize = true;
            this.lblCodigoPostal.BackColor = System.Drawing.Color.Transparent;
            this.lblCodigoPostal.Location = new System.Drawing.Point(1058, 78);
            this.lblCodigoPostal.Name = "lblCodigoPostal";
            this.lblCodigoPostal.Size = new System.Drawing.Size(72, 13);
            this.lblCodigoPostal.TabIndex = 87;
            this.lblCodigoPostal.Text = "Código Postal";
            // 
            // lblUsoCFDI
            // 
            this.lblUsoCFDI.AutoSize = true;
            this.lblUsoCFDI.BackColor = System.Drawing.Color.Transparent;
            this.lblUsoCFDI.Location = new System.Drawing.Point(611, 46);
            this.lblUsoCFDI.Name = "lblUsoCFDI";
            this.lblUsoCFDI.Size = new System.Drawing.Size(26, 13);
            this.lblUsoCFDI.TabIndex = 83;
            this.lblUsoCFDI.Text = "Uso";
            // 
            // lblRegimen
            // 
            this.lblRegimen.AutoSize = true;
            this.lblRegimen.BackColor = System.Drawing.Color.Transparent;
            this.lblRegimen.Location = new System.Drawing.Point(5, 46);
            this.lblRegimen.Name = "lblRegimen";
            this.lblRegimen.Size = new System.Drawing.Size(49, 13);
            this.lblRegimen.TabIndex = 79;
            this.lblRegimen.Text = "Régimen";
            // 
            // lblReceptor
            // 
            this.lblReceptor.AutoSize = true;
            this.lblReceptor.BackColor = System.Drawing.Color.Transparent;
            this.lblReceptor.Location = new System.Drawing.Point(4, 14);
            this.lblReceptor.Name = "lblReceptor";
            this.lblReceptor.Size = new System.Drawing.Size(51, 13);
            this.lblReceptor.TabIndex = 80;
            this.lblReceptor.Text = "Receptor";
            // 
            // lblDomicilio
            // 
            this.lblDomicilio.AutoSize = true;
            this.lblDomicilio.BackColor = System.Drawing.Color.Transparent;
            this.lblDomicilio.Location = new System.Drawing.Point(4, 78);
            this.lblDomicilio.Name = "lblDomicilio";
            this.lblDomicilio.Size = new System.Drawing.Size(49, 13);
            this.lblDomicilio.TabIndex = 85;
            this.lblDomicilio.Text = "Domicilio";
            // 
            // lblCorreo
            // 
            this.lblCorreo.AutoSize = true;
            this.lblCorreo.BackColor = System.Drawing.Color.Transparent;
            this.lblCorreo.Location = new System.Drawing.Point(763, 14);
            this.lblCorreo.Name = "lblCorreo";
            this.lblCorreo.Size = new System.Drawing.Size(38, 13);
            this.lblCorreo.TabIndex = 77;
            this.lblCorreo.Text = "Correo";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(985, 613);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(56, 24);
            this.lblTotal.TabIndex = 82;
            this.lblTotal.Text = "Total";
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(1047, 610);
            this.txtTotal.MaxLength = 35;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(177, 29);
            this.txtTotal.TabIndex = 21;
            this.txtTotal.TabStop = false;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.panelParametro);
            this.layoutBotones.Controls.Add(this.btnFacturar);
            this.layoutBotones.Controls.Add(this.btnGenerarDocumentos);
            this.layoutBotones.Controls.Add(this.btnComprobantes);
            this.layoutBotones.Controls.Add(this.btnEnviar);
            this.layoutBotones.Controls.Add(this.btnDatosFiscales);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1232, 47);
            this.layoutBotones.TabIndex = 124;
            // 
            // panelParametro
            // 
            this.panelParametro.Controls.Add(this.lblConcepto);
            this.panelParametro.Controls.Add(this.lblEmpresa);
            this.panelParametro.Controls.Add(this.txtConcepto);
            this.panelParametro.Controls.Add(this.lblFechaElemento);
            this.panelParametro.Controls.Add(this.txtFechaElemento);
            this.panelParametro.Controls.Add(this.txtEmpresa);
            this.panelParametro.Controls.Add(this.txtConsecutivoRemision);
            this.panelParametro.Controls.Add(this.lblElemento);
            this.panelParametro.Location = new System.Drawing.Point(3, 3);
            this.panelParametro.Name = "panelParametro";
            this.panelParametro.Size = new System.Drawing.Size(681, 43);
            this.panelParametro.TabIndex = 0;
            // 
            // lblConcepto
            // 
            this.lblConcepto.BackColor = System.Drawing.Color.Transparent;
            this.lblConcepto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblConcepto.Location = new System.Drawing.Point(455, -1);
            this.lblConcepto.Name = "lblConcepto";
            this.lblConcepto.Size = new System.Drawing.Size(221, 16);
            this.lblConcepto.TabIndex = 128;
            this.lblConcepto.Text = "Concepto";
            this.lblConcepto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.BackColor = System.Drawing.Color.Transparent;
            this.lblEmpresa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblEmpresa.Location = new System.Drawing.Point(188, 0);
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Size = new System.Drawing.Size(268, 16);
            this.lblEmpresa.TabIndex = 127;
            this.lblEmpresa.Text = "Empresa";
            this.lblEmpresa.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtConcepto
            // 
            this.txtConcepto.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtConcepto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtConcepto.Location = new System.Drawing.Point(458, 16);
            this.txtConcepto.MaxLength = 10;
            this.txtConcepto.Name = "txtConcepto";
            this.txtConcepto.ReadOnly = true;
            this.txtConcepto.Size = new System.Drawing.Size(218, 24);
            this.txtConcepto.TabIndex = 14;
            this.txtConcepto.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFechaElemento
            // 
            this.lblFechaElemento.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblFechaElemento.Location = new System.Drawing.Point(84, -1);
            this.lblFechaElemento.Name = "lblFechaElemento";
            this.lblFechaElemento.Size = new System.Drawing.Size(105, 16);
            this.lblFechaElemento.TabIndex = 33;
            this.lblFechaElemento.Text = "Fecha";
            this.lblFechaElemento.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtFechaElemento
            // 
            this.txtFechaElemento.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtFechaElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtFechaElemento.Location = new System.Drawing.Point(87, 16);
            this.txtFechaElemento.MaxLength = 7;
            this.txtFechaElemento.Name = "txtFechaElemento";
            this.txtFechaElemento.ReadOnly = true;
            this.txtFechaElemento.Size = new System.Drawing.Size(102, 24);
            this.txtFechaElemento.TabIndex = 12;
            this.txtFechaElemento.TabStop = false;
            this.txtFechaElemento.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtEmpresa
            // 
            this.txtEmpresa.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtEmpresa.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtEmpresa.Location = new System.Drawing.Point(191, 16);
            this.txtEmpresa.MaxLength = 15;
            this.txtEmpresa.Name = "txtEmpresa";
            this.txtEmpresa.ReadOnly = true;
            this.txtEmpresa.Size = new System.Drawing.Size(265, 24);
            this.txtEmpresa.TabIndex = 13;
            this.txtEmpresa.Tag = "0";
            this.txtEmpresa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtConsecutivoRemision
            // 
            this.txtConsecutivoRemision.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtConsecutivoRemision.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtConsecutivoRemision.Location = new System.Drawing.Point(7, 16);
            this.txtConsecutivoRemision.MaxLength = 7;
            this.txtConsecutivoRemision.Name = "txtConsecutivoRemision";
            this.txtConsecutivoRemision.ReadOnly = true;
            this.txtConsecutivoRemision.Size = new System.Drawing.Size(78, 24);
            this.txtConsecutivoRemision.TabIndex = 11;
            this.txtConsecutivoRemision.TabStop = false;
            this.txtConsecutivoRemision.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblElemento
            // 
            this.lblElemento.BackColor = System.Drawing.Color.Transparent;
            this.lblElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.lblElemento.Location = new System.Drawing.Point(4, -1);
            this.lblElemento.Name = "lblElemento";
            this.lblElemento.Size = new System.Drawing.Size(81, 16);
            this.lblElemento.TabIndex = 30;
            this.lblElemento.Text = "Remisión";
            this.lblElemento.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnFacturar
            // 
            this.btnFacturar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFacturar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnFacturar.Image = ((System.Drawing.Image)(resources.GetObject("btnFacturar.Image")));
            this.btnFacturar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFacturar.Location = new System.Drawing.Point(690, 3);
            this.btnFacturar.Name = "btnFacturar";
            this.btnFacturar.Size = new System.Drawing.Size(112, 41);
            this.btnFacturar.TabIndex = 15;
            this.btnFacturar.Text = "&Generar";
            this.btnFacturar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFacturar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFacturar.UseVisualStyleBackColor = true;
            this.btnFacturar.Click += new System.EventHandler(this.btnFacturar_Click);
            // 
            // btnGenerarDocumentos
            // 
            this.btnGenerarDocumentos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGenerarDocumentos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGenerarDocumentos.Image = ((System.Drawing.Image)(resources.GetObject("btnGenerarDocumentos.Image")));
            this.btnGenerarDocumentos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGenerarDocumentos.Location = new System.Drawing.Point(808, 3);
            this.btnGenerarDocumentos.Name = "btnGenerarDocumentos";
            this.btnGenerarDocumentos.Size = new System.Drawing.Size(189, 41);
            this.btnGenerarDocumentos.TabIndex = 16;
            this.btnGenerarDocumentos.Text = "Generar &Formatos";
            this.btnGenerarDocumentos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGenerarDocumentos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGenerarDocumentos.UseVisualStyleBackColor = true;
            this.btnGenerarDocumentos.Visible = false;
            this.btnGenerarDocumentos.Click += new System.EventHandler(this.btnGenerarDocumentos_Click);
            // 
            // btnComprobantes
            // 
            this.btnComprobantes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnComprobantes.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnComprobantes.Image = ((System.Drawing.Image)(resources.GetObject("btnComprobantes.Image")));
            this.btnComprobantes.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnComprobantes.Location = new System.Drawing.Point(1003, 3);
            this.btnComprobantes.Name = "btnComprobantes";
            this.btnComprobantes.Size = new System.Drawing.Size(161, 41);
            this.btnComprobantes.TabIndex = 17;
            this.btnComprobantes.Text = "&Comprobantes";
            this.btnComprobantes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnComprobantes.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnComprobantes.UseVisualStyleBackColor = true;
            this.btnComprobantes.Visible = false;
            this.btnComprobantes.Click += new System.EventHandler(this.btnComprobantes_Click);
            // 
            // btnEnviar
            // 
            this.btnEnviar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnEnviar.Image = ((System.Drawing.Image)(resources.GetObject("btnEnviar.Image")));
            this.btnEnviar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnviar.Location = new System.Drawing.Point(3, 52);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(120, 41);
            this.btnEnviar.TabIndex = 86;
            this.btnEnviar.Text = "&Enviar";
            this.btnEnviar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnviar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Visible = false;
            this.btnEnviar.Click += new System.EventHandler(this.btnEnviar_Click);
            // 
            // btnDatosFiscales
            // 
            this.btnDatosFiscales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDatosFiscales.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnDatosFiscales.Image = ((System.Drawing.Image)(resources.GetObject("btnDatosFiscales.Image")));
            this.btnDatosFiscales.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDatosFiscales.Location = new System.Drawing.Point(129, 52);
            this.btnDatosFiscales.Name = "btnDatosFiscales";
            this.btnDatosFiscales.Size = new System.Drawing.Size(163, 39);
            this.btnDatosFiscales.TabIndex = 87;
            this.btnDatosFiscales.Text = "Datos &Fiscales";
            this.btnDatosFiscales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDatosFiscales.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDatosFiscales.UseVisualStyleBackColor = true;
            this.btnDatosFiscales.Visible = false;
            this.btnDatosFiscales.Click += new System.EventHandler(this.btnDatosFiscales_Click);
            // 
            // dgvProductos
            // 
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.AllowUserToResizeColumns = false;
            this.dgvProductos.AllowUserToResizeRows = false;
            this.dgvProductos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProductos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvProductos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProductos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvProductos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProductos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProductos.ColumnHeadersHeight = 35;
            this.dgvProductos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdProducto,
            this.colCodigo,
            this.colCantidad,
            this.colDescripcion,
            this.colPrecio,
            this.colIva,
            this.colImporte,
            this.colIdProductoReferenciado,
            this.colCantidadVenta,
            this.colPrecioTmp,
            this.colTmpImporte,
            this.colConsecutivoPromocion,
            this.colIdIncidenciaCliente});
            this.dgvProductos.EnableHeadersVisualStyles = false;
            this.dgvProductos.Location = new System.Drawing.Point(9, 218);
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvProductos.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvProductos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProductos.RowTemplate.Height = 24;
            this.dgvProductos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.Size = new System.Drawing.Size(1215, 388);
            this.dgvProductos.TabIndex = 125;
            this.dgvProductos.TabStop = false;
            // 
            // colIdProducto
            // 
            this.colIdProducto.HeaderText = "idProducto";
            this.colIdProducto.Name = "colIdProducto";
            this.colIdProducto.ReadOnly = true;
            this.colIdProducto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdProducto.Visible = false;
            // 
            // colCodigo
            // 
            this.colCodigo.HeaderText = "CODIGO";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            this.colCodigo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCodigo.Width = 120;
            // 
            // colCantidad
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCantidad.DefaultCellStyle = dataGridViewCellStyle3;
            this.colCantidad.HeaderText = "CANTIDAD";
            this.colCantidad.Name = "colCantidad";
            this.colCantidad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCantidad.Width = 90;
            // 
            // colDescripcion
            // 
            this.colDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.HeaderText = "DESCRIPCIÓN";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrecio
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPrecio.DefaultCellStyle = dataGridViewCellStyle4;
            this.colPrecio.HeaderText = "PRECIO";
            this.colPrecio.Name = "colPrecio";
            this.colPrecio.ReadOnly = true;
            this.colPrecio.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colIva
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colIva.DefaultCellStyle = dataGridViewCellStyle5;
            this.colIva.HeaderText = "IVA";
            this.colIva.Name = "colIva";
            this.colIva.ReadOnly = true;
            this.colIva.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIva.Visible = false;
            // 
            // colImporte
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.colImporte.DefaultCellStyle = dataGridViewCellStyle6;
            this.colImporte.HeaderText = "IMPORTE";
            this.colImporte.Name = "colImporte";
            this.colImporte.ReadOnly = true;
            this.colImporte.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colIdProductoReferenciado
            // 
            this.colIdProductoReferenciado.HeaderText = "REFERENCIADO";
            this.colIdProductoReferenciado.Name = "colIdProductoReferenciado";
            this.colIdProductoReferenciado.Visible = false;
            // 
            // colCantidadVenta
            // 
            this.colCantidadVenta.HeaderText = "CANTIDAD_VENTA";
            this.colCantidadVenta.Name = "colCantidadVenta";
            this.colCantidadVenta.Visible = false;
            // 
            // colPrecioTmp
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPrecioTmp.DefaultCellStyle = dataGridViewCellStyle7;
            this.colPrecioTmp.HeaderText = "tmpPrecio";
            this.colPrecioTmp.Name = "colPrecioTmp";
            this.colPrecioTmp.ReadOnly = true;
            this.colPrecioTmp.Visible = false;
            // 
            // colTmpImporte
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colTmpImporte.DefaultCellStyle = dataGridViewCellStyle8;
            this.colTmpImporte.HeaderText = "importeTmp";
            this.colTmpImporte.Name = "colTmpImporte";
            this.colTmpImporte.ReadOnly = true;
            this.colTmpImporte.Visible = false;
            // 
            // colConsecutivoPromocion
            // 
            this.colConsecutivoPromocion.HeaderText = "PROMO";
            this.colConsecutivoPromocion.Name = "colConsecutivoPromocion";
            this.colConsecutivoPromocion.ReadOnly = true;
            this.colConsecutivoPromocion.Visible = false;
            // 
            // colIdIncidenciaCliente
            // 
            this.colIdIncidenciaCliente.HeaderText = "INC";
            this.colIdIncidenciaCliente.Name = "colIdIncidenciaCliente";
            this.colIdIncidenciaCliente.ReadOnly = true;
            this.colIdIncidenciaCliente.Visible = false;
            this.colIdIncidenciaCliente.Width = 200;
            // 
            // frmFacturacionContpaqi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1232, 646);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.panelReceptor);
            this.Controls.Add(this.panelComprobante);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFacturacionContpaqi";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Facturas";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFacturacionContpaqi_FormClosing);
            this.Load += new System.EventHandler(this.frmFacturacion_Load);
            this.panelComprobante.ResumeLayout(false);
            this.panelComprobante.PerformLayout();
            this.panelReceptor.ResumeLayout(false);
            this.panelReceptor.PerformLayout();
            this.layoutBotones.ResumeLayout(false);
            this.panelParametro.ResumeLayout(false);
            this.panelParametro.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

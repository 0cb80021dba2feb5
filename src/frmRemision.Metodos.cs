/*
 * Runs the delivery-note screen. It clears the screen, takes a customer and product lines, saves
 * them as a quotation, converts a quotation into a note, and shows a loaded note with the buttons
 * its state allows. The remision field holds the loaded note or quotation and is null while a new
 * one is being typed. Each grid row keeps its ProductoRemision in its Tag: CellEndEdit sets it,
 * and productosCapturados and guardar read it back. Shipment queries, conversion, mail and billing
 * all read remision.idRemision or other members of remision, so a note must be loaded before they
 * run. nueva resets the shared state before a different note is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Contracts;
using Common.Entities;
using Common.EntryPoint;
using Common.Enums;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>
    /// Fields and methods of the delivery-note screen that its events region calls.
    /// </summary>
    public partial class frmRemision
    {
        // Set by the main window that hosts the form in a tab.
        public bool verBotonCerrar = false;
        public string textTabPage = "";
        public IOpenerPrincipalRemision iOpenerPrincipalRemision = null;

        /// <summary>
        /// The note or quotation on screen, or null for a new one. guardar takes its id and
        /// quotation number from it, and F7 reads its status.
        /// </summary>
        private Remision remision = null;
        private Cliente cliente = null;
        /// <summary>
        /// Set when the customer or a grid line changes while a note is loaded. nueva and
        /// poblarInformacionRemision clear it.
        /// </summary>
        private bool modificandoCotizacion = false;
        // A note opened from a shipment of another branch; this screen opens notes of its own branch.
        private bool vieneDeEnvio = false;
        private Envio envio = null;
        /// <summary>
        /// Shipment kept by validarEnvioExistente when cargarEnvio is true. nueva replaces it with
        /// an empty one.
        /// </summary>
        private EnvioDTO envioDTO = new EnvioDTO();
        /// <summary>
        /// Trip number that validarEnvioExistente compares against the shipment's trip to compute
        /// mismoViaje.
        /// </summary>
        private int numeroViaje = 0;
        private int validacionConsecutivo = 0;
        private RemisionDTO remisionDTO = null;
        private RemisionModelo remisionModelo = new RemisionModelo();
        private readonly EnvioModelo envioModelo = new EnvioModelo();
        private readonly AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
        private readonly FolioRojoModelo folioRojoModelo = new FolioRojoModelo();
        private readonly ProductoModelo productoModelo = new ProductoModelo();

        public frmRemision()
        {
            // DisplayMember and ValueMember are set before DataSource, so the combo binds once
            // with the right columns.
            InitializeComponent();
            cboTipoRemision.DisplayMember = "descripcion";
            cboTipoRemision.ValueMember = "idTipo";
            cboTipoRemision.DataSource = remisionModelo.catalogoTiposRemision();
            // No unsaved-work prompt at startup. The grid and the customer start empty.
            nueva("", "", false, true, false);
        }

        /// <summary>
        /// Clears the screen for a new note. With unsaved work the user is asked first, and
        /// answering No keeps it and returns false.
        /// </summary>
        private bool nueva(string numeroCotizacion, string consecutivo, bool conservarCliente, bool limpiarProductos, bool hayTrabajoSinGuardar)
        {
            // The question is asked only when the caller reports unsaved work.
            if (hayTrabajoSinGuardar && MessageBox.Show("Hay información sin guardar. ¿Desea descartarla?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return false;

            remision = null;
            envio = null;
            envioDTO = new EnvioDTO();
            modificandoCotizacion = false;
            txtCotizacion.Text = numeroCotizacion;
            txtConsecutivo.Text = consecutivo;
            // With conservarCliente the chosen customer and the address fields stay as typed.
            if (!conservarCliente)
            {
                cliente = null;
                txtCliente.Text = txtDireccion.Text = txtEntrecalles.Text = txtReferencias.Text = "";
            }
            if (limpiarProductos)
                dgvProductos.Rows.Clear();
            // poblarInformacionRemision makes the grid read-only for anything but a quotation, so
            // the grid is unlocked again here.
            dgvProductos.ReadOnly = false;
            // Recomputed from whatever rows remain, so kept lines still add up to the shown total.
            calcularTotal();
            lblEstatus.Text = "";
            imgEstatus.Image = null;
            lblCintaVacia.Visible = btnFolioRojo.Visible = lblMensaje.Visible = false;
            btnCotizar.Enabled = btnAgregarProducto.Enabled = true;
            // These actions need a saved note, so they stay off until poblarInformacionRemision
            // turns them on.
            btnConvertir.Enabled = btnImprimir.Enabled = btnPdf.Enabled = btnEnviarPorCorreo.Enabled = false;
            btnEnviar.Enabled = btnPagar.Enabled = btnCfdi.Enabled = btnCancelar.Enabled = false;
            // Makes both send buttons visible again for the next note.
            btnEnviar.Visible = btnEnviarPorCorreo.Visible = true;
            btnPagar.Text = "&Pagar";
            return true;
        }

        /// <summary>
        /// Authorised when the logged user holds the permission; otherwise a message (unless sinMensaje).
        /// </summary>
        private CancelacionDTO autorizar(string permiso, bool sinMensaje)
        {
            // The authorising user is always the logged user. No other user is prompted here.
            if (UsuarioLoginCache.permisos.Contains(permiso))
                return new CancelacionDTO { autorizado = true, usuarioAutoriza = UsuarioLoginCache.username };

            if (!sinMensaje)
                Mensajes.alert("No cuenta con el permiso [" + permiso + "] para realizar esta operación.", this.Text);
            return new CancelacionDTO { autorizado = false };
        }

        /// <summary>
        /// Saves the screen as a new quotation, or updates the loaded one, and shows it again.
        /// </summary>
        private void guardar(AccionesRemision accionesRemision, EstatusVentas estatus)
        {
            // Reads each line's quantity from the grid into its product object before validation.
            List<ProductoRemision> productos = productosCapturados();
            if (cliente == null)
            {
                Mensajes.alert("Favor de seleccionar un cliente (F7).", this.Text);
                return;
            }
            if (productos.Count == 0)
            {
                Mensajes.alert("Favor de capturar al menos un producto.", this.Text);
                return;
            }

            // idRemision and numeroCotizacion are 0 for a new quotation. Otherwise they point the
            // save at the loaded one.
            Remision nuevaRemision = new Remision
            {
                idRemision = remision != null ? remision.idRemision : 0,
                numeroCotizacion = remision != null ? remision.numeroCotizacion : 0,
                tipoRemision = new Common.Catalogs.CatalogoTipoRemision { idTipo = (int)cboTipoRemision.SelectedValue },
                cliente = cliente,
                direccion = txtDireccion.Text.Trim(),
                entrecalles = txtEntrecalles.Text.Trim(),
                referencias = txtReferencias.Text.Trim(),
                sucursal = UsuarioLoginCache.sucursalActual,
                total = productos.Sum(p => p.total),
                estatus = estatus,
                usuarioCreacion = UsuarioLoginCache.username,
                productosRemision = productos
            };
            int numeroCotizacion = remisionModelo.guardarCotizacion(nuevaRemision);
            // A result of 0 means the save did not happen. The message reports it as a quotation
            // that was already converted.
            if (numeroCotizacion == 0)
            {
                Mensajes.alert("La cotización [" + remision.numeroCotizacion + "] ya fue convertida.", this.Text);
                return;
            }
            Mensajes.alert("Cotización [" + numeroCotizacion + "] guardada correctamente.", this.Text);
            // The saved number is written to txtCotizacion before the BUSCAR_COTIZACION search, so
            // the search can find the saved quotation.
            txtCotizacion.Text = numeroCotizacion.ToString();
            buscarRemision(AccionesRemision.BUSCAR_COTIZACION);
        }

        /// <summary>
        /// Shows a note or quotation: customer, address, type, lines, total, status, flow and
        /// the buttons its state and the user's permissions allow.
        /// </summary>
        private void poblarInformacionRemision(Remision remision)
        {
            bool esCotizacion = remision.estatus == EstatusVentas.COTIZACION;
            // No domicilio is passed, so regresarCliente leaves the address fields alone. The
            // stored address is written just after.
            regresarCliente(remision.cliente, null, false);
            txtDireccion.Text = remision.direccion;
            txtEntrecalles.Text = remision.entrecalles;
            txtReferencias.Text = remision.referencias;
            txtCotizacion.Text = remision.numeroCotizacion.ToString();
            txtConsecutivo.Text = remision.consecutivo.ToString();
            if (remision.tipoRemision != null)
                cboTipoRemision.SelectedValue = remision.tipoRemision.idTipo;
            dgvProductos.Rows.Clear();
            // Each row keeps its product in its Tag, as a typed line does.
            foreach (ProductoRemision producto in remision.productosRemision)
                dgvProductos.Rows[dgvProductos.Rows.Add(producto.codigoInterno, producto.descripcion, producto.cantidad, producto.precio.ToString("N"), producto.iva.ToString("N"), producto.total.ToString("N"))].Tag = producto;
            // Only a quotation's lines can still be edited.
            dgvProductos.ReadOnly = !esCotizacion;
            calcularTotal();
            // regresarCliente may have set this flag, but the screen now matches the stored data.
            modificandoCotizacion = false;

            Common.Utils.Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso, false, "", null);
            // Only a quotation can be quoted again, converted or get new lines.
            btnCotizar.Enabled = btnConvertir.Enabled = btnAgregarProducto.Enabled = esCotizacion;
            btnImprimir.Enabled = btnPdf.Enabled = btnEnviarPorCorreo.Enabled = remision.estatus != EstatusVentas.CANCELADO;
            btnPagar.Text = remision.pagado ? "&Ver Pagos" : "&Pagar";
            // With the permission, a paid note opens its payments and a pending note can be paid.
            // Any other status leaves the button off.
            btnPagar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR") && (remision.pagado || remision.estatus == EstatusVentas.PENDIENTE);
            // The billing button appears only for paid notes and users with VEN_REM_CFDI.
            btnCfdi.Visible = remision.pagado && UsuarioLoginCache.permisos.Contains("VEN_REM_CFDI");
            btnCfdi.Enabled = btnCfdi.Visible;
            // Only a pending note can be cancelled.
            btnCancelar.Enabled = remision.estatus == EstatusVentas.PENDIENTE;
            if (remision.flujo != null)
                cargarFlujo(remision.flujo.estatus);
            else
                btnEnviar.Enabled = false;
        }

        /// <summary>
        /// The note's shipment of that type (any type for NINGUNO); existe is false when there is none.
        /// </summary>
        private EnvioDTO obtenerInformacionEnvio(TipoEnvio tipoEnvio)
        {
            // Needs a loaded note. A null result from the model becomes an empty EnvioDTO.
            return envioModelo.obtenerEnvio(remision.idRemision, tipoEnvio) ?? new EnvioDTO();
        }

        /// <summary>
        /// Whether the note has a shipment of that type, whether it is on this form's trip, its
        /// status, its destination branch and the branch that verifies its payment ("0" = any).
        /// With cargarEnvio the shipment is also kept in envioDTO.
        /// </summary>
        private (bool envioExistente, bool mismoViaje, string estatus, long idSucursalDestino, string idSucursalVerificacion) validarEnvioExistente(bool cargarEnvio, TipoEnvio tipoEnvio)
        {
            EnvioDTO informacion = obtenerInformacionEnvio(tipoEnvio);
            if (cargarEnvio)
                envioDTO = informacion;
            // mismoViaje compares against this form's numeroViaje, which starts at 0. For example,
            // a shipment on trip 3 is on the same trip only if numeroViaje was set to 3.
            return (informacion.existe, informacion.numeroViaje == numeroViaje, informacion.estatus.ToString(), informacion.idSucursalDestino, informacion.idSucursalVerificacion.ToString());
        }

        /// <summary>
        /// With FOLIO_ROJO_REMISIONES active, a note is sent only once its red folios are recorded.
        /// </summary>
        private bool validacionFoliosRojos()
        {
            // The || short-circuits, so when the parameter is off the folio count is not queried.
            // When it is on, at least one recorded folio passes.
            if (!UsuarioLoginCache.parametrosActivos.Contains(Parametros.FOLIO_ROJO_REMISIONES) ||
                folioRojoModelo.validarFolioRojo(remision.idRemision, Elemento.REMISION) > 0)
                return true;

            Mensajes.alert("La remisión no tiene registrados sus folios rojos. Favor de reimprimirla para registrarlos.", this.Text);
            return false;
        }

        /// <summary>
        /// Takes a customer and optionally an address. A null customer leaves the screen unchanged.
        /// </summary>
        public void regresarCliente(Cliente cliente, Domicilio domicilio, bool nuevaRemision)
        {
            if (cliente == null)
                return;
            this.cliente = cliente;
            // For tipoPersona "F" the name is built from nombre and both surnames. Any other type
            // shows only nombre.
            txtCliente.Text = cliente.persona.tipoPersona.tipoPersona.Equals("F")
                ? string.Format("{0} {1} {2}", cliente.persona.nombre, cliente.persona.apellidoPaterno, cliente.persona.apellidoMaterno)
                : cliente.persona.nombre;
            if (domicilio != null)
            {
                // The address line is built as street and number, then colonia, then "C.P." and
                // the postal code.
                txtDireccion.Text = string.Format("{0} {1}, {2}, C.P. {3}", domicilio.calle, domicilio.numeroExterior, domicilio.colonia, domicilio.codigoPostal);
                txtEntrecalles.Text = domicilio.entreCalles;
                txtReferencias.Text = domicilio.referencias;
            }
            // Marks a change only when the loaded record is a quotation. For a new note it stays
            // false.
            modificandoCotizacion = remision != null && remision.estatus == EstatusVentas.COTIZACION;
        }

        public void regresarIncidencia(IncidenciaCliente incidenciaCliente)
        {

        }

        /// <summary>
        /// The lines typed in the grid that have a known product.
        /// </summary>
        private List<ProductoRemision> productosCapturados()
        {
            // Rows without a Tag (blank or unknown codes) are left out. The quantity is written
            // back into the Tag's product object, so the grid rows and the returned list share the
            // same objects.
            return dgvProductos.Rows.Cast<DataGridViewRow>().Where(r => r.Tag != null).Select(r =>
            {
                ProductoRemision producto = (ProductoRemision)r.Tag;
                producto.cantidad = producto.cantidadVenta = double.Parse(r.Cells[colCantidad.Index].Value.ToString());
                // Line total is quantity × (price + IVA). For example, 2 × (100 + 16) = 232.
                producto.total = producto.cantidad * (producto.precio + producto.iva);
                return producto;
            }).ToList();
        }

        private void calcularTotal()
        {
            // Sums the "N"-formatted colTotal cells and skips rows with no total. double.Parse
            // accepts group separators by default, so "1,232.00" reads back as 1232.
            txtTotal.Text = dgvProductos.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[colTotal.Index].Value != null)
                .Sum(r => double.Parse(r.Cells[colTotal.Index].Value.ToString())).ToString("N");
        }

        /// <summary>
        /// A typed code fills the line from the products table; a quantity recomputes its total.
        /// </summary>
        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow fila = dgvProductos.Rows[e.RowIndex];
            if (e.ColumnIndex == colCodigo.Index)
            {
                // An empty cell becomes "", and the empty code skips the lookup below.
                string codigo = (fila.Cells[colCodigo.Index].Value ?? "").ToString().Trim();
                ProductoRemision producto = codigo.Length == 0 ? null : productoModelo.productoPorCodigo(codigo);
                if (producto == null)
                {
                    // Clearing the code is silent. Only an unknown, non-empty code shows a
                    // message.
                    if (codigo.Length > 0)
                        Mensajes.alert("El producto [" + codigo + "] no existe.", this.Text);
                    // Without a Tag the row drops out of productosCapturados, and with a null
                    // total it drops out of calcularTotal. The quantity cell is kept.
                    fila.Tag = null;
                    fila.Cells[colDescripcion.Index].Value = fila.Cells[colPrecio.Index].Value = fila.Cells[colIva.Index].Value = fila.Cells[colTotal.Index].Value = null;
                    calcularTotal();
                    return;
                }
                fila.Tag = producto;
                fila.Cells[colDescripcion.Index].Value = producto.descripcion;
                fila.Cells[colPrecio.Index].Value = producto.precio.ToString("N");
                fila.Cells[colIva.Index].Value = producto.iva.ToString("N");
                // A typed quantity survives a code change. Only an empty quantity defaults to 1.
                if (fila.Cells[colCantidad.Index].Value == null)
                    fila.Cells[colCantidad.Index].Value = "1";
            }
            // Runs after both code and quantity edits, for any row that holds a product.
            if (fila.Tag != null)
            {
                double cantidad;
                // Text that isn't a number, or a quantity of 0 or less, is reset to 1. For
                // example, "-3" becomes 1.
                if (!double.TryParse((fila.Cells[colCantidad.Index].Value ?? "").ToString(), out cantidad) || cantidad <= 0)
                    fila.Cells[colCantidad.Index].Value = cantidad = 1;
                ProductoRemision producto = (ProductoRemision)fila.Tag;
                // For example, quantity 3 with price 50.00 and IVA 8.00 gives 3 × 58 = 174.00.
                fila.Cells[colTotal.Index].Value = (cantidad * (producto.precio + producto.iva)).ToString("N");
                // Counts as a change only when a note is loaded.
                modificandoCotizacion = remision != null;
            }
            calcularTotal();
        }

        /// <summary>
        /// A new empty line whose code the user types.
        /// </summary>
        private void btnAgregarProducto_Click(object sender, EventArgs e)
        {
            // Adds an empty row and focuses its code cell. BeginEdit(true) selects the cell's text
            // so typing replaces it.
            dgvProductos.CurrentCell = dgvProductos.Rows[dgvProductos.Rows.Add()].Cells[colCodigo.Index];
            dgvProductos.BeginEdit(true);
        }

        private void frmRemision_KeyDown(object sender, KeyEventArgs e)
        {
            // The customer can be chosen only while the screen holds a new note or a quotation.
            if (e.KeyData == Keys.F7 && (remision == null || remision.estatus == EstatusVentas.COTIZACION))
            {
                // KeyPreview is on, so F7 reaches the form from any focused control. The customer
                // list opens non-modally with this form as owner and opener.
                frmClientes formulario = new frmClientes();
                formulario.btnRegresar.Visible = true;
                formulario.aplicaCredito = false;
                formulario.opener = this;
                formulario.Show(this);
            }
        }

        /// <summary>
        /// Converts the loaded quotation into a note of the type chosen in frmConvertir.
        /// </summary>
        private void btnConvertir_Click(object sender, EventArgs e)
        {
            // A null type means nothing was chosen, and the quotation is left as it is.
            Common.Catalogs.CatalogoTipoRemision tipoRemision = new frmConvertir().inicializar(this);
            if (tipoRemision == null)
                return;

            // The model returns the new note's consecutive number. A result of 0 is reported as a
            // quotation that was already converted.
            int consecutivo = remisionModelo.convertir(remision.idRemision, tipoRemision.idTipo);
            if (consecutivo == 0)
            {
                Mensajes.alert("La cotización [" + remision.numeroCotizacion + "] ya fue convertida.", this.Text);
                return;
            }
            // Clears the screen and puts the new consecutive number in txtConsecutivo, so the
            // BUSCAR_REMISION search loads the new note.
            nueva("", consecutivo.ToString(), false, true, false);
            buscarRemision(AccionesRemision.BUSCAR_REMISION);
        }

        private void btnEnviarPorCorreo_Click(object sender, EventArgs e)
        {
            // imprimir returns the path of the produced file. An empty result stops the send.
            string archivo = imprimir(true, chkMontosCeros.Checked, false, true);
            if (archivo.Length == 0)
                return;

            // The consecutive number is padded to six digits, so 42 shows as "000042". The mail
            // goes to the note customer's address with the file attached.
            Common.Utils.Utils.enviarCorreo("Remisión " + remision.consecutivo.ToString("000000"), "Se le comparte la remisión " + remision.consecutivo.ToString("000000") + ".",
                                            remision.cliente.correo, new List<string> { archivo }, new ConfiguracionModelo().configuracionCorreo("001"), true, true, true);
        }

        private void btnCfdi_Click(object sender, EventArgs e)
        {
            // Opens the billing form with the loaded note and this form.
            new frmFacturacionContpaqi().inicializar(remision, this);
        }
    }
}

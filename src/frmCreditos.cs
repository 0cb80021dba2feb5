/*
 * Records charges and payments on a customer's credit account and shows its balance, limit,
 * available amount and movement history. A customer arrives either through F7, which opens
 * frmClientes with this form as opener so that it calls back regresarCliente, or through
 * inicializar, which sets report mode, loads the customer and shows the form modally. Several text
 * box Tags hold state: txtCliente.Tag holds the customer id and txtSaldoActual.Tag holds the
 * credit id, with "0" meaning none, and txtConsecutivoElemento.Tag holds the id of the document
 * found by pressing Enter in the folio box. Guardar validates the inputs and builds a Credito with
 * a single new movement. For a payment it adds one Pago per checked, unprocessed grid row, saves
 * through CreditoModelo and reloads the account.
 */
#region 

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.Cache;
using Common.Contracts;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
#endregion


namespace Presentation.Formularios
{
    public partial class frmCreditos : Form, IOpenerRegreso
    {
        /// <summary>
        /// Used both to save and to reload the customer's account through buscarSaldoCliente.
        /// </summary>
        private readonly CreditoModelo creditoModelo = new CreditoModelo();
        /// <summary>
        /// The loaded account of the current customer, replaced on every lookup and reload. It is
        /// null when the customer has no account and after limpiar(false). guardar updates this
        /// instance when txtSaldoActual.Tag is not "0".
        /// </summary>
        private Credito credito = null;
        private Ticket ticket = null;
        private readonly TicketModelo ticketModelo = new TicketModelo();
        /// <summary>
        /// The document found by the last remission or shipment lookup. guardar copies its id into
        /// the movement only when the origin is not NINGUNO.
        /// </summary>
        private Remision remision = null;
        private readonly RemisionModelo remisionModelo = new RemisionModelo();
        /// <summary>
        /// Set only by inicializar. It keeps limpiar from clearing the customer fields, makes F7 do
        /// nothing and stops Load from reloading the combos, which inicializar has already filled.
        /// </summary>
        private bool vieneDeReporte = false;
        /// <summary>
        /// Running total of the absolute amounts of checked, unlocked grid rows. It is rebuilt from
        /// scratch in CellEndEdit and reset by limpiar.
        /// </summary>
        private double montoSeleccionado = 0;
        /// <summary>
        /// Holds the absolute amount of the row being visited in the CellEndEdit loop.
        /// </summary>
        private double validacionMonto = 0;
        private RemisionDTO remisionDTO;
        private readonly FormaPagoModelo formaPagoModelo = new FormaPagoModelo();
        /// <summary>
        /// Payment methods without id 9, kept as a list so that cambioFormaPago can look up
        /// requiereReferencia by id.
        /// </summary>
        private IEnumerable<FormaPago> catalogo;

        public frmCreditos()
        {
            InitializeComponent();
        }
        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            Close();
        }
        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }
        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }
        /// <summary>
        /// Both MouseMove handlers route here. It releases the mouse capture before sending the
        /// message to this form's own handle through Utils.
        /// </summary>
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(Handle, 0x112, 0xF012, 0);
        }
        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// guardar el movimiento de un credito
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // The cursor is restored after every early return inside guardar, but an exception
            // thrown by guardar would skip the reset.
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// guardar
        /// </summary>
        private void guardar()
        {
            //validaciones
            if (!validaciones()) { return; }
            //confirmar operaciones con origen OTRO
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.NINGUNO)
            {
                // The NINGUNO origin is presented to the user as "OTRO". Answering No leaves
                // before any object is built.
                if (MessageBox.Show("El origen seleccionado es OTRO.\n¿Desea continuar?.", Text, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }
            //inicializando los objetos
            if (txtSaldoActual.Tag.ToString().Equals("0"))
            {
                // A "0" Tag on txtSaldoActual means no account is loaded, so a new Credito is
                // created with creation stamps. Otherwise the instance loaded by the last lookup
                // gets modification stamps.
                credito = new Credito();
                credito.fechaCreacion = DateTime.Now;
                credito.usuarioCreacion = UsuarioLoginCache.username;
            }
            else
            {
                credito.fechaModificacion = DateTime.Now;
                credito.usuarioModificacion = UsuarioLoginCache.username;
            }
            // The customer id comes from the Tag that regresarCliente sets. validaciones has
            // already rejected "0".
            credito.cliente = new Cliente { idCliente = long.Parse(txtCliente.Tag.ToString()) };
            MovimientosCredito movimientoCredito = new MovimientosCredito();
            movimientoCredito.tipo = (TipoMovimientoFinanciero)cboTipo.SelectedValue;
            movimientoCredito.origen = (OrigenMovimientoFinanciero)cboOrigen.SelectedValue;
            movimientoCredito.fechaOrigen = txtFechaOrigen.Value;
            movimientoCredito.sucursal = new Sucursal { idSucursal = long.Parse(cboSucursal.SelectedValue.ToString()) };
            // Folio is 0 when there is no origin document; otherwise the typed consecutive is
            // parsed.
            movimientoCredito.folio = (OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.NINGUNO ? 0 : int.Parse(txtConsecutivoElemento.Text);
            movimientoCredito.comentarios = txtComentarios.Text.Trim();
            // The starting balance is read back from the displayed text, formatted with "N", which
            // double.Parse accepts with group separators.
            movimientoCredito.montoInicial = double.Parse(txtSaldoActual.Text);
            // CARGO makes the amount negative. Example: balance -200.00 and a CARGO of 150 give
            // monto -150 and montoFinal -350. An ABONO of 150 would give -50.
            movimientoCredito.monto = double.Parse(txtMontoFavor.Text)
                                    * ((TipoMovimientoFinanciero)cboTipo.SelectedValue == TipoMovimientoFinanciero.CARGO ? -1 : 1);
            movimientoCredito.montoFinal = movimientoCredito.montoInicial + movimientoCredito.monto;
            movimientoCredito.fechaCreacion = DateTime.Now;
            // These defaults stay for every case except an ABONO with origin NINGUNO, where the
            // selected method and reference replace them.
            movimientoCredito.idFormaPago = -1;
            movimientoCredito.referencia = "";
            movimientoCredito.usuarioCreacion = UsuarioLoginCache.username;
            //remision: only for a document origin, where saving needs the note found and accepted
            if (remision != null && remision.idRemision > 0 && (OrigenMovimientoFinanciero)cboOrigen.SelectedValue != OrigenMovimientoFinanciero.NINGUNO)
            {
                // A remission is linked only when one was found with a positive id and the origin
                // is a document.
                movimientoCredito.idRemision = remision.idRemision;
            }
            // The account's balance becomes the new final balance, and its movement list is
            // replaced by only the new movement, so the save receives just that one.
            credito.creditoActual = movimientoCredito.montoFinal;
            credito.movimientos = new List<MovimientosCredito> { movimientoCredito };
            //Pagos
            if (movimientoCredito.tipo == TipoMovimientoFinanciero.ABONO)
            {//tomar los que estan seleccionados
                // The chosen method and reference apply only to free payments. Document-based
                // payments keep -1 and an empty reference.
                if ((OrigenMovimientoFinanciero) cboOrigen.SelectedItem == OrigenMovimientoFinanciero.NINGUNO)
                {
                    movimientoCredito.idFormaPago = int.Parse(cboFormaPago.SelectedValue.ToString());
                    movimientoCredito.referencia = txtReferencia.Text.Trim();
                }
                // Collects the idMovimientoCredito of each grid row paid by this payment.
                credito.creditosProcesar = new List<long>();

                double montoCreditos = 0;
                List<Pago> pagos = new List<Pago>();
                // Cells are read by position, matching the designer order: 0 selected, 1 movement
                // id, 6 folio, 9 amount, 13 processed, 14 remission id. Reordering the columns
                // changes which values are read.
                foreach (DataGridViewRow dr in dgvMovimientos.Rows)
                {
                    bool seleccionado = bool.Parse(dr.Cells[0].Value.ToString());
                    bool procesado = bool.Parse(dr.Cells[13].Value.ToString());
                    if (seleccionado && !procesado)
                    {
                        credito.creditosProcesar.Add(long.Parse(dr.Cells[1].Value.ToString()));
                        // Charges are stored negative, so the absolute value is summed. Example:
                        // checked rows -100 and -50 give montoCreditos 150.
                        montoCreditos += Math.Abs(double.Parse(dr.Cells[9].Value.ToString()));
                        // One Pago per paid movement. Its idPago is the movement id, idElemento is
                        // the row's remission id and consecutivoElemento is the row's folio. Every
                        // Pago uses the branch of the logged-in user and the chosen payment
                        // method.
                        pagos.Add(new Pago
                        {
                            idPago = int.Parse(dr.Cells[1].Value.ToString()),
                            elemento = Elemento.CREDITO,
                            idElemento = long.Parse(dr.Cells[14].Value.ToString()),  // esto solo cuando es credito
                            formaPago = new FormaPago { idFormaPago = int.Parse(cboFormaPago.SelectedValue.ToString()) },
                            monto = Math.Abs(double.Parse(dr.Cells[9].Value.ToString())), //esto quedará como monto negativo y positivo, por el abono
                            fecha = DateTime.Now,
                            fechaElemento = DateTime.Now,
                            maquina = Environment.MachineName,
                            estatus = EstatusPago.NORMAL,
                            comision = 0,
                            cambio = 0,
                            referencia = txtReferencia.Text.Trim(),
                            usuarioReportar = UsuarioLoginCache.username,
                            usuario = UsuarioLoginCache.username,
                            consecutivoElemento = int.Parse(dr.Cells[6].Value.ToString()),// consecutivo de la remision
                            idSucursalElemento = UsuarioLoginCache.sucursalActual.idSucursal,
                        });
                    }
                }
                credito.pagos = pagos;

                if (credito.pagos.Count > 0)
                {
                    // With at least one row checked, a payment below the sum of those rows stops
                    // the save. Example: monto 120 against 150 selected shows the alert and
                    // nothing is saved; 150 or more passes.
                    if (movimientoCredito.monto < montoCreditos)
                    {
                       Mensajes.alert("El monto especificado [" + movimientoCredito.monto.ToString("N2") + "] es menor al monto de los creditos seleccionados [" + montoCreditos.ToString("N2") + "]. Favor de validar.", Text);
                        return;
                    }
                }
            }
           

            //guardando
            long resultado = creditoModelo.guardar(credito);
            // A positive id from the model counts as success; any other value shows the error
            // alert and leaves the screen as it was.
            if (resultado > 0)
            {
                Mensajes.alert("Movimiento guardado correctamente", Text);
                // After a save, the button stays enabled only for free movements. A document-based
                // movement needs a new lookup to enable it again.
                btnGuardar.Enabled = (OrigenMovimientoFinanciero) cboOrigen.SelectedValue == OrigenMovimientoFinanciero.NINGUNO;
                //recargar el credito
                credito = creditoModelo.buscarSaldoCliente(credito.cliente.idCliente);
                // The reload replaces credito. When it returns null, the previous balance and grid
                // stay on screen, and txtCreditoMaximo is not refreshed on this path.
                if (credito != null)
                {
                    // Available is the limit minus the absolute balance when the balance is
                    // negative, otherwise the limit plus the balance. Example: limit 5,000 and
                    // balance -1,200 give 3,800.00.
                    txtSaldoActual.Text = credito.creditoActual.ToString("N");
                    txtSaldoActual.Tag = credito.idCredito.ToString();
                    //heredar en el monto disponible la diferencia del origen menos el seleccionado
                    txtMontoDisponible.Text = ((credito.creditoActual < 0)
                                  ? (credito.creditoMaximo - Math.Abs(credito.creditoActual))
                                  : (credito.creditoMaximo + credito.creditoActual)).ToString("N2");
                    dgvMovimientos.AutoGenerateColumns = false;
                    dgvMovimientos.DataSource = credito.movimientos;
                    // Only the amount, comments and selected total are cleared. The origin fields
                    // and the montoSeleccionado field keep their values.
                    txtMontoFavor.Text = "0.00";
                    txtComentarios.Text = "";
                    txtMontoSeleccionado.Text = "0.00";
                }

            }
            else
            {
                Mensajes.alert("Ocurrió un error en el guardado, favor de intentarlo nuevamente o reportarlo.", Text);
            }
        }


        /// <summary>
        /// Collects every failing rule into one message and returns false if any was added. The
        /// amount boxes are parsed directly, relying on the KeyPress filter and the Leave handler
        /// to keep them numeric.
        /// </summary>
        private bool validaciones()
        {
            
            bool valido = true;
            StringBuilder mensaje = new StringBuilder();
            if (txtCliente.Tag.ToString().Equals("0")) { mensaje.Append("==>Favor de seleccionar un cliente.\n"); }
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue != OrigenMovimientoFinanciero.NINGUNO)
            {
                // The Tag holds the id of the document found by the folio lookup; limpiar resets
                // it to "0".
                if (long.Parse(txtConsecutivoElemento.Tag.ToString()) == 0) { mensaje.Append("==>No se tiene un origen válido.\n"); }
                // The amount may not exceed the document total. Example: origin 500.00 and amount
                // 600.00 add this message.
                if (double.Parse(txtMontoFavor.Text.Trim()) > double.Parse(txtMontoOrigen.Text.Trim()))
                { mensaje.Append("==>El monto a favor no puede ser mayor al monto del Origen.\n"); }
                if (double.Parse(txtMontoFavor.Text) <= 0) { mensaje.Append("==>Un Monto distinto a Cero.\n"); }
            }
            else
            {
                // Without a document, only zero is rejected, and the reference is required only
                // while the chosen method has enabled its box.
                if (double.Parse(txtMontoFavor.Text) == 0) { mensaje.Append("==>Un Monto distinto a Cero.\n"); }
                if (txtReferencia.Enabled && txtReferencia.Text.Trim().Length == 0)
                {
                    mensaje.Append("==>Una referencia para el método de Abono .\n");
                }
            }
            if ((TipoMovimientoFinanciero)cboTipo.SelectedValue == TipoMovimientoFinanciero.CARGO)
            {
                // A charge may not push the balance below minus the credit limit. Example: balance
                // -4,000 and limit 5,000: a charge of 1,500 gives -5,500 and fails; a charge of
                // 1,000 gives -5,000 and passes.
                if ((double.Parse(txtSaldoActual.Text) + ((double.Parse(txtMontoFavor.Text)) * -1)) < (double.Parse(txtCreditoMaximo.Text) * -1))
                { mensaje.Append("==>El monto total excede el monto del credito Máximo.\n"); }
            }
            // Comments are required for every movement.
            if (txtComentarios.Text.Trim().Length == 0) { mensaje.Append("==>Unos comentarios.\n"); }
            if (mensaje.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + mensaje, Text);
                valido = false;
            }
            return valido;
        }

        /// <summary>
        /// limpiar la pantalla
        /// </summary>
        private void btnNueva_Click(object sender, EventArgs e)
        {
            limpiar(false);
        }

        /// <summary>
        /// limpiar
        /// </summary>
        private void limpiar(bool vieneDeCliente)
        {
            // Customer and account fields are cleared only on a plain reset. Report mode and the
            // call from regresarCliente both keep them.
            if (!vieneDeReporte && !vieneDeCliente)
            {
                txtCliente.Text = "";
                txtCliente.Tag = "0";
                txtSaldoActual.Text = "0.00";
                txtSaldoActual.Tag = "0";
                dgvMovimientos.DataSource = null;
                txtCreditoMaximo.Text = "0.00";
                txtMontoDisponible.Text = "0.00";
                credito = null;
            }
            // The document fields, amounts and selected total are always reset, and the refresh
            // button is disabled until a customer is chosen again.
            txtConsecutivoElemento.Text = "";
            txtConsecutivoElemento.Tag = "0";
            txtMontoOrigen.Text = "0.00";
            txtMontoFavor.Text = "0.00";
            txtComentarios.Text = "";
            txtMontoSeleccionado.Text = "0.00";
            montoSeleccionado = 0;
            btnRefrescar.Enabled = false;
            // vieneDeReporte is tested first, so in report mode the origin combo is never cast,
            // even before it has a data source.
            if (!vieneDeReporte && (OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.NINGUNO)
            {
                btnGuardar.Enabled = true;
            }
        }

        private void frmCreditos_Load(object sender, EventArgs e)
        {
            // In report mode, inicializar fills the combos before ShowDialog raises Load, so they
            // are not loaded twice.
            if (!vieneDeReporte)
            {
                cargarCombos();
                cargarFormasPago();
            }
           
        }

        /// <summary>
        /// Setting DataSource selects the first method and raises SelectedValueChanged, which
        /// enables or disables the reference box through cambioFormaPago.
        /// </summary>
        private void cargarFormasPago()
        {
            //cargar catalogo de formas de pago
            catalogo = formaPagoModelo.catalogo().Where(x=>x.idFormaPago != 9).ToList();

            cboFormaPago.ValueMember = "idFormaPago";
            cboFormaPago.DisplayMember = "descripcion";
            cboFormaPago.DataSource = catalogo;
        }

        /// <summary>
        /// The branch combo treats idSucursal "-1" as no branch chosen. The origin list holds only
        /// NINGUNO and REMISION, sorted by numeric value, so binding selects the lower of the two
        /// and raises the origin handlers.
        /// </summary>
        private void cargarCombos()
        {
            //catalogo de sucursal
            IEnumerable<Sucursal> catalogoSucursal = new SucursalModelo().catalogo(true);
            cboSucursal.DisplayMember = "descripcion"; cboSucursal.ValueMember = "idSucursal";
            cboSucursal.DataSource = catalogoSucursal;
            //tipos de movimientos financieros
            cboTipo.DataSource = Enum.GetValues(typeof(TipoMovimientoFinanciero)).OfType<TipoMovimientoFinanciero>().ToList();
            cboOrigen.DataSource = Enum.GetValues(typeof(OrigenMovimientoFinanciero)).OfType<OrigenMovimientoFinanciero>()
                                        .OrderBy(x => (int)x).Where(x => x == OrigenMovimientoFinanciero.NINGUNO || x == OrigenMovimientoFinanciero.REMISION).ToList();

        }
        /// <summary>
        /// evento keydonw del folio
        /// </summary>
        private void txtConsecutivoElemento_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key in the folio box clears the origin amount, the amount and the comments, but
            // not the Tag of a previously found document. Enter also starts the lookup.
            txtMontoOrigen.Text = "0.00";
            txtMontoFavor.Text = "0.00";
            txtComentarios.Text = "";
            if (e.KeyData == Keys.Return)
            {//validar si es OTROS o  ticket
                buscarOrigen();
            }
        }
        /// <summary>
        /// validar los criterios de busqueda
        /// </summary>
        private bool validarBusqueda()
        {
            // Requires a branch other than "-1" and a folio that parses to a non-zero integer.
            // Example: "00012" passes as 12, while an empty box adds the folio message.
            bool valido = true;
            int consecutivo = 0;
            bool proceso = int.TryParse(txtConsecutivoElemento.Text.Trim(), out consecutivo);
            StringBuilder mensaje = new StringBuilder("");
            if (cboSucursal.SelectedValue.ToString().Equals("-1")) { mensaje.Append("==>Especificar una Sucursal Origen\n"); }
            if (!proceso || consecutivo == 0) { mensaje.Append("==>Un Folio mayor a cero\n"); }
            if (mensaje.ToString().Trim().Length > 0)
            {
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + mensaje, Text);
                valido = false;
            }
            return valido;
        }
        /// <summary>
        /// Buscar Origen
        /// </summary>
        private void buscarOrigen()
        {
            //validar los campos
            if (!validarBusqueda()) { return; }
            // Amounts and comments are cleared again before the lookup. Origins without a case,
            // such as NINGUNO, do nothing.
            txtMontoOrigen.Text = "0.00";
            txtMontoFavor.Text = "0.00";
            txtComentarios.Text = "";
            //por el tipo de oriigen, buscar en tickets o remisiones
            switch ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue)
            {
                case OrigenMovimientoFinanciero.TICKET:
                    buscarTicket();
                    break;
                case OrigenMovimientoFinanciero.REMISION:
                case OrigenMovimientoFinanciero.OTRO:
                    buscarRemisionFrente();
                    break;
                default:
                    break;
            }

        }


        /// <summary>
        /// buscador de remision
        /// </summary>
        private void buscarRemisionFrente()
        {
            // REMISION searches by consecutive alone. Any other origin asks the server connection
            // for a shipment with that consecutive, from the selected branch to the current one,
            // and takes its remission.
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.REMISION)
            {
               
                remision = remisionModelo.buscar(new RemisionDTO
                {
                    consecutivo = int.Parse(txtConsecutivoElemento.Text)
                });
            }
            else
            {
                EnvioModelo envioModelo = new EnvioModelo(TipoConexion.SERVIDOR);
                var envio = envioModelo.obtenerEnvioPorConsecutivo(new EnvioDTO
                {
                    consecutivo = int.Parse(txtConsecutivoElemento.Text),
                    idSucursalDestino = UsuarioLoginCache.sucursalActual.idSucursal,
                    idSucursalOrigen = long.Parse(cboSucursal.SelectedValue.ToString())
                });
                if (envio != null)
                {
                    remision = envio.remision;
                }
            }


            // Checks run in order: not found, then no account or a different customer, then
            // success. On success the total and document id are stored and saving is enabled,
            // unless the document is cancelled.
            if (remision == null)
            {
                Mensajes.alert("No se encontró el consecutivo especificado. Favor de validar.", Text);
                txtConsecutivoElemento.Focus();
            }
            else if (credito == null || credito.cliente.idCliente != remision.cliente.idCliente)
            {
                Mensajes.alert("Favor de validar lo siguiente:\nEl cliente seleccionado no corresponde con el cliente de la remision.\nNo se ha seleccionado cliente.", Text);
                txtConsecutivoElemento.Focus();
            }
            else if (remision != null)
            {
                txtMontoOrigen.Text = remision.total.ToString("N");
                txtConsecutivoElemento.Tag = remision.idRemision.ToString();
                btnGuardar.Enabled = true;
                if (remision.estatus ==EstatusVentas.CANCELADO)
                {
                    Mensajes.alert("La remisión especificada se encuentra CANCELADA, no se puede proceder", Text);
                    btnGuardar.Enabled = false;
                }
            }
            else
            {
                Mensajes.alert("La remisión para la fecha especificada no se encontró, favor de validar.", Text);
                txtConsecutivoElemento.Focus();
            }
        }

        /// <summary>
        /// buscar el ticket
        /// </summary>
        private void buscarTicket()
        {
            // The ticket key is the origin date formatted as six digits (year, month, day) and
            // parsed as an integer, plus the consecutive and the current branch.
            ticket = new Ticket();
            ticket.identificador = int.Parse(txtFechaOrigen.Value.ToString("yyMMdd"));
            ticket.consecutivo = int.Parse(txtConsecutivoElemento.Text);
            ticket.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            // The lookup result replaces the ticket object; null means not found.
            ticket = ticketModelo.buscarTicket(ticket);
            if (ticket != null)
            {
                txtMontoOrigen.Text = ticket.monto.ToString("N");
                txtConsecutivoElemento.Tag = ticket.idTicket.ToString();
                btnGuardar.Enabled = true;
                if (ticket.estatus == EstatusVentas.CANCELADO)
                {
                    Mensajes.alert("El ticket especificado se encuentra CANCELADO, no se puede proceder", Text);
                    btnGuardar.Enabled = false;
                }
            }
            else
            {
                Mensajes.alert("El ticket para la fecha especificada no se encontró, favor de validar.", Text);
                txtConsecutivoElemento.Focus();
            }
        }
        /// <summary>
        /// evento seleectedIndexcahnged del combo origen
        /// </summary>
        private void cboOrigen_SelectedIndexChanged(object sender, EventArgs e)
        {
            //por el tipo de origen, habilitar los controles
            cboSucursal.Enabled = false;
            // Every origin change resets the amounts and starts with the branch locked and the
            // date and folio enabled. Later checks then narrow this down.
            txtMontoOrigen.Text = "0.00";
            txtMontoFavor.Text = "0.00";
            txtFechaOrigen.Enabled = true;
            txtConsecutivoElemento.Enabled = true;
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.OTRO)
            {//sleccionar la primera en el combo y habilitar
                // -1L is boxed as a long so it can match the long idSucursal values;
                // validarBusqueda reads it as no branch chosen.
                cboSucursal.SelectedValue = -1L;
                cboSucursal.Enabled = true;
            }
            else
            {//solo la sucursal de la que estamos
                cboSucursal.SelectedValue = UsuarioLoginCache.sucursalActual.idSucursal;
            }
            // With no document, the folio, date and branch are locked, the date is set to now and
            // saving is enabled.
            if ((OrigenMovimientoFinanciero)cboOrigen.SelectedValue == OrigenMovimientoFinanciero.NINGUNO)
            {//deshabilitar algunos controles
                btnGuardar.Enabled = true;
                txtFechaOrigen.Enabled = false;
                txtFechaOrigen.Value = DateTime.Now;
                cboSucursal.Enabled = false;
                txtConsecutivoElemento.Enabled = false;
                txtMontoOrigen.Text = "0.00";
                txtMontoFavor.Text = "0.00";
                txtConsecutivoElemento.Text = "";
            }
            // Without a customer, the folio can never be searched.
            if (txtCliente.Tag.ToString().Equals("0"))
            {
                txtConsecutivoElemento.Enabled = false;
            }
        }
        private void frmCreditos_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so F7 reaches the form from any control. In report mode the
            // customer cannot be changed.
            if (e.KeyData == Keys.F7 && !vieneDeReporte)
            {
                //llamar al catalogo de clientes
                obtenerClientes();

            }
        }
        private void obtenerClientes()
        {
            this.abrirFormulario<frmClientes>(true, true);
        }
        private void abrirFormulario<MyForm>(bool permiteRegreso, bool aplicaCredito) where MyForm : Form, new()
        {
            // Reuses an already owned instance of the form type. Show(this) makes new instances
            // owned, which is what this lookup finds the next time.
            Form formulario = OwnedForms.OfType<MyForm>().FirstOrDefault();
            if (formulario == null) { formulario = new MyForm(); }
            if (permiteRegreso)
            {
                // Only frmClientes is configured: the back button, the aplicaCredito flag, and
                // this form as opener so that it can call regresarCliente.
                if (formulario.Name.Equals("frmClientes"))
                {
                    (formulario as frmClientes).btnRegresar.Visible = permiteRegreso;
                    (formulario as frmClientes).aplicaCredito = aplicaCredito;
                    (formulario as frmClientes).opener = this;
                }

            }
            formulario.WindowState = FormWindowState.Normal;
            formulario.Show(this);
            formulario.BringToFront();
        }

        public void regresarCliente(Cliente cliente, Domicilio domicilio, bool nuevaRemision)
        {
            if (cliente != null)
            {
                // Persons of type "F" show name and both surnames; others show the name alone.
                if (cliente.persona.tipoPersona.tipoPersona.Equals("F"))
                {
                    txtCliente.Text = string.Format("{0} {1} {2}", cliente.persona.nombre,
                                                          cliente.persona.apellidoPaterno, cliente.persona.apellidoMaterno);
                }
                else
                {
                    txtCliente.Text = string.Format("{0}", cliente.persona.nombre);
                }
                //buscar el credito
                credito = creditoModelo.buscarSaldoCliente(cliente.idCliente);
                // limpiar(true) runs after the lookup and keeps the customer fields, so the values
                // set below are not wiped; a customer without a credit account shows zeros.
                limpiar(true);
                // With an account, balance, limit, available amount and movements are shown.
                // Without one, zeros are shown, the grid is emptied and the "0" Tag makes the next
                // save create a new account.
                if (credito != null)
                {
                    dgvMovimientos.AutoGenerateColumns = false;
                    txtSaldoActual.Text = credito.creditoActual.ToString("N");
                    txtSaldoActual.Tag = credito.idCredito.ToString();
                    dgvMovimientos.DataSource = credito.movimientos;
                    txtCreditoMaximo.Text = credito.creditoMaximo.ToString("N");
                    //heredar en el monto disponible la diferencia del origen menos el seleccionado
                    txtMontoDisponible.Text = ((credito.creditoActual < 0)
                                  ? (credito.creditoMaximo - Math.Abs(credito.creditoActual))
                                  : (credito.creditoMaximo + credito.creditoActual)).ToString("N2");

                }
                else
                {
                    txtSaldoActual.Text = txtCreditoMaximo.Text = txtMontoDisponible.Text = "0.00";
                    txtSaldoActual.Tag = "0";
                    dgvMovimientos.DataSource = null;
                }
                // The customer Tag is written after limpiar(true), which keeps it, and before the
                // origin is set, so the origin handlers see a chosen customer.
                txtCliente.Tag = cliente.idCliente.ToString();
                // Selecting NINGUNO raises the origin handlers only when it changes the selection;
                // they reset the document fields and enable saving.
                cboOrigen.SelectedItem = OrigenMovimientoFinanciero.NINGUNO;
                btnRefrescar.Enabled = true;
            }
        }
        /// <summary>
        /// evento keypress del consecutivo
        /// </summary>
        private void txtConsecutivoElemento_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(txtConsecutivoElemento, e);
        }
        /// <summary>
        /// evento keypress del monto a favor
        /// </summary>
        private void txtMontoFavor_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(txtMontoFavor, e);
        }
        /// <summary>
        /// evento leave del monto favor
        /// </summary>
        private void txtMontoFavor_Leave(object sender, EventArgs e)
        {
            // Normalizes the amount to "N" format, for example "1234.5" to "1,234.50" under a
            // culture that groups with commas. Text that does not parse becomes "0.00".
            double monto = 0;
            if (!double.TryParse(txtMontoFavor.Text.Trim(), out monto))
            {
                txtMontoFavor.Text = "0.00";
            }
            else
            {
                txtMontoFavor.Text = monto.ToString("N");
            }
        }
        public void regresarIncidencia(IncidenciaCliente incidenciaCliente)
        {

        }

        public void inicializar(long idCliente, IWin32Window owner)
        {
            // The flag is set first, so the customer lookup keeps its fields and Load skips the
            // combos. The combos are filled before the modal display, which blocks until the form
            // closes.
            vieneDeReporte = true;
            buscarCliente(idCliente);
            cargarCombos();
            cargarFormasPago();
            ShowDialog(owner);
        }

        private void buscarCliente(long idCliente)
        {
            // If no customer is found, nothing on the form changes.
            Cliente cliente = new ClienteModelo().clientePorId(idCliente);
            if (cliente != null)
            {
                regresarCliente(cliente, null, false);
            }


        }

        private void dgvMovimientos_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            //colorear los procesados
            foreach (DataGridViewRow dr in dgvMovimientos.Rows)
            {
                // Rows already checked in the data or of type ABONO get a locked checkbox and a
                // Tomato background. CellEndEdit uses that color to skip them, so changing the
                // color here changes the selected total.
                bool seleccionado = bool.Parse(dr.Cells[0].Value.ToString());
                if (seleccionado || dr.Cells[3].Value.ToString().Equals("ABONO"))
                {
                    dr.Cells[0].ReadOnly = true;
                    dr.DefaultCellStyle.BackColor = Color.Tomato;
                }
            }
        }

        private void dgvMovimientos_MouseUp(object sender, MouseEventArgs e)
        {
            // Commits the checkbox edit at once, so CellEndEdit runs and the selected total
            // updates without leaving the cell.
            if (dgvMovimientos.CurrentRow != null && dgvMovimientos.CurrentCell.ColumnIndex == 0)
            {
                dgvMovimientos.EndEdit();
            }
        }

        private void dgvMovimientos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvMovimientos.CurrentRow != null && e.ColumnIndex == 0)
            {
                // activa o limpia el monto seleccionado
                txtMontoSeleccionado.Text = "0.00";
                // The total is rebuilt over all unlocked rows. Example: unlocked rows -100
                // checked, -50 unchecked and -30 checked give 130.00. With no unlocked rows the
                // box stays "0.00".
                montoSeleccionado = 0;
                validacionMonto = 0;
                foreach (DataGridViewRow dr in dgvMovimientos.Rows)
                {
                    if (dr.DefaultCellStyle.BackColor != Color.Tomato)
                    {
                        var check = bool.Parse(dr.Cells[0].Value.ToString());
                        validacionMonto = Math.Abs(double.Parse(dr.Cells[9].Value.ToString()));

                        if (check)
                        {
                            montoSeleccionado += validacionMonto;
                        }

                        txtMontoSeleccionado.Text = montoSeleccionado.ToString("N2");

                    }
                }
            }
        }

        private void cboFormaPago_SelectedValueChanged(object sender, EventArgs e)
        {
            // The reference is cleared on every change. A null value while the combo is binding
            // stops before the catalog lookup.
            txtReferencia.Text = "";
            if (cboFormaPago.SelectedValue == null) { return; }
            cambioFormaPago(int.Parse(cboFormaPago.SelectedValue.ToString()));
        }

        /// <summary>
        /// Si requiera referencia o no, habilita el texto
        /// </summary>
        private void cambioFormaPago(int idFormaPago)
        {
            // The id must exist in catalogo; the reference box is enabled and focused only for
            // methods that require a reference.
            bool requiereReferencia = catalogo.Where(i => i.idFormaPago == idFormaPago).FirstOrDefault().requiereReferencia;
            txtReferencia.Enabled = requiereReferencia;
            // si requiere que sea el foco para cuando seleccione el metodo de pago
            if (requiereReferencia) txtReferencia.Focus();
        }

        private void cboTipo_SelectedValueChanged(object sender, EventArgs e)
        {
            // Any change of type resets the method to 1 and clears the reference. The method can
            // be chosen only for an ABONO with origin NINGUNO, the same rule the origin handler
            // applies.
            cboFormaPago.SelectedValue = 1;// clave para efectivo en la db
            txtReferencia.Text = "";
            if (cboTipo.SelectedValue != null) {
                if ((TipoMovimientoFinanciero)cboTipo.SelectedItem == TipoMovimientoFinanciero.ABONO &&
                        (OrigenMovimientoFinanciero)cboOrigen.SelectedItem == OrigenMovimientoFinanciero.NINGUNO)
                {
                    cboFormaPago.Enabled = true;
                }
                else
                {
                    cboFormaPago.Enabled = false;
                }
            }
           
        }

        private void cboOrigen_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same reset and enabling rule as the type handler, so either combo changing keeps the
            // payment method consistent.
            cboFormaPago.SelectedValue = 1; // clave para efectivo en la db
            txtReferencia.Text = "";
            if (cboOrigen.SelectedValue != null)
            {
                if ((TipoMovimientoFinanciero)cboTipo.SelectedItem == TipoMovimientoFinanciero.ABONO &&
                                            (OrigenMovimientoFinanciero)cboOrigen.SelectedItem == OrigenMovimientoFinanciero.NINGUNO)
                {
                    cboFormaPago.Enabled = true;
                }
                else
                {
                    cboFormaPago.Enabled = false;
                }
            }
         
        }

        private void dgvMovimientos_KeyUp(object sender, KeyEventArgs e)
        {
            if (dgvMovimientos.CurrentRow != null && dgvMovimientos.CurrentCell.ColumnIndex == 0)
            {
                dgvMovimientos.EndEdit();
            }
        }


        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            // Reloads the account for the current customer. When the lookup returns null, the
            // previous balance and grid stay on screen.
            if (txtCliente.Tag != null)
            {
                if (!txtCliente.Tag.ToString().Equals("0"))
                {
                    //buscar el credito
                    credito = creditoModelo.buscarSaldoCliente(long.Parse(txtCliente.Tag.ToString().Trim()));
                    if (credito != null)
                    {
                        dgvMovimientos.AutoGenerateColumns = false;
                        txtSaldoActual.Text = credito.creditoActual.ToString("N");
                        txtSaldoActual.Tag = credito.idCredito.ToString();
                        dgvMovimientos.DataSource = credito.movimientos;
                        txtCreditoMaximo.Text = credito.creditoMaximo.ToString("N");
                        //heredar en el monto disponible la diferencia del origen menos el seleccionado
                        txtMontoDisponible.Text = ((credito.creditoActual < 0)
                                      ? (credito.creditoMaximo - Math.Abs(credito.creditoActual))
                                      : (credito.creditoMaximo + credito.creditoActual)).ToString("N2");
                    }
                }
            }
        }
        /// <summary>
        /// este evento se agrego para reenderear el dgv cuando solo tiene los registros y no se renderea por completo
        /// </summary>
        private void frmCreditos_Shown(object sender, EventArgs e)
        {
            // The layout is forced only when the grid has rows.
            if (dgvMovimientos.Rows.Count > 0)
            {
                // Shown fires once, after the first display, which in report mode comes after
                // inicializar has bound the grid.
                dgvMovimientos.PerformLayout();
            }

        }
    }
}

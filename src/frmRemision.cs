/*
 * Event handlers for a remission form that starts a new remission, prints it or exports it to PDF,
 * sends it to another branch, takes payment, and loads a saved remission or quotation by number.
 * Printing is the hub: imprimir builds a data set through Impresiones.informacionRemision and
 * feeds a Crystal report. It then either writes a PDF under C:\Remisiones or prints page group by
 * page group to a configured printer. After a paper print it updates the print counter, the flow
 * stage and the red folio record. The handlers share the form's remision, envio, envioDTO,
 * vieneDeEnvio and numeroViaje fields. Sending and paying are refused while the flow is still
 * PENDIENTE, so a print has to come first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Common.EntryPoint;
using Common.Properties;
using Common.Utils;
using Common.Cache;
using Common.Objetos;
using Domain.Models;
using Common.Entities;
using Common.Services;
using Common.ValueObjects;
using Common.Clases;
using System.IO.Ports;
using System.Printing;
using System.IO;

using Common.Entities.Mensajeria;
using Presentation.Reportes;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Presentation.Properties;
using System.Diagnostics;
using Common.Models;
using Common.Enums;
using Common.Interfaces;
using Common.Contracts;

namespace Presentation.Formularios
{
    public partial class frmRemision : Form,IOpenerRegreso, IOpenerRegresoProducto, IOpenerImagenes
    {
        #region Eventos

        private void btnNueva_Click(object sender, EventArgs e)
        {
            // Both number arguments are empty, so nothing is looked up. The last argument marks
            // unsaved work: products in the grid with no loaded remission, a client chosen with no
            // remission, or a quotation being modified. The returned value is ignored here.
            nueva("", "", false, true, (dgvProductos.Rows.Count > 0 && remision == null) || (cliente != null && remision == null) || modificandoCotizacion);
            // Only a form hosted in a closable tab reports back to its opener, asking it to rename
            // the tab with the CERRAR action.
            if(verBotonCerrar)
            {
                iOpenerPrincipalRemision.setTabName(this.Tag.ToString(), AccionesRemision.CERRAR, textTabPage);
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // Reads remision directly, so a remission must already be loaded. Only quotations ask
            // for confirmation, and answering No stops before anything is printed.
            if (remision.estatus == EstatusVentas.COTIZACION && MessageBox.Show("¿Confirma que desea imprimir la COTIZACIÓN?.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return;

            // Paper print: not a PDF, no folder is opened, no e-mail. The zero-amounts check box
            // decides whether amounts print as zeros.
            imprimir(false, chkMontosCeros.Checked,false,false);
        }

        /// <summary>
        /// Returns the PDF path when exporting. Every other path, whether printing succeeds or
        /// fails, returns an empty string.
        /// </summary>
        private string imprimir(bool imprimirPdf,bool montosCeros,bool abrirDirectorio,bool enviarCorreo)
        {
            // A default DTO is kept when no authorization is requested, so the audit calls below
            // always get an object.
            CancelacionDTO cancelacionDTO = new CancelacionDTO();

            // A paper reprint needs the VEN_REM_REIMPRIM authorization, for example when
            // numeroImpresion is already 1. A first print (counter 0) and any PDF skip the check,
            // and a refusal ends the method before the counter changes.
            if (remision.numeroImpresion >= 1 && !imprimirPdf)
            {
                cancelacionDTO = autorizar("VEN_REM_REIMPRIM",false);
                if (!cancelacionDTO.autorizado)
                    return "";
            }

            Cursor.Current = Cursors.WaitCursor;
            // The counter is raised before a paper print, and every failure path below lowers it
            // again. A PDF or an e-mail is no print and leaves it as it is. Any new early return
            // after this point must also decrement it, or the count drifts.
            if (!enviarCorreo && !imprimirPdf)
                remision.numeroImpresion++;

            // Branch header data comes from the login cache, except when the form was opened from
            // a shipment; then the shipment's origin branch supplies it.
            ImpresionSucursal impresionSucursal = UsuarioLoginCache.impresionSucursal;

            if (vieneDeEnvio)
                impresionSucursal = new ImpresionSucursalModelo().datosImpresionSucursal(envio.sucursalOrigen.idSucursal);

            // The data set takes the client, address, cross-street and reference text as currently
            // shown in the form's controls, together with the remission, the shipment and the
            // legend of the shipment mode.
            System.Data.DataSet dataSet = Impresiones.informacionRemision(remision, cboTipoRemision.Text, txtCliente.Text, txtDireccion.Text, txtEntrecalles.Text, txtReferencias.Text,vieneDeEnvio, envioDTO.leyendaModoEnvio,montosCeros,envio,impresionSucursal);
            // A null data set means nothing can be printed. The cursor is restored, the user is
            // told, and a paper print's counter increment is undone.
            if (dataSet == null)
            {
                Cursor.Current = Cursors.Default;
                Mensajes.alert("No se pudo obtener la información para imprimir la Remisión, favor de intentarlo nuevamente.", this.Text);
                if (!enviarCorreo && !imprimirPdf)
                    remision.numeroImpresion--;
                return "";
            }

            try
            {
                PrintLayoutSettings printLayoutSettings = new PrintLayoutSettings();
                System.Drawing.Printing.PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();

                Reportes.ImpresionRemision objRep = new Reportes.ImpresionRemision();
                objRep.SetDataSource(dataSet);
                System.Drawing.Printing.PageSettings pageSettings = new System.Drawing.Printing.PageSettings(printerSettings);

                // PaperSize is given in hundredths of an inch, so 850 by 1100 is an 8.5 by 11 inch
                // Letter sheet.
                pageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Letter", 850, 1100);
                pageSettings.Margins.Left = 1; pageSettings.Margins.Top = 0; pageSettings.Margins.Right = 1; pageSettings.Margins.Bottom = 1;
                // These margins are applied to the Crystal report object itself, which is what is
                // exported or printed.
                CrystalDecisions.Shared.PageMargins pageMargins = new CrystalDecisions.Shared.PageMargins(1, 0, 1, 1);
                objRep.PrintOptions.ApplyPageMargins(pageMargins);

                if (imprimirPdf)
                {
                    string path = @"C:\Remisiones";
                    // The name is built from the remission type text and the consecutive padded to
                    // five digits. For example, type X and consecutive 42 give
                    // C:\Remisiones\X_00042.pdf.
                    string filename = string.Format("{0}\\{1}_{2}.pdf", path, cboTipoRemision.Text, remision.consecutivo.ToString("00000"));
                    if (!Directory.Exists(path))
                        Directory.CreateDirectory(path);

                    // A quotation not yet turned into a remission has consecutive 0. It is named
                    // after its quotation number with a COT_ prefix, so quotation 7 gives
                    // COT_X_00007.pdf.
                    if (remision.consecutivo == 0)
                        filename = string.Format("{0}\\COT_{1}_{2}.pdf", path, cboTipoRemision.Text, remision.numeroCotizacion.ToString("00000"));

                    // An existing file is kept as it is and not re-exported, yet its path is still
                    // audited and returned.
                    if (!File.Exists(filename))
                    {
                        objRep.ExportToDisk(ExportFormatType.PortableDocFormat, filename);
                    }
                    // Starting a process on a directory path opens that folder in the Windows
                    // shell.
                    if (abrirDirectorio)
                        System.Diagnostics.Process.Start(path);

                    auditoriaModelo.guardar(cancelacionDTO, string.Format("Generación de PDF de Remisión:{0}, Cotización:{1}", remision.consecutivo, remision.numeroCotizacion), "");
                    return filename;
                }
                else
                {
                    // Traspaso shipments go to the printer configured for reports; everything else
                    // goes to the remission printer.
                    string nombreImpresora = envio != null && envio.tipo == TipoEnvio.TRASPASO ? "impresoraReportes" : "impresoraRemision";

                    // Takes the first cached printer configuration whose print element matches the
                    // name chosen above.
                    ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals(nombreImpresora)).FirstOrDefault();

                    // With no matching configuration nothing is printed and the counter raised
                    // earlier is lowered again.
                    if (impresora == null)
                    {
                        Mensajes.alert("No se encontró impresora configurada para las remisiones. Favor de validar", this.Text);
                        Cursor.Current = Cursors.Default;
                        remision.numeroImpresion--;
                        return "";
                    }


                    // If the printer status check fails, the attempt is audited as a failed print,
                    // the counter is rolled back and nothing reaches the printer.
                    if (!Common.Utils.Utils.validarEstatusImpresora(impresora.nombreImpresora))
                    {
                        auditoriaModelo.guardar(cancelacionDTO, string.Format("Impresión Fallida de Remisión:{0}, Cotización:{1} {2}", remision.consecutivo, remision.numeroCotizacion, montosCeros ? " MONTOS CEROS" : ""),impresora.nombreImpresora);
                        remision.numeroImpresion--;
                        return "";
                    }

                    // The successful print is audited before the report is actually sent to the
                    // printer.
                    auditoriaModelo.guardar(cancelacionDTO, string.Format("Impresión de Remisión:{0}, Cotización:{1} {2}", remision.consecutivo, remision.numeroCotizacion, montosCeros ? " MONTOS CEROS" : ""), impresora.nombreImpresora);

                    // Traspaso shipments always print two copies, whatever copy count the
                    // configuration held.
                    if (envio != null && envio.tipo == TipoEnvio.TRASPASO)
                    {
                        impresora.numeroCopias = NumeroCopias.DOS;
                    }

                    objRep.PrintOptions.PrinterName = impresora.nombreImpresora;

                    // The report is printed once per distinct agrupadorPagina value, with that
                    // value used as both the first and last page. Products in groups 1, 1 and 2
                    // therefore print page 1 and then page 2, each with the configured number of
                    // copies, collated.
                    foreach (int grupo in remision.productosRemision.Select(x => x.agrupadorPagina).Distinct())
                    {
                        objRep.PrintToPrinter((int)impresora.numeroCopias, true, grupo, grupo);
                    }

                    // When the form came from a shipment, the shipment's print count is stored in
                    // SQL Server. The local counter, the printed flag and the status label change
                    // only when the update reports affected rows.
                    if (vieneDeEnvio)
                    {
                        envioModelo.tipoConexion = TipoConexion.SQLSERVER;
                        int resultadoEnvio = envioModelo.actualizarNumeroImpresionEnvioRemision(envioDTO.idEnvio, envioDTO.idRemision);
                        if (resultadoEnvio > 0)
                        {
                            envio.numeroImpresion++;
                            envio.remision.impreso = true;
                            Common.Utils.Utils.pintarEstatus(envio.remision.estatus, lblEstatus, envio.remision.impreso, false,"",null);
                        }
                    }
                    else
                    {
                        // Only a saved remission (consecutive above 0) stores its print count in
                        // the database; quotations are printed but not recorded here.
                        if (remision.consecutivo > 0)
                        {
                            remisionModelo.actualizarNumeroImpresion(remision.idRemision, impresora.nombreImpresora, remision.estatus);

                            // The first recorded print moves the flow from PENDIENTE to IMPRESO.
                            // That stage is what btnEnviar_Click and btnPagar_Click check before
                            // they allow sending or paying.
                            if (remision.numeroImpresion == 1)
                            {
                                remision.flujo.estatus = FlujoPedido.IMPRESO;
                                remision.impreso = true;
                                Common.Utils.Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso, false,"",null);
                                cargarFlujo(FlujoPedido.IMPRESO);
                            }
                        }
                    }
                    // Runs after every paper print that reaches this point, including prints
                    // started from a shipment.
                    validarFolioRojo(remision.idRemision);
                }
            }
            catch (Exception ex)
            {
                // The full exception text is shown, a paper print's counter is rolled back, and
                // execution falls through to restore the cursor.
                Mensajes.alert("Error al Imprimir el pedido: \n" + ex, this.Text);
                if (!enviarCorreo && !imprimirPdf)
                    remision.numeroImpresion--;
            }

            Cursor.Current = Cursors.Default;
            return "";
        }

        /// <summary>
        /// Creates the red folio record for a remission or shipment once, and only when the
        /// FOLIO_ROJO_REMISIONES parameter is active. Traspaso shipments and quotations that never
        /// became remissions are skipped.
        /// </summary>
        private void validarFolioRojo(long idRemision)
        {
            if (!UsuarioLoginCache.parametrosActivos.Contains(Parametros.FOLIO_ROJO_REMISIONES))
                return;

            if (vieneDeEnvio && envio!= null && envio.tipo == TipoEnvio.TRASPASO)
                return;

            if (remision != null && remision.consecutivo == 0 && remision.numeroCotizacion > 0)
                return;
            

            // The same remission id is stored under the ENVIO element when the form came from a
            // shipment, and under REMISION otherwise.
            Elemento elemento = vieneDeEnvio ? Elemento.ENVIO : Elemento.REMISION;

            // A response of 0 is treated as no red folio existing yet for this element; any other
            // value leaves things as they are.
            int response = folioRojoModelo.validarFolioRojo(idRemision, elemento);

            if (response == 0)
            {
                // The folio count is the highest page group. Products in groups 1, 2 and 3 give 3
                // folios. Max needs at least one product, and an empty list throws.
                int numeroFolios = remision.productosRemision.Max(x => x.agrupadorPagina);

                ImpresionSucursal impresionSucursal = UsuarioLoginCache.impresionSucursal;

                if (vieneDeEnvio)
                    impresionSucursal = new ImpresionSucursalModelo().datosImpresionSucursal(envio.sucursalOrigen.idSucursal);


                FolioRojo folioRojo = new FolioRojo()
                {
                    idElemento = idRemision,
                    numeroFolios = numeroFolios,
                    usuarioCreacion = UsuarioLoginCache.username,
                    fechaCreacion = DateTime.Now,
                    elemento = elemento,
                    consecutivoElemento = remision.consecutivo,
                    abreviaturaSucursal = impresionSucursal.abreviatura
                };

                response = folioRojoModelo.guardar(folioRojo);
                // The red folio button appears only when the save returns a positive result.
                if (response > 0)
                {
                    btnFolioRojo.Visible = true;
                }
            }
        }

        /// <summary>
        /// Sets the status image and the send, cancel and e-mail controls for a flow stage. Each
        /// call first disables send and ties the image's enabled state to the VEN_FLU_VENT
        /// permission, then lets the case override that. Controls that a case disables or hides,
        /// such as cancel, e-mail send, send and the empty-tape label, are not restored by a later
        /// call for another stage.
        /// </summary>
        private void cargarFlujo(FlujoPedido flujoPedido)
        {
            imgEstatus.Enabled =  UsuarioLoginCache.permisos.Contains("VEN_FLU_VENT");
            btnEnviar.Enabled = false;

            switch (flujoPedido)
            {
                case FlujoPedido.PENDIENTE:
                    btnEnviar.Enabled = true;
                    imgEstatus.Image = Resources.envio;
                    // In the pending stage the status image can be clicked only after at least one
                    // print and with the flow permission.
                    imgEstatus.Enabled = remision != null && remision.numeroImpresion > 0 && UsuarioLoginCache.permisos.Contains("VEN_FLU_VENT");
                    break;
                case FlujoPedido.IMPRESO:
                    btnEnviar.Enabled = true;
                    imgEstatus.Image = Resources.impreso;
                    break;
                case FlujoPedido.EN_PROCESO:
                    btnEnviar.Enabled = true;
                    imgEstatus.Image = Resources.preceso;
                    break;
                case FlujoPedido.CARGANDO:
                    imgEstatus.Image = Resources.cargando;
                    break;
                case FlujoPedido.EN_RUTA:
                    imgEstatus.Image = Resources.ruta;
                    break;
                case FlujoPedido.ENTREGADO:
                    imgEstatus.Image = Resources.entregado;
                    btnCancelar.Enabled = false;
                    break;
                case FlujoPedido.CANCELADO:
                    imgEstatus.Image = Resources.canceladoRojoGris;
                    btnCancelar.Enabled = false;
                    btnEnviarPorCorreo.Visible = false;
                    break;
                case FlujoPedido.BLOQUEADO:
                    imgEstatus.Image = Resources.bloqueado;
                    imgEstatus.Enabled = false;
                    btnCancelar.Enabled = false;
                    btnEnviarPorCorreo.Visible = false;
                    break;
                case FlujoPedido.CLIENTE_SE_LO_LLEVA:
                    imgEstatus.Image = Resources.envio;
                    // Reads the take-away date from remision.flujo, so a remission must be loaded
                    // for this stage.
                    lblCintaVacia.Text = "Cliente se lo lleva - [" + remision.flujo.fechaClienteLleva.ToString() + "]";
                    lblCintaVacia.Visible = true;
                    btnCancelar.Enabled = false;
                    btnEnviar.Visible = false;
                    break;
                case FlujoPedido.EN_CINTA:
                    btnEnviar.Enabled = true;
                    imgEstatus.Image = Resources.envio;
                    // Loads the outgoing shipment into envioDTO. Cancelling is allowed only when
                    // that shipment exists and has itself been cancelled.
                    envioDTO = obtenerInformacionEnvio(TipoEnvio.SALIDA);
                    lblCintaVacia.Visible = true;
                    btnCancelar.Enabled = envioDTO != null && envioDTO.existe && envioDTO.estatus == FlujoPedido.CANCELADO;
                    break;
            }
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            // A remission still in PENDIENTE has never been printed and cannot be sent.
            if (remision.flujo.estatus == FlujoPedido.PENDIENTE)
            {
                Mensajes.alert("Es necesario imprimir la remisión para poder enviarla a otra sucursal", this.Text);
                return;
            }

            // The red folio validation must pass before the shipment form opens.
            if (!validacionFoliosRojos())
                return;

            enviar();
        }

        private void enviar()
        {
            frmEnvios formulario = new frmEnvios();
            // When the check finds an outgoing shipment (first tuple item), that shipment is
            // opened instead of a new one being created.
            if (validarEnvioExistente(true, TipoEnvio.SALIDA).Item1)
            {
                formulario.cargarEnvio(envioDTO, this);
            }
            else
            {
                // A new shipment needs a saved remission. A positive result from the shipment form
                // reloads the flow for the current trip and shows the EN_CINTA stage.
                if (remision != null && remision.idRemision > 0)
                {
                    Envio envio = new Envio() { remision = remision };
                    var nuevoEnvio = formulario.inicializar(envio, this);

                    if (nuevoEnvio > 0)
                    {
                        remision.flujo = remisionModelo.obtenerFlujoRemision(remision.idRemision, numeroViaje);
                        cargarFlujo(FlujoPedido.EN_CINTA);
                    }
                }
            }
        }

        private void btnPagar_Click(object sender, EventArgs e)
        {
            bool existeFoliosRojos = false;
            bool verPagos = false;
            DataTable dataTable = new DataTable();

            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);

            // A device that is neither a sales nor a payments station is stopped only for an
            // unpaid remission in PENDIENTE status. Any other status continues.
            if (UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo != (int)TipoEquipo.VENTA && UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo != (int)TipoEquipo.PAGOS &&
                                                                                                    !remision.pagado)
            {
                if (remision.estatus == EstatusVentas.PENDIENTE)
                {
                    Mensajes.alert("El equipo no está configurado para realizar pagos. Favor de validar.", "Pago de Remisiones");
                    return;
                }
            }

            // A remission opened directly, not from a shipment, must have been printed before it
            // can be paid.
            if (!vieneDeEnvio && remision.flujo.estatus == FlujoPedido.PENDIENTE)
            {
                Mensajes.alert("Es necesario imprimir la remisión para poder pagarla.", this.Text);
                return;
            }

            // Checks for an existing shipment of the same type as the current one, or of type
            // NINGUNO when the form did not come from a shipment.
            var validarEnvio = validarEnvioExistente(false, vieneDeEnvio ? envio.tipo : TipoEnvio.NINGUNO);
            if (validarEnvio.envioExistente)
            {
                // On the same trip, payment is allowed only at the verification branch, or
                // anywhere when that branch id is "0". The message calls it Origen when the
                // verification branch is the remission's own branch, and Destino otherwise.
                if (validarEnvio.mismoViaje)
                {
                    string sucursalDescripcion = "Destino";
                    if (validarEnvio.idSucursalVerificacion == remision.sucursal.idSucursal.ToString())
                        sucursalDescripcion = "Origen";

                    bool pagarEnEsteDestino = false;
                    if (UsuarioLoginCache.sucursalActual.idSucursal.ToString() == validarEnvio.idSucursalVerificacion || validarEnvio.idSucursalVerificacion == "0")
                        pagarEnEsteDestino = true;

                    if (!pagarEnEsteDestino)
                    {
                        Mensajes.alert("El pedido contiene un Frente con estatus [" + validarEnvio.estatus + "] y ya fué pagado en la sucursal " + sucursalDescripcion + ".", this.Text);
                        PagoModelo pagoModelo = new PagoModelo() { tipoConexion = TipoConexion.SQLSERVER };

                        // Elsewhere the existing payments are shown read-only. With no payment
                        // rows the handler simply stops.
                        dataTable = pagoModelo.pagosElemento(remision.idRemision);
                        if (dataTable != null && dataTable.Rows.Count > 0)
                        {
                            verPagos = true;
                        }
                        else
                            return;
                    }
                }
                else
                {
                    // On another trip, only the remission's own branch is asked to confirm.
                    // Confirming marks the case so that a notification is sent after a successful
                    // payment; other branches continue without a prompt.
                    if (remision.sucursal.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal)
                    {
                        if (MessageBox.Show("El pedido contiene un Frente con estatus [" + validarEnvio.estatus + "]. ¿Desea continuar con el pago?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            return;

                        existeFoliosRojos = true;
                    }
                }
            }

            frmPagar formulario = new frmPagar();
            if (verPagos)
                formulario.verPagos(remision, dataTable, this);
            else
            {
                // The remission status is saved before payment, so the code below can tell whether
                // payment changed it.
                var estatusRemision = remision.estatus;
                var estatusFlujo = FlujoPedido.PENDIENTE;
                // For outgoing shipments the flow status is read before the payment form runs and
                // written back afterwards, so envio.estatus ends as it was.
                if (envio != null && envio.tipo == TipoEnvio.SALIDA)
                    estatusFlujo = envio.estatus;


                // The payment form returns the remission object the form keeps using from here on.
                remision = formulario.pagar(remision, envio, this);

                if (envio != null && envio.tipo == TipoEnvio.SALIDA)
                    envio.estatus = estatusFlujo;

                // Only a change into COBRADO or PAGADO stamps payment date, user and branch,
                // repaints the status and relabels the button to show payments.
                if (remision.estatus != estatusRemision && (remision.estatus == EstatusVentas.COBRADO || remision.estatus == EstatusVentas.PAGADO))
                {
                    remision.fechaPago = DateTime.Now;
                    remision.usuarioPago = UsuarioLoginCache.username;
                    remision.sucursalPago = UsuarioLoginCache.sucursalActual;
                    Common.Utils.Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso, false,"",null);
                    btnPagar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
                    btnPagar.Text = "&Ver Pagos";

                    btnCfdi.Visible = UsuarioLoginCache.permisos.Contains("VEN_REM_CFDI"); 
                    btnCfdi.Enabled = btnCfdi.Visible;

                    // After a confirmed payment on another trip, an alert notification goes to the
                    // branch given by the fourth item of the shipment check.
                    if (validarEnvio.envioExistente && existeFoliosRojos)
                    {
                        Notificacion notificacion = new Notificacion();
                        notificacion.tipo = TipoNotificacion.ALERTA;
                        notificacion.mensaje = "Se ha realizado un " + remision.estatus.ToString() + " del frente " + remision.consecutivo.ToString("000000") + " en la sucursal " + UsuarioLoginCache.sucursalActual.descripcion;
                        notificacion.sucursalOrigen = UsuarioLoginCache.sucursalActual;
                        notificacion.sucursalDestino = new Sucursal() { idSucursal = validarEnvio.Item4 };
                        notificacion.estatus = EstatusNotificacion.PROCESO;
                        notificacion.comentarioEstatus = "";
                        notificacion.usuarioCreacion = UsuarioLoginCache.username;
                        notificacion.fechaCreacion = DateTime.Now;
                        notificacion.fechaModificacion = DateTime.Now;
                        notificacion.usuarioModificacion = "";
                        notificacion.vigencia = DateTime.Now;
                        notificacion.remision = remision;

                        NotificacionModelo notificacionModelo = new NotificacionModelo() { tipoConexion = TipoConexion.SQLSERVER };
                        notificacionModelo.guardar(notificacion);
                    }
                }
            }

        }

        private void btnPdf_Click(object sender, EventArgs e)
        {
            // Export to PDF and open the folder; the returned path is not used here.
            imprimir(true, chkMontosCeros.Checked,true,false);
        }

        private void btnCotizar_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Saves as a quotation; the cursor is set around the call only.
            guardar(AccionesRemision.COTIZAR, EstatusVentas.COTIZACION);
            Cursor.Current = Cursors.Default;
        }

        private void txtCotizacion_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Restricts key presses to digits through the shared helper.
            Common.Utils.Utils.soloNumeros(sender, e);
        }

        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumeros(sender,e);
        }

        private void txtCotizacion_KeyDown(object sender, KeyEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (e.KeyData == Keys.Return)
            {
                // The parsed value is kept in the validacionConsecutivo field, which
                // buscarRemision later uses for the tab name.
                if (!int.TryParse(txtCotizacion.Text.Trim(), out validacionConsecutivo))
                {
                    Mensajes.alert("Favor de proporcionar un numero de Cotización válido.", this.Text);
                    return;
                }

                if (txtCotizacion.Text.Trim().Length > 0 && int.Parse(txtCotizacion.Text.Trim()) >= 0)
                {
                    // Resets the form with the quotation number first. Number 0, or a false return
                    // from nueva, stops before any search, so 0 only resets the form.
                    var continuar = nueva(txtCotizacion.Text.Trim(), "", false, true, dgvProductos.Rows.Count > 0 && remision == null);

                    if (int.Parse(txtCotizacion.Text.Trim()) == 0 || !continuar)
                        return;

                    buscarRemision(AccionesRemision.BUSCAR_COTIZACION);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (e.KeyData == Keys.Return)
            {
                if (!int.TryParse(txtConsecutivo.Text.Trim(), out validacionConsecutivo))
                {
                    Mensajes.alert("Favor de proporcionar un numero de Remisión válido.", this.Text);
                    return;
                }

                if (txtConsecutivo.Text.Trim().Length > 0 && int.Parse(txtConsecutivo.Text.Trim()) >= 0)
                {
                    // Same sequence as for quotations, but the number is passed in the remission
                    // position.
                    var continuar = nueva("", txtConsecutivo.Text.Trim(), false, true, dgvProductos.Rows.Count > 0 && remision == null);

                    if (int.Parse(txtConsecutivo.Text.Trim()) == 0 || !continuar)
                        return;

                    buscarRemision(AccionesRemision.BUSCAR_REMISION);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds a fresh model and search DTO on each call. A remission search sends the
        /// consecutive and the form's trip number; a quotation search sends only the quotation
        /// number.
        /// </summary>
        private void buscarRemision(AccionesRemision accionesRemision)
        {
            remisionModelo = new RemisionModelo();
            remisionDTO = new RemisionDTO();

            if (accionesRemision == AccionesRemision.BUSCAR_REMISION)
            {
                if (!int.TryParse(txtConsecutivo.Text.Trim(), out validacionConsecutivo))
                {
                    Mensajes.alert("Favor de proporcionar un numero de Remisión válido.", this.Text);
                    return;
                }

                remisionDTO.consecutivo = int.Parse(txtConsecutivo.Text.Trim());
                remisionDTO.numeroViaje = numeroViaje;
            }
            else if (accionesRemision == AccionesRemision.BUSCAR_COTIZACION)
            {
                if (!int.TryParse(txtCotizacion.Text.Trim(), out validacionConsecutivo))
                {
                    Mensajes.alert("Favor de proporcionar un numero de Cotización válido.", this.Text);
                    return;
                }

                remisionDTO.numeroCotizacion = int.Parse(txtCotizacion.Text.Trim());
            }

            // The loaded object replaces the form's remission field. A failed search leaves it
            // null and only shows the not-found message.
            remision = remisionModelo.buscar(remisionDTO);

            if (remision != null)
            {
                if(remision.flujo != null)
                {
                    // The flow takes the form's trip number, because other checks read the flow
                    // per trip.
                    remision.flujo.numeroViaje = numeroViaje;
                }
                
                poblarInformacionRemision(remision);
                if (verBotonCerrar)
                {
                    // The tab is renamed with the number parsed into validacionConsecutivo above.
                    iOpenerPrincipalRemision.setTabName(this.Tag.ToString(), accionesRemision, validacionConsecutivo.ToString());
                }
            }
            else
                Mensajes.alert("No se encontró la " + (accionesRemision == AccionesRemision.BUSCAR_REMISION ? "remisión" : "cotización") + " especificada. Favor de validar.", this.Text);
        }

        #endregion
    }
}

/*
 * Drives the credit-account form frmCreditos end to end against the database. Each test queues
 * Pantalla handlers for the windows it expects, fills controls and calls the form's event handlers
 * by name, then checks the captured texts and the rows the form wrote. MessageBox answers are
 * consumed in the order the boxes appear, so each action must queue exactly as many answers as
 * boxes it raises, and their texts land in mensajes in that same order. Customer 1 has a 5,000.00
 * limit and owns note 1001, note 1002 belongs to another customer and 1003 is cancelled. Comments
 * carry a tick-count mark so each run finds its own rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Properties;
using Common.ValueObjects;
using Domain.Models;
using MySqlConnector;
using Presentation.Formularios;
using Xunit;

namespace tests
{
    /// <summary>
    /// Tests in one xUnit collection do not run in parallel with each other, so these forms and the
    /// database rows they touch are not shared with another test of "pantalla" at the same time.
    /// </summary>
    [Collection("pantalla")]
    public class CreditosTests
    {
        /// <summary>
        /// Holds the texts of the boxes answered through responder. xUnit builds a new instance for
        /// each test, so indexes count from the start of the current test.
        /// </summary>
        private readonly List<string> mensajes = new List<string>();

        /// <summary>
        /// Runs before each test, because xUnit constructs the class anew for each one, so every
        /// form opens with the admin session loaded.
        /// </summary>
        public CreditosTests()
        {
            new UsuarioModelo().cargarSesion("admin");
        }

        /// <summary>
        /// Returns ExecuteScalar's result, which is the first column of the first row, or null when
        /// no row comes back; the last test relies on that null for a customer without a creditos
        /// row.
        /// </summary>
        private static object sql(string consulta)
        {
            using (MySqlConnection conexion = new MySqlConnection(Settings.cadenaConexion(TipoConexion.SQLSERVER)))
            {
                conexion.Open();
                return new MySqlCommand(consulta, conexion).ExecuteScalar();
            }
        }

        /// <summary>
        /// Answers the next MessageBoxes in turn, recording their texts.
        /// </summary>
        private void responder(Form anterior, params DialogResult[] respuestas)
        {
            // An empty list ends the chain without registering anything, so no handler is left
            // waiting for a box.
            if (respuestas.Length == 0) return;
            // Excluding anterior keeps the handler from matching the box it just answered. Each
            // box's handler queues the handler for the next box, so with Yes, OK the first box
            // gets Yes and the second gets OK.
            Pantalla.cuandoAparezca(f => f.GetType().Name == "MessageBoxForm" && f != anterior, f =>
            {
                mensajes.Add(Pantalla.control<string>(f, "msgbox_text"));
                // Setting DialogResult dismisses the box and decides which button it reports back
                // to the form.
                f.DialogResult = respuestas[0];
                responder(f, respuestas.Skip(1).ToArray());
            });
        }

        /// <summary>
        /// Opens the account of a fixed customer (inicializar) and runs accion inside it.
        /// </summary>
        private static void abrir(long idCliente, Action<frmCreditos> accion)
        {
            frmCreditos formulario = new frmCreditos();
            // The handler is queued before inicializar so it is already in place when the form
            // comes up; the asserts afterwards read only what accion copied into locals.
            Pantalla.cuandoAparezca(f => f == formulario, f => { accion(formulario); formulario.Close(); });
            formulario.inicializar(idCliente, null);
        }

        private static T c<T>(frmCreditos f, string nombre) => Pantalla.control<T>(f, nombre);

        /// <summary>
        /// Answers are queued before the click because the boxes appear during btnGuardar_Click.
        /// Saves that ask for confirmation take Yes then OK, while a refusal by validation, or a
        /// save against a note, raises a single box and takes only OK.
        /// </summary>
        private void movimiento(frmCreditos f, TipoMovimientoFinanciero tipo, OrigenMovimientoFinanciero origen, string monto, string comentarios, params DialogResult[] respuestas)
        {
            c<ComboBox>(f, "cboOrigen").SelectedItem = origen;
            c<ComboBox>(f, "cboTipo").SelectedItem = tipo;
            c<TextBox>(f, "txtMontoFavor").Text = monto;
            c<TextBox>(f, "txtComentarios").Text = comentarios;
            responder(null, respuestas);
            Pantalla.invocar(f, "btnGuardar_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Searches a note the way pressing Return in the folio box does. For customer 1, folio
        /// 1001 raises no box, while 1002 raises the other-customer message, which is why callers
        /// queue an OK before searching 1002.
        /// </summary>
        private void buscarFolio(frmCreditos f, string folio)
        {
            c<ComboBox>(f, "cboOrigen").SelectedItem = OrigenMovimientoFinanciero.REMISION;
            c<TextBox>(f, "txtConsecutivoElemento").Text = folio;
            Pantalla.invocar(f, "txtConsecutivoElemento_KeyDown", null, new KeyEventArgs(Keys.Return));
        }

        /// <summary>
        /// F7 in the account, the customer named nombre chosen in frmClientes; despues gets the names
        /// listed there once it is back.
        /// </summary>
        private static void elegirCliente(frmCreditos formulario, string nombre, Action<List<string>> despues)
        {
            // Registered before F7 is sent, since the key handler is what brings up frmClientes.
            Pantalla.cuandoAparezca(v => v is frmClientes, v =>
            {
                DataGridView clientes = Pantalla.control<DataGridView>(v, "dgvClientes");
                // Names are read from column 1 before any row is chosen. A nombre that is not in
                // that column makes First throw.
                List<string> nombres = clientes.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToList();
                clientes.CurrentCell = clientes.Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString() == nombre).Cells[1];
                // Returning selects the current cell's customer, so the account already shows that
                // customer when despues runs.
                Pantalla.invocar(v, "btnRegresar_Click", null, EventArgs.Empty);
                despues(nombres);
            });
            Pantalla.invocar(formulario, "frmCreditos_KeyDown", formulario, new KeyEventArgs(Keys.F7));
        }

        /// <summary>
        /// Gives customer, limit, balance, available amount and the movement row count as strings,
        /// so one Assert.Equal checks the whole account.
        /// </summary>
        private static string[] cuenta(frmCreditos f) => new[] { "txtCliente", "txtCreditoMaximo", "txtSaldoActual", "txtMontoDisponible" }.Select(t => c<TextBox>(f, t).Text)
            .Append(c<DataGridView>(f, "dgvMovimientos").Rows.Count.ToString()).ToArray();

        [Fact]
        public void f7_elige_un_cliente_con_credito_y_uno_sin_cuenta_la_abre_desde_cero()
        {
            frmCreditos formulario = new frmCreditos();
            List<string> clientes = null;
            string[] deJuan = null, deAna = null;
            // Everything runs in nested handlers while ShowDialog keeps the form open. The steps
            // are: pick Juan, record the list and his account, pick Ana, record her account, save
            // a 100 anticipo for her with Yes then OK, and close.
            Pantalla.cuandoAparezca(f => f == formulario, f => elegirCliente(formulario, "JUAN PEREZ LOPEZ", nombres =>
            {
                clientes = nombres;
                deJuan = cuenta(formulario);
                elegirCliente(formulario, "ANA RAMIREZ SOTO", otros =>
                {
                    deAna = cuenta(formulario);
                    movimiento(formulario, TipoMovimientoFinanciero.ABONO, OrigenMovimientoFinanciero.NINGUNO, "100", "ANTICIPO ANA", DialogResult.Yes, DialogResult.OK);
                    formulario.Close();
                });
            }));
            formulario.ShowDialog();

            double saldo = Convert.ToDouble(sql("SELECT creditoActual FROM creditos WHERE idCliente = 1"));
            Assert.Equal(new[] { "ANA RAMIREZ SOTO", "JUAN PEREZ LOPEZ" }, clientes);
            // Available is limit plus balance. With creditoActual 250 the expected row is JUAN
            // PEREZ LOPEZ, 5,000.00, 250.00, 5,250.00 and the count of idCredito 1's movements.
            // The literals assume comma thousands and point decimals in the current culture.
            Assert.Equal(new[] { "JUAN PEREZ LOPEZ", "5,000.00", saldo.ToString("N"), (5000 + saldo).ToString("N2"), sql("SELECT COUNT(*) FROM movimientos_credito WHERE idCredito = 1").ToString() }, deJuan);
            // Ana has no account yet, so every figure reads zero and the grid is empty; the assert
            // below shows the 100 abono opened customer 3's row from zero.
            Assert.Equal(new[] { "ANA RAMIREZ SOTO", "0.00", "0.00", "0.00", "0" }, deAna);
            Assert.Equal("Movimiento guardado correctamente", mensajes.Last());
            Assert.Equal(100.0, Convert.ToDouble(sql("SELECT creditoActual FROM creditos WHERE idCliente = 3")));
        }

        [Fact]
        public void un_movimiento_sin_origen_no_guarda_la_nota_buscada_antes()
        {
            // The tick count makes the comment unique, so the query below finds only this run's
            // row.
            string marca = DateTime.Now.Ticks.ToString();
            abrir(1, f =>
            {
                buscarFolio(f, "1001");
                responder(null, DialogResult.OK);
                // The OK queued just above answers the other-customer message that 1002 raises,
                // before the charge is saved with origin NINGUNO.
                buscarFolio(f, "1002");
                movimiento(f, TipoMovimientoFinanciero.CARGO, OrigenMovimientoFinanciero.NINGUNO, "10", "SIN NOTA " + marca, DialogResult.Yes, DialogResult.OK);
            });

            Assert.Equal("Movimiento guardado correctamente", mensajes.Last());
            // An idRemision of 0 means that neither note looked up earlier was tied to a movement
            // saved without origin.
            Assert.Equal("0", sql("SELECT idRemision FROM movimientos_credito WHERE comentarios = 'SIN NOTA " + marca + "'").ToString());
        }

        [Fact]
        public void abono_sin_origen_aplicado_a_dos_cargos_los_procesa()
        {
            string marca = DateTime.Now.Ticks.ToString();
            // The balance and the CREDITO payment count are read before the test, so the asserts
            // measure only this test's effect.
            double saldo = Convert.ToDouble(sql("SELECT creditoActual FROM creditos WHERE idCliente = 1"));
            long pagos = Convert.ToInt64(sql("SELECT COUNT(*) FROM pagos WHERE elemento = 'CREDITO'"));
            string seleccionado = null;
            abrir(1, f =>
            {
                movimiento(f, TipoMovimientoFinanciero.CARGO, OrigenMovimientoFinanciero.NINGUNO, "30", "A " + marca, DialogResult.Yes, DialogResult.OK);
                movimiento(f, TipoMovimientoFinanciero.CARGO, OrigenMovimientoFinanciero.NINGUNO, "20", "B " + marca, DialogResult.Yes, DialogResult.OK);
                DataGridView grid = c<DataGridView>(f, "dgvMovimientos");
                // The rows whose column 7 ends with the mark are the two charges just saved.
                // Ticking column 0 and raising CellEndEdit adds each charge to the selected total,
                // 30 + 20 = 50.00.
                foreach (DataGridViewRow fila in grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[7].Value.ToString().EndsWith(marca)))
                {
                    fila.Cells[0].Value = true;
                    Pantalla.invocar(f, "dgvMovimientos_CellEndEdit", grid, new DataGridViewCellEventArgs(0, fila.Index));
                }
                seleccionado = c<TextBox>(f, "txtMontoSeleccionado").Text;
                // a payment below the selected charges is refused
                movimiento(f, TipoMovimientoFinanciero.ABONO, OrigenMovimientoFinanciero.NINGUNO, "40", "PAGO " + marca, DialogResult.Yes, DialogResult.OK);
                movimiento(f, TipoMovimientoFinanciero.ABONO, OrigenMovimientoFinanciero.NINGUNO, "50", "PAGO " + marca, DialogResult.Yes, DialogResult.OK);
            });

            Assert.Equal("50.00", seleccionado);
            // Each save records two texts. Indexes 0 and 1 belong to charge A and 2 and 3 to
            // charge B. Index 4 is the confirmation of the 40 payment and 5 is its refusal, so the
            // refusal comes only after the user answers Yes. Indexes 6 and 7 belong to the 50
            // payment.
            Assert.StartsWith("El monto especificado [40.00] es menor al monto de los creditos seleccionados [50.00]", mensajes[5]);
            Assert.Equal("Movimiento guardado correctamente", mensajes[7]);
            // The 50 payment offsets the 30 and 20 charges, so the balance ends where it began.
            Assert.Equal(saldo, Convert.ToDouble(sql("SELECT creditoActual FROM creditos WHERE idCliente = 1")), 6);
            // Both selected charges come out processed, and the count of CREDITO payments rises by
            // two, matching the two charges.
            Assert.Equal(2L, Convert.ToInt64(sql("SELECT SUM(procesado) FROM movimientos_credito WHERE comentarios IN ('A " + marca + "', 'B " + marca + "')")));
            Assert.Equal("ABONO 50 1", sql("SELECT CONCAT_WS(' ', tipo, monto, idFormaPago) FROM movimientos_credito WHERE comentarios = 'PAGO " + marca + "'"));
            Assert.Equal(pagos + 2, Convert.ToInt64(sql("SELECT COUNT(*) FROM pagos WHERE elemento = 'CREDITO'")));
        }

        [Fact]
        public void abono_contra_el_folio_de_una_remision_del_cliente()
        {
            string marca = DateTime.Now.Ticks.ToString();
            string montoOrigen = null;
            bool guardarHabilitado = true;
            abrir(1, f =>
            {
                buscarFolio(f, "1001");
                montoOrigen = c<TextBox>(f, "txtMontoOrigen").Text;
                // A movement against a note saves after a single OK, with no Yes box, as mensajes
                // holding one text shows.
                movimiento(f, TipoMovimientoFinanciero.ABONO, OrigenMovimientoFinanciero.REMISION, "200", "NOTA " + marca, DialogResult.OK);
                guardarHabilitado = c<Button>(f, "btnGuardar").Enabled;
            });

            // Once folio 1001 is found, the origin amount box shows that note's total.
            Assert.Equal("1,450.00", montoOrigen);
            Assert.Equal(new[] { "Movimiento guardado correctamente" }, mensajes);
            Assert.False(guardarHabilitado);
            // The saved row carries origin REMISION, folio 1001 and note id 1 next to the 200.
            Assert.Equal("ABONO REMISION 1001 1 200", sql("SELECT CONCAT_WS(' ', tipo, origen, folio, idRemision, monto) FROM movimientos_credito WHERE comentarios = 'NOTA " + marca + "'"));
        }

        [Fact]
        public void rechaza_cargo_sobre_el_maximo_sin_comentarios_y_nota_de_otro_cliente()
        {
            long movimientos = Convert.ToInt64(sql("SELECT COUNT(*) FROM movimientos_credito"));
            string origen = null;
            abrir(1, f =>
            {
                // Each refused charge takes one OK and saves nothing: 100000 goes over the
                // 5,000.00 limit, and a blank comment is refused.
                movimiento(f, TipoMovimientoFinanciero.CARGO, OrigenMovimientoFinanciero.NINGUNO, "100000", "CARGO GRANDE", DialogResult.OK);
                movimiento(f, TipoMovimientoFinanciero.CARGO, OrigenMovimientoFinanciero.NINGUNO, "10", " ", DialogResult.OK);
                responder(null, DialogResult.OK);
                buscarFolio(f, "1002");
                origen = c<TextBox>(f, "txtConsecutivoElemento").Tag.ToString();
            });

            Assert.Equal(3, mensajes.Count);
            Assert.Contains("El monto total excede el monto del credito Máximo", mensajes[0]);
            // The over-limit message must not also complain about comments, which were given.
            Assert.DoesNotContain("comentarios", mensajes[0]);
            Assert.Contains("Unos comentarios", mensajes[1]);
            Assert.Contains("El cliente seleccionado no corresponde con el cliente de la remision", mensajes[2]);
            // After the other-customer message, the folio box's Tag reads 0.
            Assert.Equal("0", origen);
            // None of the three refusals added a movement row.
            Assert.Equal(movimientos, Convert.ToInt64(sql("SELECT COUNT(*) FROM movimientos_credito")));
        }

        [Fact]
        public void cliente_sin_credito_lo_abre_con_un_abono_y_no_acepta_su_nota_cancelada()
        {
            // Customer 2 may have no creditos row yet; ExecuteScalar then gives null, which is
            // counted as 0 below.
            object antes = sql("SELECT creditoActual FROM creditos WHERE idCliente = 2");
            int columnas = 0;
            string saldo = null;
            bool guardarHabilitado = true;
            abrir(2, f =>
            {
                // This save takes Yes and OK, so the cancelled-note message becomes mensajes[2].
                movimiento(f, TipoMovimientoFinanciero.ABONO, OrigenMovimientoFinanciero.NINGUNO, "100", "ANTICIPO", DialogResult.Yes, DialogResult.OK);
                columnas = c<DataGridView>(f, "dgvMovimientos").Columns.Count;
                saldo = c<TextBox>(f, "txtSaldoActual").Text;
                responder(null, DialogResult.OK);
                buscarFolio(f, "1003");
                guardarHabilitado = c<Button>(f, "btnGuardar").Enabled;
            });

            double despues = Convert.ToDouble(sql("SELECT creditoActual FROM creditos WHERE idCliente = 2"));
            // For example, with no row before the test, creditoActual must be 100 afterwards; with
            // 50 before, it must be 150.
            Assert.Equal((antes == null ? 0 : Convert.ToDouble(antes)) + 100, despues, 6);
            Assert.Equal(despues.ToString("N"), saldo);
            Assert.Equal(15, columnas);
            Assert.Equal("La remisión especificada se encuentra CANCELADA, no se puede proceder", mensajes[2]);
            Assert.False(guardarHabilitado);
        }
    }
}

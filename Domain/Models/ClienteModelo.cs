/*
 * Reads customers, their first address and their tax data. Two private static mappers, cliente and
 * datosFiscales, turn rows into objects and are shared by the single-record lookups and the
 * searches, so a column added to one shape reaches both. Single lookups keep the first row and
 * answer null when none matches, while searches answer a list that may be empty. Other models call
 * clientePorId and obtenerDatosFiscales to attach these records.
 */
using System;
using System.Data;
using System.Linq;
using Common.Entities;

namespace Domain.Models
{
    public class ClienteModelo : ModeloBase
    {
        public Cliente clientePorId(long idCliente)
        {
            // An unknown id gives null; if several rows matched, the first one returned would be
            // used.
            return consultar("SELECT * FROM clientes WHERE idCliente = @idCliente", ("@idCliente", idCliente))
                .AsEnumerable().Select(cliente).FirstOrDefault();
        }

        /// <summary>
        /// Fills only the id, credit flag, mail and name parts. tipoPersona becomes a TipoPersona
        /// holding just its text, with no other details loaded.
        /// </summary>
        private static Cliente cliente(DataRow r)
        {
            return new Cliente
            {
                idCliente = Convert.ToInt64(r["idCliente"]),
                aplicaCredito = Convert.ToBoolean(r["aplicaCredito"]),
                correo = r["correo"].ToString(),
                persona = new Persona
                {
                    tipoPersona = new TipoPersona { tipoPersona = r["tipoPersona"].ToString() },
                    nombre = r["nombre"].ToString(),
                    apellidoPaterno = r["apellidoPaterno"].ToString(),
                    apellidoMaterno = r["apellidoMaterno"].ToString()
                }
            };
        }

        /// <summary>
        /// The customers whose full name contains nombre, by name; soloCredito keeps those allowed credit.
        /// </summary>
        public System.Collections.Generic.List<Cliente> buscarClientes(string nombre, bool soloCredito)
        {
            // The name is matched anywhere in nombre, apellidoPaterno and apellidoMaterno joined
            // by spaces, and CONCAT_WS skips NULL parts, so a missing surname does not blank the
            // whole text. A % or _ typed in nombre acts as a LIKE wildcard. With soloCredito
            // false, NOT @soloCredito is true and every customer passes.
            return consultar(@"SELECT * FROM clientes WHERE CONCAT_WS(' ', nombre, apellidoPaterno, apellidoMaterno) LIKE @nombre
                               AND (aplicaCredito OR NOT @soloCredito) ORDER BY nombre, apellidoPaterno, apellidoMaterno",
                             ("@nombre", "%" + nombre + "%"), ("@soloCredito", soloCredito))
                .AsEnumerable().Select(cliente).ToList();
        }

        /// <summary>
        /// The customer's first address; null when it has none.
        /// </summary>
        public Domicilio domicilioCliente(long idCliente)
        {
            // First means the lowest idDomicilio. Only street, number, neighbourhood, postal code,
            // cross streets and references are read.
            return consultar("SELECT * FROM domicilios WHERE idCliente = @idCliente ORDER BY idDomicilio LIMIT 1", ("@idCliente", idCliente))
                .AsEnumerable().Select(d => new Domicilio
                {
                    idDomicilio = Convert.ToInt64(d["idDomicilio"]),
                    calle = d["calle"].ToString(),
                    numeroExterior = d["numeroExterior"].ToString(),
                    colonia = d["colonia"].ToString(),
                    codigoPostal = d["codigoPostal"].ToString(),
                    entreCalles = d["entreCalles"].ToString(),
                    referencias = d["referencias"].ToString()
                }).FirstOrDefault();
        }

        /// <summary>
        /// The tax data of a customer (its first record), or by its own id when porIdDatosFiscales,
        /// or by RFC when porRfc; null when there is none.
        /// </summary>
        public DatosFiscales obtenerDatosFiscales(long idCliente, long idDatosFiscales, bool porIdDatosFiscales, string rfc, bool porRfc)
        {
            // porRfc takes precedence over porIdDatosFiscales, and with both false the customer id
            // is used. For example, (5, 9, true, "", false) filters idDatosFiscales = 9, while (5,
            // 9, true, "X", true) filters by RFC.
            string filtro = porRfc ? "rfc = @rfc" : porIdDatosFiscales ? "idDatosFiscales = @idDatosFiscales" : "idCliente = @idCliente";
            // All three parameters are always sent but only the one named in the filter is used;
            // ties go to the lowest idDatosFiscales.
            return consultar("SELECT * FROM datos_fiscales WHERE " + filtro + " ORDER BY idDatosFiscales LIMIT 1",
                             ("@rfc", rfc), ("@idDatosFiscales", idDatosFiscales), ("@idCliente", idCliente))
                .AsEnumerable().Select(datosFiscales).FirstOrDefault();
        }

        /// <summary>
        /// The tax-data records whose RFC or name contains texto.
        /// </summary>
        public System.Collections.Generic.List<DatosFiscales> buscarDatosFiscales(string texto)
        {
            // texto must not be null because it is trimmed. The same pattern is tried on both RFC
            // and name, and results sort by name.
            return consultar("SELECT * FROM datos_fiscales WHERE rfc LIKE @texto OR nombreRazonSocial LIKE @texto ORDER BY nombreRazonSocial",
                             ("@texto", "%" + texto.Trim() + "%"))
                .AsEnumerable().Select(datosFiscales).ToList();
        }

        /// <summary>
        /// Municipio, state and country are read as description text only, so their wrappers carry
        /// no ids.
        /// </summary>
        private static DatosFiscales datosFiscales(DataRow r)
        {
            return new DatosFiscales
            {
                idDatosFiscales = Convert.ToInt64(r["idDatosFiscales"]),
                idCliente = Convert.ToInt64(r["idCliente"]),
                rfc = r["rfc"].ToString(),
                nombreRazonSocial = r["nombreRazonSocial"].ToString(),
                calle = r["calle"].ToString(),
                numeroExterior = r["numeroExterior"].ToString(),
                colonia = r["colonia"].ToString(),
                codigoPostal = r["codigoPostal"].ToString(),
                municipio = new Municipio { descripcion = r["municipio"].ToString() },
                estado = new Estado { descripcion = r["estado"].ToString() },
                pais = new Pais { descripcion = r["pais"].ToString() },
                correo = r["correo"].ToString(),
                correo2 = r["correo2"].ToString(),
                correo3 = r["correo3"].ToString(),
                regimenFiscal = r["regimenFiscal"].ToString(),
                usoCfdi = r["usoCfdi"].ToString()
            };
        }
    }
}

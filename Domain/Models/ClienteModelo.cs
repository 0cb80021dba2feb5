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
            return consultar("SELECT * FROM clientes WHERE idCliente = @idCliente", ("@idCliente", idCliente))
                .AsEnumerable().Select(cliente).FirstOrDefault();
        }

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
    }
}

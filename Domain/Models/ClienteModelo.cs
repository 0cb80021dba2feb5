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
    }
}

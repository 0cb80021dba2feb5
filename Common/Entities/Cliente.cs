/*
 * A customer: its id, person data, credit flag and one mail address.
 */
namespace Common.Entities
{
    public class Cliente
    {
        public long idCliente { get; set; }
        public Persona persona { get; set; }
        public bool aplicaCredito { get; set; }
        public string correo { get; set; }
    }
}

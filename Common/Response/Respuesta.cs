/*
 * A response with an integer success code, a message and an untyped Data payload.
 */
namespace Common.Response
{
    public class Respuesta
    {
        public int Exito { get; set; }
        public string Mensage { get; set; }
        public object Data { get; set; }
    }
}

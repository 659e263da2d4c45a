/*
 * Wraps a single integer entity id, which is set through the constructor and exposed through both
 * a property and a public field.
 */
namespace MELTEMEX.SupplyTrack.Clases
{
    public class IdEntidad
    {
        public int Entidad
        {
            get { return this.entidad; }
            set { this.entidad = value; }
        }
        public int entidad = 0;

      
        public IdEntidad(int Entidad)
        {
            this.Entidad = Entidad;
        }

    }
}

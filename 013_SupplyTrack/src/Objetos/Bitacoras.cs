/*
 * Holds one object-typed id filter, which starts as the boxed int -1.
 */
namespace SupplyTrack.Objects
{
    public class BitacoraFinder
    {
        public object IdGenerico
        {
            get { return this.idGenerico; }
            set { this.idGenerico = value; }
        }
        private object idGenerico = -1;       
    }
}

/*
 * A finder holding IdFraccion and the Automatic and Notified flags, each a plain property over a
 * private field, so unset values are 0 and false.
 */
namespace SupplyTrack.Objects {
    public class FraccionFinder
    {
        private int _IdFraccion;
        private bool _Automatic;
        private bool _Notified;
        public int IdFraccion
        {
            get { return _IdFraccion; }
            set { _IdFraccion = value; }
        }
        public bool Automatic
        {
            get { return _Automatic; }
            set { _Automatic = value; }
        }
        public bool Notified
        {
            get { return _Notified; }
            set { _Notified = value; }
        }



    }
}

/*
 * Plain data record linked to a SATPartida through IdSATPartida, holding Kilometraje and VIN; each
 * property simply wraps its private field.
 */
using System;
using SupplyTrack.Objects;
namespace SupplyTrack.Objects
{
    public class SATPartidaVehiculo
    {
        private int _idSATPartida;
        private int _idSATPartidaVehiculo;
        /// <summary>
        /// Kilometraje is a nullable long, so an unset value stays null rather than 0; the two ids
        /// read 0 until set.
        /// </summary>
        private Nullable<long> _kilometraje;
        private string _vin;
        public int IdSATPartida
        {
            get { return _idSATPartida; }
            set { _idSATPartida = value; }
        }
        public int IdSATPartidaVehiculo
        {
            get { return _idSATPartidaVehiculo; }
            set { _idSATPartidaVehiculo = value; }
        }
        public Nullable<long> Kilometraje
        {
            get { return _kilometraje; }
            set { _kilometraje = value; }
        }
        public string VIN
        {
            get { return _vin; }
            set { _vin = value; }
        }
    }
}

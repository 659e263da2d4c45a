/*
 * Holds the recipient data attached to one prepedimento through IdPrepedimento, using
 * expression-bodied properties over private fields. Country, state and city are each kept twice,
 * as an integer id and as a string. Nothing here keeps each pair in step, so a caller that changes
 * one must change the other itself. No value is validated on assignment.
 */
namespace SupplyTrack.Objects
{
    public class PrepedimentoDatosDestinatario
    {
        #region Getters and Setters
        public int IdPrepedimentoDatosDestinatario { get => idPrepedimentoDatosDestinatario; set => idPrepedimentoDatosDestinatario = value; }
        public int IdPrepedimento { get => idPrepedimento; set => idPrepedimento = value; }
        public string RazonSocial { get => razonSocial; set => razonSocial = value; }
        public string RFC { get => rFC; set => rFC = value; }
        public string Direccion { get => direccion; set => direccion = value; }
        public string CP { get => cP; set => cP = value; }
        /// <summary>
        /// IdPais, IdEstado and IdCiudad are independent ints; setting a city id does not check
        /// that it belongs to the chosen state or country.
        /// </summary>
        public int IdPais { get => idPais; set => idPais = value; }
        public int IdEstado { get => idEstado; set => idEstado = value; }
        public int IdCiudad { get => idCiudad; set => idCiudad = value; }
        public string Pais { get => pais; set => pais = value; }
        public string Estado { get => estado; set => estado = value; }
        public string Ciudad { get => ciudad; set => ciudad = value; }
        public string Culture { get => culture; set => culture = value; }
        public string ExtNumber { get => extNumber; set => extNumber = value; }
        public string IntNumber { get => intNumber; set => intNumber = value; }
        public string Neighborhood { get => neighborhood; set => neighborhood = value; }

        #endregion

        #region Attributes
        /// <summary>
        /// No field has an initializer, so ints start at 0 and strings at null, unlike the -1 and
        /// empty defaults in sibling classes. An unset id therefore reads as 0.
        /// </summary>
        private int idPrepedimentoDatosDestinatario;
        private int idPrepedimento;
        private string razonSocial;
        private string rFC;
        private string direccion;
        private string cP;
        private int idPais;
        private int idEstado;
        private int idCiudad;
        private string pais;
        private string estado;
        private string ciudad;
        private string culture;
        private string extNumber;
        private string intNumber;
        private string neighborhood;

        #endregion
    }
}

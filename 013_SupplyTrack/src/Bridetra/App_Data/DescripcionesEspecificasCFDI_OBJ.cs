/*
 * Data holder for a Marca, Modelo, SubModelo and NumeroSerie description tied to a record through
 * IdMercanciasCFDI. The properties pass values straight to their fields without validation.
 */
namespace SupplyTrack.Objects
{
    public class DescripcionesEspecificasCFDI_OBJ
    {
        private int idDescripcionesEspecificasCFDI;
        private int idMercanciasCFDI;
        private string marca;
        private string modelo;
        private string subModelo;
        /// <summary>
        /// The string fields default to null until set, and nothing trims them or limits their
        /// length.
        /// </summary>
        private string numeroSerie;
        /// <summary>
        ///   Propertys
        /// </summary>    
        public int IdDescripcionesEspecificasCFDI
        {
            get { return idDescripcionesEspecificasCFDI; }
            set { idDescripcionesEspecificasCFDI = value; }
        }
        public int IdMercanciasCFDI
        {
            get { return idMercanciasCFDI; }
            set { idMercanciasCFDI = value; }
        }
        public string Marca
        {
            get { return marca; }
            set { marca = value; }
        }
        public string Modelo
        {
            get { return modelo; }
            set { modelo = value; }
        }
        public string SubModelo
        {
            get { return subModelo; }
            set { subModelo = value; }
        }
        public string NumeroSerie
        {
            get { return numeroSerie; }
            set { numeroSerie = value; }
        }
    }
}

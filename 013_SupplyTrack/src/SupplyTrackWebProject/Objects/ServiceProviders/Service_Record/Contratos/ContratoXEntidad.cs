/*
 * Serializable row mapped to ST_ContratosXEntidad that links a contract id to an entity id.
 */
using System;
using System.Xml.Serialization;

namespace SupplyTrack.Objects
{
    [SupplyTrackTableAttribute("ST_ContratosXEntidad")]
    [Serializable()]
    public class ContratoXEntidad
	{
       
            #region Atributos
            /// <summary>
            /// Neither id has an initializer, so both default to 0 rather than the -1 used in the
            /// other classes.
            /// </summary>
            protected int idContrato;
            protected int idEntidad;
            #endregion

            #region Propiedades
            public int IdContrato
            {
                get { return idContrato; }
                set { idContrato = value; }
            }
            public int IdEntidad
            {
                get { return idEntidad; }
                set { idEntidad = value; }
            }
            #endregion
	}
}

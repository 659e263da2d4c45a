namespace SupplyTrack.BLL
{
    using SupplyTrack.DAL;
    using SupplyTrack.Objects;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.SqlClient;

    public class PrepedimentoDatosDestinatarioBLL : GenericBLL<PrepedimentoDatosDestinatario, PrepedimentoDatosDestinatarioDAL, int, PrepedimentoDatosDestinatario>
    {
        PrepedimentoDatosDestinatarioDAL objPrepedimentoProveedorCompradorDAL = new PrepedimentoDatosDestinatarioDAL();

        public PrepedimentoDatosDestinatarioBLL(SupplyTrack.Objects.LoginInfo li) : base(li) { }

        /// <summary>
        /// Selects a list of PrepedimentoDatosDestinatario records
        /// </summary>
        /// <param name="objPrepedimentoDatosDestinatario">PrepedimentoDatosDestinatario Model</param>
        /// <returns>List of PrepedimentoDatosDestinatario</returns>
        public IList<PrepedimentoDatosDestinatario> SelectPrepedimentoDatosDestinatarioByIdPrepedimento(PrepedimentoDatosDestinatario objPrepedimentoDatosDestinatario)
        {
            PrepedimentoDatosDestinatarioDAL internalContext = new PrepedimentoDatosDestinatarioDAL();
            return internalContext.SelectPrepedimentoDatosDestinatarioByIdPrepedimento(objPrepedimentoDatosDestinatario);
        }

        public PrepedimentoDatosDestinatario SelectPrepedimentoDatosDestinatarioById(int IdPrepedimentoDatosDestinatario)
        {
            PrepedimentoDatosDestinatarioDAL internalContext = new PrepedimentoDatosDestinatarioDAL();
            return internalContext.SelectPrepedimentoDatosDestinatarioById(IdPrepedimentoDatosDestinatario);
        }

        /// <summary>
        /// Update the object related stored in database
        /// </summary>
        /// <param name="param">object to be saved.</param>
        public void UpdatePrepedimentoDatosDestinatario(PrepedimentoDatosDestinatario param)
        {
            PrepedimentoDatosDestinatarioDAL internalContext = new PrepedimentoDatosDestinatarioDAL();
            internalContext.UpdatePrepedimentoDatosDestinatario(param);
        }

        /// <summary>
        /// Delete the object PrepedimentoDatosDestinatario related stored in database according to the primary key
        /// </summary>
        /// <param name="IdPrepedimentoDatosDestinatario">Id fot the especific object.</param>
        public void DeletePrepedimentoDatosDestinatario(int IdPrepedimentoDatosDestinatario)
        {
            PrepedimentoDatosDestinatarioDAL internalContext = new PrepedimentoDatosDestinatarioDAL();
            internalContext.DeletePrepedimentoDatosDestinatario(IdPrepedimentoDatosDestinatario);
        }

    }
}

using System;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using System.Xml;
using SupplyTrack.Exceptions;
namespace SupplyTrack.BLL
{
    public class PedimentoSaaiBLL : GenericBLL<PedimentoSaai, PedimentoSaaiDAL, Int32, PedimentoSaai>
    {

        #region [Constructor]

        public PedimentoSaaiBLL(LoginInfo li)
            : base(li)
        {
        }

        #endregion

        #region [XMLSAAI methods]

        /// <summary>
        /// Method that returns the XML of the specific record by Id Pedimento
        /// </summary>
        /// <param name="p_idPedimento">Id of the Pedimento to get</param>
        /// <returns>XML</returns>
        public XmlDocument GetXML(int p_idPedimento)
        {
            XmlDocument result = new XmlDocument();
            result.XmlResolver = null;
            PedimentoSaaiDAL dalPedimentoSaai = new PedimentoSaaiDAL();

            PedimentoSaai objPedimentoSaai = dalPedimentoSaai.Select(p_idPedimento);

            if (objPedimentoSaai != null)
                result.LoadXml(objPedimentoSaai.XMLSAAI);

            return result;
        }

        /// <summary>
        /// Method that saves the XML in a specific record by Id Pedimento
        /// </summary>
        /// <param name="p_objPedimentoSaai">Instance of the PedimentoSaai class, loaded with the information to insert</param>
        public void SaveXML(PedimentoSaai p_objPedimentoSaai)
        {
            PedimentoSaaiDAL dalPedimentoSaai = new PedimentoSaaiDAL();

            dalPedimentoSaai.Insert(p_objPedimentoSaai);
        }

        #endregion

    }
}

using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Web;
using System.Net.Mail;
using System.Linq;
using IBatisNet.Common.Exceptions;
using SupplyTrack.Utilities;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// BLL (business-logic layer) for PatentXEntity.
    /// This class applies the tier design pattern and serves as a link between the DAL and the Pressentation layer.
    /// </summary>
    public class PatentXEntityBLL : GenericBLL<PatentXEntity, PatentXEntityDAL, int, PatentXEntityFinder>
    {
        #region Constructors
        /// <summary>
        /// Class default constructor.
        /// It uses the base constructor to start a IBatis.Net logic layer.
        /// Receives the loginInfo from the Presentation layer.
        /// </summary>
        /// <param name="info">
        /// A standard login class using Logininfo class from Objects name space.
        /// </param>
        public PatentXEntityBLL(LoginInfo info) : base(info)
        {
            // Nonthing
        }
        #endregion

        /// <summary>
        /// Methob that recieves a finder and ti returns a Subtype PatentXEntity
        /// </summary>
        /// <param name="objFinder"></param>
        /// <returns>returns a Patente X entity hat it was filtered by the GT_PATENTES
        /// and G_ENTIDADESXPATENTE and G_PATENTESXCIA</returns>
        public PatentXEntity GT_PatentesXEntidadV2(PatentXEntityFinder objFinder)
        {
            try
            {
                PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
                return objPatentXEntityDAL.GT_PatentesXEntidadV2(objFinder);
            }
            catch (ConfigurationException)
            {
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Methob that recieves a finder and ti returns a Subtype PatentXEntity
        /// </summary>
        /// <param name="objFinder"></param>
        /// <returns>returns a Patente X entity hat it was filtered by the GT_PATENTES
        /// and G_ENTIDADESXPATENTE and G_PATENTESXCIA</returns>
        public PatentXEntity selectObjectPatentXEntityC(DODA objFinder)
        {
            try
            {
                PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
                return objPatentXEntityDAL.selectObjectPatentXEntityC(objFinder);
            }
            catch (ConfigurationException)
            {
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public IList<PatentXEntity> SelectPatenteXAduana(int IdAduana, Nullable<int> IdEntidad)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            PatentXEntityFinder objFinder = new PatentXEntityFinder();
            
            objFinder.IdAduana = IdAduana;
            objFinder.IdCompany = this.li.IdCompany;

            if (!String.IsNullOrEmpty(new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult))
            {
                IList<string> lstIdCompanies = objPatentXEntityDAL.GetIdCompaniesByNombreEntidad(new SettingsBLL(this.li).SelectColumnValueFromSettinsByColumnNameString("CompaniesShare").StringResult);
                if (lstIdCompanies != null)
                    objFinder.IdCompanies = String.Join(",", lstIdCompanies);
                return objPatentXEntityDAL.SelectPatenteXAduana(objFinder);
            }
            else
            { 
                objFinder.IdCompanies = this.li.IdCompany.ToString();
                return objPatentXEntityDAL.SelectPatenteXAduana(objFinder);
            }

        }

        public IList<PatentXEntity> SelectPatenteDominio()
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            PatentXEntityFinder objFinder = new PatentXEntityFinder();
            
            objFinder.IdCompany = this.li.IdCompany;
            return objPatentXEntityDAL.SelectPatenteDominio(objFinder);
        }

        public IList<PatentXEntity> SelectPatent(PatentXEntityFinder finder)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.SelectPatent(finder);
        }

        public void DeletePatenteEntidad(PatentXEntity objEXP)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            objPatentXEntityDAL.DeletePatenteEntidad(objEXP);
        }

        public void AplicarPatentesXEntidad(PatentXEntity objPXE)
        {
            PatentXEntityDAL objPXEDAL = new PatentXEntityDAL();
            objPXEDAL.AplicarPatentesXEntidad(objPXE);
        }

        public IList<PatentXEntity> SeleccionarPatente(PatentXEntityFinder finder)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.SeleccionarPatente(finder);
        }

        public IList<PatentXEntity> SelectActivePatents(PatentXEntityFinder finder)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.SelectActivePatents(finder);
        }

         public IList<PatentXEntity> VerificaPXE(PatentXEntityFinder finder)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.VerificaPXE(finder);
        }

        public IList<PatentXEntity> SelectAllPatentesActivas(Pedimento idCompanies)
        {
            PatentXEntityDAL patentXEntityDAL = new PatentXEntityDAL();
            return patentXEntityDAL.SelectAllPatentesActivas(idCompanies);
        }

        public bool PXEIsLinked(int idEntidadesXPatente)
        {
            PatentXEntityDAL patentXEntityDAL = new PatentXEntityDAL();
            return patentXEntityDAL.PXEIsLinked(idEntidadesXPatente);
        }

        public IList<PatentXEntity> SelectEntidadXPatenteByCompanyPatenteType(PatentXEntity objPXE)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.SelectEntidadXPatenteByCompanyPatenteType(objPXE);
        }

        /// <summary>
        /// Metodo que recupera el NUmeroAgente de la patente o patente por default
        /// </summary>
        /// <param name="finder"></param>
        /// <returns></returns>
        public IList<PatentXEntity> SelectNumAgenteAduanal(PatentXEntityFinder finder)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.SelectNumAgenteAduanal(finder);
        }


        /// <summary>
        /// Metodo que Obtiene una Patente X Entidad por IdPatenteXEntidad
        /// </summary>
        /// <param name="objPXE"></param>
        /// <returns>PatentXEntity</returns>
        public PatentXEntity selectObjectPatentXEntityGT_Patentes(int objPXE)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.selectObjectPatentXEntityGT_Patentes(objPXE);
        }

        /// <summary>
        /// Metodo que indica si una patente es de norteamerica con o sin entidad
        /// </summary>
        /// <param name="patentXEntity"></param>
        /// <returns>bool</returns>
        public bool IsAmericanPatent(PatentXEntity patentXEntity)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.IsAmericanPatent(patentXEntity);
        }

        /// <summary>
        /// Metodo para obtener todas las patentes activas
        /// </summary>
        /// <param name="idCompany"></param>
        /// <returns>IList<PatentXEntity></returns>
        public IList<PatentXEntity> SelectAllPatentesActivasByCompany(int idCompany)
        {
            PatentXEntityDAL patentXEntityDAL = new PatentXEntityDAL();
            return patentXEntityDAL.SelectAllPatentesActivasByCompany(idCompany);
        }

        /// <summary>
        /// Obtiene el IdPatente por el numero de la patente
        /// </summary>
        /// <param name="numero"></param>
        /// <returns>int</returns>
        public int GetIdPatenteByNumber(string numero)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.GetIdPatenteByNumber(numero);
        }

        public IList<string> GetIdCompaniesByNombreEntidad(string param)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.GetIdCompaniesByNombreEntidad(param);
        }

        public IList<PatentXEntity> SelectEntidadXPatenteByCompany(PatentXEntityFinder patentXEntityFinder)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.SelectEntidadXPatenteByCompany(patentXEntityFinder);
        }

        public PatentXEntity selectObjectPatenteByIdPrepedimento(int param)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.selectObjectPatenteByIdPrepedimento(param);
        }

        public int EsPatenteXIdCompany(PatentXEntityFinder finder)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.EsPatenteXIdCompany(finder);
        }

        public int SelectIdPatentebyCompanyAndIdEntidadAndNumero(PatentXEntity finder)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.SelectIdPatentebyCompanyAndIdEntidadAndNumero(finder);
        }

        public PatentXEntity SelectIdPatentebyIdPantenteAndIdCompany(PatentXEntity param)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.SelectIdPatentebyIdPantenteAndIdCompany(param);
        }

        public int SelectIdPatenteXEntidadByNumeroPatente(PatentXEntity objPatentXEntity)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.SelectIdPatenteXEntidadByNumeroPatente(objPatentXEntity);
        }

        public IList<PatentXEntity> SelectNumberConcatNombrePatentes(PatentXEntityFinder param)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.SelectNumberConcatNombrePatentes(param);
        }

        public string SelectNumeroPatenteByID(int idPatente)
        {
            PatentXEntityDAL objPatentXEntityDAL = new PatentXEntityDAL();
            return objPatentXEntityDAL.SelectNumeroPatenteByID(idPatente);
        }
    }
}

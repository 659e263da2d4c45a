namespace SupplyTrack.BLL
{
    using SupplyTrack.DAL;
    using SupplyTrack.Objects;
    using System;
    using System.Collections.Generic;


    /// <summary>
    /// Business Container for Catalog MVTipoFigura
    /// </summary>
    public class MVTipoFiguraBLL : GenericBLL<MVTipoFigura, MVTipoFiguraDAL, int, MVTipoFigura>
    {

        MVTipoFiguraDAL objMVTipoFiguraDAL = new MVTipoFiguraDAL();

        public MVTipoFiguraBLL(LoginInfo li) : base(li) { }

        public MVTipoFigura SelectMVTipoFiguraById(int IdMVTipoFigura)
        {
            try
            {
                return this.objMVTipoFiguraDAL.SelectMVTipoFiguraById(IdMVTipoFigura);
            }
            catch (Exception ex)
            {

                ErrorLogBLL.InsertErrorLog(ex, this.li);

                return null;
            }
        }

        /// <summary>
        /// Metodo que devueleve las figuras legales traducidas segun el parametro enviado
        /// </summary>
        /// <param name="param">Parametro para obtencion de la traduccion (es-co o en-us)</param>
        /// <returns>Retorna lista de figuras legales traducidas MVTipoFigura</returns>
        public IList<MVTipoFigura> SelectMVTipoFiguraByCulture(string param)
        {

            MVTipoFiguraDAL internalContext = new MVTipoFiguraDAL();
            try
            {
                IList<MVTipoFigura> result = internalContext.SelectMVTipoFiguraByCulture(param);
                return result;

            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Class: MVTipoFiguraDAL; Method: Select; Error " + ex.Message);
            }
        }

    }
}

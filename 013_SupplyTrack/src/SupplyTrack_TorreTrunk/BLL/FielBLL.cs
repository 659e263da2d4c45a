using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using Brimelor.Log;


namespace SupplyTrack.BLL
{
    public class FielBLL : GenericBLL<FIEL, FielDAL, int, FIELFinder>
    {

        public FielBLL(LoginInfo li)
            : base(li)
        {

        }


        /// <summary>
        /// UpdateCompanyKeyNotFiles. Método para actualizar la llave de la compañia del almacen asociado a ese FIEL mediante un archivo de carga masiva.
        /// </summary>
        /// <param name="_Fiel">FIEL. Objeto con los datos del FIEL a actualizar.</param>
        public void UpdateCompanyKeyNotFiles(FIEL _Fiel)
        {
            FielDAL FielDAL = new FielDAL();
            FielDAL.UpdateCompanyKeyNotFiles (_Fiel);
        }

        /// <summary>
        /// Inserta a la BD un FIEL.
        /// </summary>
        /// <param name="gen">FIEL. Objeto que representa a un gen e insertar.</param>
        /// <returns>int. Identificador único del objeto insertado.</returns>
        public override int Insert(FIEL gen)
        {
            return base.Insert(gen);
        }

        /// <summary>
        /// UpdateCompanyKey. Método para actualizar la llave de la compañia del almacen asociado a ese FIEL
        /// </summary>
        /// <param name="_Fiel">FIEL. Objeto con los datos del FIEL a actualizar.</param>
        public void UpdateCompanyKey(FIEL _Fiel)
        {
            FielDAL FielDAL = new FielDAL();
            FielDAL.UpdateCompanyKey(_Fiel);
        }

        /// <summary>
        /// UpdateCompanyKind. Método para asigar el tipo de compañia a un almacen asociado a un FIEL
        /// </summary>
        /// <param name="_Fiel">FIEL. Objeto con los datos del FIEL a actualizar.</param>
        public void UpdateCompanyKind(FIEL _Fiel)
        {
            FielDAL FielDAL = new FielDAL();
            FielDAL.UpdateCompanyKind(_Fiel);
        }

        /// <summary>
        /// InsertFIELCompany. Método para insertar una compañia a un FIEL
        /// </summary>
        /// <param name="_Fiel">FIEL. Objeto con los datos del FIEL a actualizar.</param>
        public void InsertFIELCompany(FIEL _Fiel)
        {
            FielDAL FielDAL = new FielDAL();
            FielDAL.InsertFIELCompany(_Fiel);
        }

        /// <summary>
        /// SelectValidFIEL.  Método para Selccionar FIEL's vencidos
        /// </summary>
        /// <param name="_Finder">_Finder. Obejto que contiene la lista de FIEL's que se desean Seleccionar.</param>
        /// <returns></returns>
        public IList<FIEL> SelectValidFIEL(FIELFinder _Finder)
        {
            FielDAL fielDAl = new FielDAL();
            return fielDAl.SelectValidFIEL(_Finder);
        }

        /// <summary>
        /// SelectFielByNumPatente.  Método para seleccionar FIEL de acuerdo ala Patente.
        /// </summary>
        /// <param name="_Finder">_Finder. Obejto que contiene la lista de FIEL's que se desean Seleccionar.</param>
        /// <returns></returns>
        public IList<FIEL> SelectFielByNumPatente(FIELFinder _Finder)
        {
            FielDAL fielDAl = new FielDAL();
            return fielDAl.SelectFielByNumPatente(_Finder);
        }

        /// <summary>
        /// SelectFielByRFCandIdCompany.  Método para seleccionar un FIEL de acuerdo a su RFC y a la Empresa a la que pertenece
        /// </summary>
        /// <param name="_Finder">_Finder. Obejto que contiene datos del FIEL a obtener y la digitalizacion del mismo.</param>
        /// <returns></returns>
        public FIEL SelectFielByRFCandIdCompany(FIELFinder _Finder)
        {
            FielDAL FielDAL = new FielDAL();
            return FielDAL.SelectFielByRFCandIdCompany(_Finder);
        }

        /// <summary>
        /// SeleccionarFielPorIdentidad. Método para seleccionar FIEL de acuerdo a la Identidad
        /// </summary>
        /// <param name="_Finder">_Finder. Objeto que contiene datos del FIEL de acuerdo a la Identidad</param>
        /// <returns></returns>
        public IList<FIEL> SeleccionarFielPorIdentidad(FIELFinder _Finder)
        {
            FielDAL FielDAL = new FielDAL();
            return FielDAL.SeleccionarFielPorIdentidad(_Finder);
        }

        /// <summary>
        /// SeleccionarFielPorIdentidadAVC. Método para seleccionar el Fiel de acuerdo a la Idetidad y a la Aduana de Captura
        /// </summary>
        /// <param name="_Finder">_Finder. Obejto que contiene datos del Fielde acuerdo a la Idetidad y a la Aduana de Captura.</param>
        /// <returns></returns>
        public IList<FIEL> SeleccionarFielPorIdentidadAVC(FIELFinder _Finder)
        {
            FielDAL FielDAL = new FielDAL();
            return FielDAL.SeleccionarFielPorIdentidadAVC(_Finder);
        }

        /// <summary>
        /// SelectFIELAVC. Método para cargar los FIEL's asociados a un usuario
        /// </summary>
        /// <param name="_Finder">_Finder. Obejto que contiene datos de los FIEL's e su Aduana de Captura.</param>
        /// <returns>IList<FIEL>. Lista de FIEL's que coinciden con los parámetros proporcinados</returns>
        public IList<FIEL> SelectFIELAVC(FIELFinder _Finder)
        {
            FielDAL fieldal = new FielDAL();
            return fieldal.SelectFIELAVC(_Finder);
        }

        /// <summary>
        /// SelectFielByRFCIdCompanyNumero. Método para seleccionar un FIEL de acuerdo a su RFC, Número y a la Empresa a la que pertence.
        /// </summary>
        /// <param name="_Finder">_Finder. Obejto que contiene datos de los FIEL's, su Aduana de Captura y la digitalizacion.</param>
        /// <returns></returns>
        public IList<FIEL> SelectFielByRFCIdCompanyNumero(FIELFinder _Finder)
        {
            FielDAL FielDAL = new FielDAL();
            return FielDAL.SelectFielByRFCIdCompanyNumero(_Finder);
        }

        /// <summary>
        /// SelectIndustriaAutomotrizFiel. Método para determinar si un FIEL cuenta con programa sectorial IMMEX de la industria automotriz.
        /// </summary>
        /// <param name="idFiel">int. Identificador único de FIEL que se desea consultar.</param>
        /// <returns>bool. Indica si el FIEL cuenta con programa sectorial IMMEX en la industria automotriz.</returns>
        public bool SelectIndustriaAutomotrizFiel(int idFiel)
        {
            FielDAL obj = new FielDAL();
            return obj.SelectIndustriaAutomotrizFiel(idFiel);
        }

        /// <summary>
        /// SelectAllFIELAVC. Método para cargar los FIEL's asociados a un usuario
        /// </summary>
        /// <param name="_Finder">_Finder. Obejto que contiene datos de los FIEL's e su Aduana de Captura.</param>
        /// <returns>IList<FIEL>. Lista de FIEL's que coinciden con los parámetros proporcinados</returns>
        public IList<FIEL> SelectAllFIELAVC(int _Finder)
        {
            FielDAL fieldal = new FielDAL();
            return fieldal.SelectAllFIELAVC(_Finder);
        }

        /// <summary>
        /// DeleteFielCompany. Método BLL para eliminar la empresa de un FIEL.
        /// </summary>
        /// <param name="_Fiel">FIEL.Objeto que contiene los datos del FIEL cuya empresa se desea eliminar.</param>
        public void DeleteFielCompany(FIEL _Fiel)
        {
            try
            {
                FielDAL FielDAL = new FielDAL();
                FielDAL.DeleteFielCompany(_Fiel);
            }
            catch (Exception _ex)
            {
                throw _ex;
            }
        }

        /// <summary>
        /// SelectFielesByIdCompany. Método para seleccionar los FIEL's que se encuentran asociados a un Almacén.
        /// </summary>
        /// <param name="fiel">FIEL. Objeto que contiene la lista de FIEL's obtenidos.</param>
        /// <returns>list<FIEL>.Lista que contiene los FIEL's obtenidos.</returns>
        public IList<FIEL> SelectFielesByIdCompany(FIEL fiel)
        {
            try
            {
                FielDAL dal = new FielDAL();
                return dal.SelectFielesByIdCompany(fiel);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



    }//fin de la clase FielBLL
}//fin del namespace

using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Data.SqlClient;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase de acceso a datos para PatentXEntity
    /// </summary>
    public class PatentXEntityDAL : GenericDAL<PatentXEntity, int, PatentXEntityFinder>
    {

        /// <summary>
        /// Constructor de la clase PatentXEntityDAL
        /// </summary>
        public PatentXEntityDAL()
        {
            this.selectString = "selectPatentXEntity";
            this.selectObjectString = "selectObjectPatentXEntity";
            this.insertString = "InsertPatentXEntity";
            this.updateString = "UpdatePatent";
        }


        /// <summary>
        /// Seleccion de los siguientes datos de la entidad PatenteXEntidad
        /// GT_Patentes.NoPatente, PatentXEntity.IdCompany , Companies.Name, GT_Patentes.NoPatente
        /// </summary>
        /// <param name="objFinder">Objeto de búsqueda de la entidad PatentXEntity</param>
        /// <returns>Objeto con los valores solicitados</returns>
        public PatentXEntity GT_PatentesXEntidadV2(PatentXEntityFinder objFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<PatentXEntity>("GT_PatentesXEntidadV2", objFinder);
        }

        /// <summary>
        /// Seleccion de un objeto de PatentXEntity 
        /// </summary>
        /// <param name="objFinder">Objeto DODA de búsqueda</param>
        /// <returns>Objeto de PatentXEntity</returns>
        public PatentXEntity selectObjectPatentXEntityC(DODA objFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<PatentXEntity>("selectObjectPatentXEntityC", objFinder);
        }

        /// <summary>
        /// Obtiene el Número de Patente concatenado con el Nombre Corto de la Patente
        /// </summary>
        /// <param name="param">Objeto de Tipo PatentXEntity</param>
        /// <returns>Listado de Objetos PatentXEntity</returns>
        public IList<PatentXEntity> SelectNumberConcatNombrePatentes(PatentXEntityFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();            
            return mapper.QueryForList<PatentXEntity>("SelectNumberConcatNombrePatentes", param);
        }

        /// <summary>
        /// Funcion necesaria para obtener el listado de patente de la intel de trafico
        /// </summary>
        /// <param name="finder">Objeto de Tipo PatentXEntity</param>
        /// <returns>Listado de Objetos PatentXEntity</returns>
        public IList<PatentXEntity> SelectPatenteXAduana(PatentXEntityFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PatentXEntity>("SelectPatenteXAduana", finder); 
        }

        public IList<PatentXEntity> SelectPatenteXAduanaByIdCompany(PatentXEntityFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PatentXEntity>("SelectPatenteXAduanaByIdCompany", finder); 
        }

        /// <summary>
        /// Seleccion de los Patentes por dominio
        /// </summary>
        /// <param name="finder">Objeto de Tipo PatentXEntity</param>
        /// <returns>Listado de Objetos PatentXEntity</returns>
        public IList<PatentXEntity> SelectPatenteDominio(PatentXEntityFinder finder)
        { 
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PatentXEntity>("SelectPatenteDominio", finder);
        }

        /// <summary>
        /// Seleccion de los Patentes
        /// </summary>
        /// <param name="param">Objeto de Tipo PatentXEntity</param>
        /// <returns>Listado de Objetos PatentXEntity</returns>
        public IList<PatentXEntity> SelectPatent(PatentXEntityFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PatentXEntity>("SelectPatent", param);
        }

        /// <summary>
        /// Eliminar la patente por entidad
        /// </summary>
        /// <param name="obj">Objeto de Tipo PatentXEntity</param>
        public void DeletePatenteEntidad(PatentXEntity obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeletePatenteEntidad", obj);
        }

        /// <summary>
        /// Metodo necesario para aplicar patentes a entidad
        /// </summary>
        /// <param name="objPXE">Objeto de Tipo PatentXEntity</param>
        public void AplicarPatentesXEntidad(PatentXEntity objPXE)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Insert("AplicarPatentesXEntidad", objPXE); 
        }

        /// <summary>
        /// Seleccion de una Patente por dominio
        /// </summary>
        /// <param name="param">Objeto de Tipo PatentXEntityFinder</param>
        /// <returns>Listado de Objetos PatentXEntity</returns>
        public IList<PatentXEntity> SeleccionarPatente(PatentXEntityFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PatentXEntity>("SeleccionarPatente", param);
        }

        /// <summary>
        /// Seleccion de las patentes activas
        /// </summary>
        /// <param name="objPat">Objeto de Tipo PatentXEntityFinder</param>
        /// <returns>Listado de Objetos PatentXEntity</returns>
        public IList<PatentXEntity> SelectActivePatents(PatentXEntityFinder objPat) {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<PatentXEntity>("SelectActivePatents", objPat); 
        }

        /// <summary>
        /// Seleccion de patente por dominio
        /// </summary>
        /// <param name="objPXE">Objeto de Tipo PatentXEntityFinder</param>
        /// <returns>Listado de Objetos PatentXEntity</returns>
        public IList<PatentXEntity> VerificaPXE(PatentXEntityFinder objPXE)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PatentXEntity>("VerificaPXE",objPXE ); 
        }
        public bool PXEIsLinked(int idEntidadesXPatente){
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("PXEIsLinked", idEntidadesXPatente); 
        }
        public IList<PatentXEntity> SelectAllPatentesActivas(Pedimento idCompanies) { 
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PatentXEntity>("SelectAllPatentesActivas", idCompanies); 
        }

        public PatentXEntity SelectAllEntidadesXPatente(int obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<PatentXEntity>("SelectAllEntidadesXPatente", obj); 
        }


        public IList<PatentXEntity> SelectEntidadXPatenteByCompanyPatenteType(PatentXEntity objPXE){
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PatentXEntity>("SelectEntidadXPatenteByCompanyPatenteType", objPXE); 
        }
        /// <summary>
        /// Busca el numero de agente de la patente con el alias AD
        /// </summary>
        /// <param name="param">Objeto de busqueda de tipo PatentXEntityFinder</param>
        /// <returns>Objeto con el numero de agente</returns>
        public IList<PatentXEntity> SelectNumAgenteAduanal(PatentXEntityFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PatentXEntity>("SelectNumAgenteAduanal", param); 
        }


        /// <summary>
        /// Busca campos necesario del anexo 24 de los Pedimentos para WSV2
        /// </summary>
        /// <param name="obj">Identificador de búsqueda</param>
        /// <returns>Objeto PatentXEntity con la información requerida</returns>
        public PatentXEntity selectObjectPatentXEntityGT_Patentes(int obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<PatentXEntity>("selectObjectPatentXEntityGT_Patentes", obj);
        }

        /// <summary>
        /// Busca campos necesario del ImporterExporter de los Pedimentos para WSTraffic y WSV2
        /// </summary>
        /// <param name="param">Identificador del prepedimento</param>
        /// <returns>Objeto PatentXEntity con la información requerida</returns>
        public PatentXEntity selectObjectPatenteByIdPrepedimento(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<PatentXEntity>("selectObjectPatenteByIdPrepedimento", param);
        }

        public bool IsAmericanPatent(PatentXEntity patentXEntity) {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<bool>("IsAmericanPatent", patentXEntity);
        } 
        /// <summary>
        /// Obtiene todas las patentes de una empresa
        /// </summary>
        /// <param name="idCompany">idCompañia</param>
        /// <returns>Lista PatentXEntity</returns>
        public IList<PatentXEntity> SelectAllPatentesActivasByCompany(int idCompany) { 
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PatentXEntity>("SelectAllPatentesActivasByCompany", idCompany); 
        }

        public int GetIdPatenteByNumber(string numero)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("GetIdPatenteByNumber", numero);
        }


        public IList<string> GetIdCompaniesByNombreEntidad(string numero)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<string>("GetIdCompaniesByNombreEntidad", numero);
        }

        internal IList<PatentXEntity> SelectEntidadXPatenteByCompany(PatentXEntityFinder patentXEntityFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PatentXEntity>("SelectEntidadXPatenteByCompany", patentXEntityFinder);
        }

        public IList<PatentXEntity> SeleccionarPatentesPorIdEntidad(int param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PatentXEntity>("SeleccionarPatentesPorIdEntidad",param );
        }

        public IList<PatentXEntity> SelectPatenteXAduanaXIdEntidad(PatentXEntityFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PatentXEntity>("SelectPatenteXAduanaXIdEntidad", finder); 
        }

              /// <summary>
        /// Se obtiene el valor asignado a la patente
        /// </summary>
        /// <param name="finder">finder para ibatis</param>
        /// <returns>valor del estado de la patente</returns>
        public int EsPatenteXIdCompany(PatentXEntityFinder finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("EsPatenteXIdCompany", finder);
        }

        /// <summary>
        /// Select id patente by compañia,tipo de entidad y numero
        /// </summary>
        /// <param name="finder">Finder para consultar</param>
        /// <returns>int con el id de la patente</returns>
        public int SelectIdPatentebyCompanyAndIdEntidadAndNumero(PatentXEntity finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectIdPatentebyCompanyAndIdEntidadAndNumero", finder);
        }

        public PatentXEntity SelectIdPatentebyIdPantenteAndIdCompany(PatentXEntity param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<PatentXEntity>("SelectIdPatentebyIdPantenteAndIdCompany", param);
        }

        public int SelectIdPatenteXEntidadByNumeroPatente(PatentXEntity objPatentXEntity)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectIdPatenteXEntidadByNumeroPatente", objPatentXEntity);
        }

        public string SelectNumeroPatenteByID( int idPatente)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<string>("SelectNumeroPatenteByID", idPatente);
        }



    }
}

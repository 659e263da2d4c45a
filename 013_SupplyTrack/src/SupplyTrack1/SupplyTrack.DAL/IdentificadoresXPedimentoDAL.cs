/*
 * Maps each public method onto one named iBATIS statement for IdentificadoresPedimento data,
 * either inserting, deleting, or querying for a list, a single object, a bool or a string. The
 * mapper field is filled lazily: every method checks it for null and takes the shared
 * Mapper.Instance() singleton, so the first call on an instance sets it and later calls reuse it.
 * Methods that take a single id or key either wrap it in a new parameter object with only that
 * field set or pass the bare value, depending on how the statement reads its parameter.
 */
using System.Collections;
using SupplyTrack.Objects;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace SupplyTrack.DAL
{
    public class IdentificadoresXPedimentoDAL : GenericDAL<IdentificadoresPedimento,int,IdentificadoresPedimento>
    {
        #region IdentificadoresXPedimentoDAL
        /// <summary>
        /// Assigns only the update and physical-delete statement names inherited from GenericDAL;
        /// the methods below name their own statements directly.
        /// </summary>
        public IdentificadoresXPedimentoDAL()
        {
            updateString = "UpdateIdentificadoresXPedimento";
            physicalDeleteString = "DeleteIdentificadoresXPedimento";
        }
        #endregion

        #region METODOS

            /// <summary>
            /// Runs the insert and discards whatever the mapper returns, so callers get no id back.
            /// </summary>
            public void InsertIdentificadoresXPedimento(IdentificadoresPedimento param)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();

                mapper.Insert("InsertIdentificadoresXPedimento",param);
            }


            /// <summary>
            /// Returns all rows matching the fields filled in on obj.
            /// </summary>
            public IList<IdentificadoresPedimento> SelectIdentificadoresXPedimento(IdentificadoresPedimento obj)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();

                return mapper.QueryForList<IdentificadoresPedimento>("SelectIdentificadoresXMaterial", obj);

            }


            public IList<IdentificadoresPedimento> SelectAllIdentificadores(int idIdentificador)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                // Only IdIdentificador is set on the parameter object; every other field keeps its
                // default, so the statement receives nothing else to filter on.
                IdentificadoresPedimento obj = new IdentificadoresPedimento { IdIdentificador = idIdentificador };
                return mapper.QueryForList<IdentificadoresPedimento>("SelectAllIdentificadores", obj);
            }


            public IdentificadoresPedimento SelectIdentificadoresXPedimentoById(int IdIdentificadoresXPedimento)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                // Wraps the key in a parameter object and reads the result as a single object.
                IdentificadoresPedimento obj = new IdentificadoresPedimento { IdIdentificadoresXPedimento = IdIdentificadoresXPedimento };
                return mapper.QueryForObject<IdentificadoresPedimento>("SelectIdentificadoresXPedimentoById", obj);
            }

            public IList<IdentificadoresPedimento> ValidateIXPExist(IdentificadoresPedimento param)
            {               
                
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();

                // Returns the matching rows rather than a flag; an empty list means nothing
                // matched the fields of param.
                return mapper.QueryForList<IdentificadoresPedimento>("ValidateIXPExist", param);

            }

            public IdentificadoresPedimento SelectIdentificadoresXPedimentoByIdPedimentoByIdentificadorAF(int IdPrepedimento)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                // The id is stored in IdPrepedimento and the statement's result is read as one
                // IdentificadoresPedimento.
                IdentificadoresPedimento obj = new IdentificadoresPedimento { IdPrepedimento = IdPrepedimento };
                return mapper.QueryForObject<IdentificadoresPedimento>("SelectIdentificadoresXPedimentoByIdPedimentoByIdentificadorAF", obj);
            }

            public IdentificadoresPedimento SelectIdentificadoresXIdentificador(string identificador)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                IdentificadoresPedimento obj = new IdentificadoresPedimento { Identificador = identificador };
                return mapper.QueryForObject<IdentificadoresPedimento>("SelectIdentificadoresXIdentificador", obj);
            }

            public string SelectComplementoXIdentificadorTLByIdPedimentoByPartida(int idPedimento, int idPartida)
            {
                // The pedimento id goes into ID and the partida id into idFilter of an ObjectWS;
                // building it before the mapper check does not change the result.
                ObjectWS obj = new ObjectWS();
                obj.ID = idPedimento;
                obj.idFilter = idPartida;

                if (this.mapper == null)
                    this.mapper = IBatisNet.DataMapper.Mapper.Instance();

                return this.mapper.QueryForObject<string>("SelectComplementoXIdentificadorTLByIdPedimentoByPartida", obj);
            }


            public void DeleteComentariosIdentificadoresXPedimento(int IdIdentificadoresXPedimento)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                // Deletes by the bare IdIdentificadoresXPedimento value and ignores the affected
                // row count.
                mapper.Delete("DeleteComentariosIdentificadoresXPedimento", IdIdentificadoresXPedimento);
            }


        
            /// <summary>
            /// Each Consultar method passes a bare id and reads the statement's single result as a
            /// bool.
            /// </summary>
            public bool ConsultarIdentificadorTLXPedimento(int idPedimento)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                return mapper.QueryForObject<bool>("ConsultarIdentificadorTLXPedimento", idPedimento);
            }

            public bool ConsultarIdentificadorTLXPedimentoXPartida(int idPedimento)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                return mapper.QueryForObject<bool>("ConsultarIdentificadorTLXPedimentoXPartida", idPedimento);
            }


            public bool ConsultarIdentificadorTLXPartida(int idPartida)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                return mapper.QueryForObject<bool>("ConsultarIdentificadorTLXPartida", idPartida);
            }

            public IList<IdentificadoresPedimento> SelectListadeIdentificadoresXNumPedimento(string numPrepedimento)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                return mapper.QueryForList<IdentificadoresPedimento>("SelectListadeIdentificadoresXNumPedimento", numPrepedimento);
            }

            public IList<string> SelectListadeIdentificadoresXIdPedimento(int IdPrepedimento)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                // Returns one string per row instead of full IdentificadoresPedimento objects.
                return mapper.QueryForList<string>("SelectListadeIdentificadoresXIdPedimento", IdPrepedimento);
            }

            public int? SelectIdIdentificadorByClave(string Clave)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                // QueryForObject<int> yields a plain int that is converted to int?, so when this
                // method returns, the value is never null.
                return mapper.QueryForObject<int>("SelectIdIdentificadorByClave", Clave);
            }            
         
            public void DeleteCRIdentifierByIdPrepedimento(int IdPrepedimento)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                // Removes rows keyed by the prepedimento id; the deleted count is discarded.
                mapper.Delete("DeleteCRIdentifierByIdPrepedimento", IdPrepedimento);
            }

            public void InsertaIdentificadorPO(IdentificadoresPedimento param)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();

                // Same insert path as InsertIdentificadoresXPedimento, but against the
                // InsertaIdentificadorPO statement.
                mapper.Insert("InsertaIdentificadorPO", param);
            }

            public bool ConsultarIdentificadorPDXPedimento(int IdPedimento)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                return mapper.QueryForObject<bool>("ConsultarIdentificadorPDXPedimento", IdPedimento);
            }

            public bool ConsultarIdentificadorTLEMUXPartida(int idPartida)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                return mapper.QueryForObject<bool>("ConsultarIdentificadorTLEMUXPartida", idPartida);
            }

            public bool SelectIsEBIdentificadoresXPedimento(int IdIdentificadoresXPedimento)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                // Returns the statement's single bool result for the given row id.
                return mapper.QueryForObject<bool>("SelectIsEBIdentificadoresXPedimento", IdIdentificadoresXPedimento);
            }
            
            public void DeleteComentarioEBIdentificadoresXPedimento(IdentificadoresPedimento objIdentificadoresPedimento)
            {
                if (mapper == null)
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                // Unlike DeleteComentariosIdentificadoresXPedimento, this passes a whole object,
                // so the statement can read more fields than the id.
                mapper.Delete("DeleteComentarioEBIdentificadoresXPedimento", objIdentificadoresPedimento);
            }

        #endregion

    }
}

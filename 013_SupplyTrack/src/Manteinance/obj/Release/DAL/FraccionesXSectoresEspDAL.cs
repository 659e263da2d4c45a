/*
 * Data access for FraccionesXSectoresEsp records. The constructor names the select, insert and
 * physical-delete statements for GenericDAL and leaves the update statement unset. The added
 * methods list all rows, list the rows for one sector id, and answer three yes/no questions. Each
 * method creates the inherited mapper on first use.
 */
using System.Collections.Generic;
using IBatisNet.Common;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class FraccionesXSectoresEspDAL : GenericDAL<FraccionesXSectoresEsp, int, FraccionesXSectoresEsp>
    {
        #region Constructor
        public FraccionesXSectoresEspDAL()
        {
            selectObjectString = "SelectObjectFraccionesXSectoresEsp";
            insertString = "InsertFraccionesXSectoresEsp";
            physicalDeleteString = "DeleteFraccionesXSectoresEsp";
        }
        #endregion

        public IList<FraccionesXSectoresEsp> SelectAllFraccionesXSectoresEsp()
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            // Passes null as the parameter because this statement takes no input.
            return mapper.QueryForList<FraccionesXSectoresEsp>("SelectAllFraccionesXSectoresEsp", null);
        }


        public IList<FraccionesXSectoresEsp> GetFraccionesXSector(int idSector)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<FraccionesXSectoresEsp>("GetFraccionesXSector", idSector);
        }

        /// <summary>
        /// Returns whether a record matching the given object already exists; the mapped statement
        /// decides which properties are compared.
        /// </summary>
        public bool ExisteFraccionXSector(FraccionesXSectoresEsp objNuevo)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<bool>("ExisteFraccionXSector", objNuevo);
        }

        /// <summary>
        /// Takes an invoice id, while FraccionConHidrocarburo takes a fraction string; both read a
        /// single bool from their statement.
        /// </summary>
        public bool FacturaConHidrocarburo(int idFactura)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<bool>("FacturaConHidrocarburo", idFactura);
        }

        public bool FraccionConHidrocarburo(string Fraccion)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<bool>("FraccionConHidrocarburo", Fraccion);
        }

    }
}

// Written for the build: no first-commit file holds DataMassLoadingBLL. Its only caller, the Excel exports of
// Pag_DataMassLoading (src/Forms/Pag_DataMassLoading.2.aspx.cs), reads the staging rows of the loads of identifiers,
// norms and tariff fractions ("by partition" = por fracción) of the session (processing file) chosen in ddl_Session;
// the BLLs of those loads hold the reads.
using System.Collections.Generic;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class DataMassLoadingBLL
    {
        private readonly LoginInfo li;

        public DataMassLoadingBLL(LoginInfo li)
        {
            this.li = li;
        }

        /// <summary>The rows of the load of identifiers by tariff fraction of the processing file.</summary>
        public IList<DataMassLoading_IdentificadoresXFraccion> findIdentifiersByPartition(int idProcessingFile)
        {
            return new DataMassLoading_IdentificadoresXFraccionBLL(li).SelectDMLIdentificadoresXFraccionByIdProcessingFile(idProcessingFile);
        }

        /// <summary>The rows of the load of norms by tariff fraction of the processing file.</summary>
        public IList<DataMassLoading_NormasXFraccion> findNormsByPartition(int idProcessingFile)
        {
            return new DataMassLoading_NormasXFraccionBLL(li).SelectDMLNormasXFraccionByIdProcessingFile(idProcessingFile);
        }

        /// <summary>The rows of the load of tariff fractions by material of the processing file.</summary>
        public IList<DataMassLoading_FraccionesxMateriales> findFractionByMaterialsByPartition(int idProcessingFile)
        {
            return new DataMassLoading_FraccionesxMaterialesBLL(li).SelectDMLFraccionesxMaterialesByIdProcessingFile(idProcessingFile);
        }
    }
}

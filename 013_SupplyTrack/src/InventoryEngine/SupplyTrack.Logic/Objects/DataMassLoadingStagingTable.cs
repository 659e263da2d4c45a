/*
 * Plain data holder for one entry of a staging table: the table name, two column names, an SQL
 * data type kept as text, and a column order. It has field-backed get and set properties only,
 * with no checks.
 */
using System;
using Microsoft.ApplicationBlocks.Data;

namespace SupplyTrack.Objects
{
    public class DataMassLoadingStagingTable

    {
        #region atributos
        /// <summary>
        /// The id and order start at 0 and the strings at String.Empty, so the getters return
        /// non-null text until a caller sets null.
        /// </summary>
        private int idDataMassLoadingStagingTable = 0;
        private string stagingTable = String.Empty;
        private string stagingSColumn = String.Empty;
        private string stagingDColumn = String.Empty;
        private string sqlDataType = String.Empty;
        /// <summary>
        /// Nothing here checks the range of this order or its uniqueness across entries.
        /// </summary>
        private int columnOrder = 0;



        #endregion

        #region constructores
        /// <summary>
        /// Leaves each field at its initializer; callers fill values through the properties.
        /// </summary>
        public DataMassLoadingStagingTable()
        {

        }
        #endregion


        #region propiedades
        public int IdDataMassLoadingStagingTable
        {
            get
            {
                return this.idDataMassLoadingStagingTable;
            }
            set
            {
                this.idDataMassLoadingStagingTable = value;
            }
        }

        public string StagingTable
        {
            get
            {
                return this.stagingTable;
            }
            set
            {
                // Each setter stores the value as given, including null or an empty string, with
                // no trimming or validation.
                this.stagingTable = value;
            }
        }

        public string StagingSColumn
        {
            get
            {
                return this.stagingSColumn;
            }
            set
            {
                this.stagingSColumn = value;
            }
        }

        public string StagingDColumn
        {
            get
            {
                return this.stagingDColumn;
            }
            set
            {
                this.stagingDColumn = value;
            }
        }

        public string SqlDataType
        {
            get
            {
                return this.sqlDataType;
            }
            set
            {
                // Kept as free text; nothing here parses it or checks it against SQL type names.
                this.sqlDataType = value;
            }
        }

        public int ColumnOrder
        {
            get
            {
                return this.columnOrder;
            }
            set
            {
                this.columnOrder = value;
            }
        }

        #endregion
    }
}

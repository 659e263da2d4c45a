/*
 * Carries the FDA classification values for one part in six fields, each behind a get/set property
 * that stores and returns the value unchanged. The object does no validation or lookup, and
 * IdParte is its only link to a part.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Esta clase sirve para mapear lo que tiene que ver con la clasificación de una parte en FDA
    /// </summary>
    public class FDAClassification
    {
        /// <summary>
        /// Id fields start at -1 and strings at String.Empty, so a new object never holds null
        /// strings. Callers can compare an id with -1 to see whether it still holds its initial
        /// value.
        /// </summary>
        private int idFDAClassification = -1;
        private int idParte = -1;
        private string productCode = String.Empty;
        private string marker = String.Empty;
        private int idFDAStorageStatus = -1;
        private int idPaisFDA = -1;

        public int IdFDAClassification
        {
            get { return idFDAClassification; }
            set { idFDAClassification = value; }
        }

        public int IdParte
        {
            get { return idParte; }
            set { idParte = value; }
        }

        public string ProductCode
        {
            get { return productCode; }
            set { productCode = value; }
        }

        public string Marker
        {
            get { return marker; }
            set { marker = value; }
        }

        public int IdFDAStorageStatus
        {
            get { return idFDAStorageStatus; }
            set { idFDAStorageStatus = value; }
        }

        public int IdPaisFDA
        {
            get { return idPaisFDA; }
            set { idPaisFDA = value; }
        }

       
    }
}

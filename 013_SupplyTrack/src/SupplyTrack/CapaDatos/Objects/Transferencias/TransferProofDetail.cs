/*
 * Plain data holder for one line of a transfer proof. It links the line to its proof, a
 * destination and a part, with a quantity, a unit, a reference document, an item number and a
 * total count. Each property only reads or writes its private field, with no checks, so any value
 * is accepted, including zero or negative ids. The DataMember and Display attributes carry an
 * upper-case name and a pair of resource-style keys for code that reads attributes.
 */
using System;
using MELTEMEX.SupplyTrack.Clases.Attributes;

using SupplyTrack.Exceptions;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Detail line of a transfer proof.
    /// </summary>
    public class TransferProofDetail
    {

        #region Campos

        private Int32 mIdTransferProofDetail;
        private Int32 mIdTransferProof;
        private Int32 mIdTransferProofDestination;
        private Int32 mIdPart;
        private Decimal mQuantity;
        /// <summary>
        /// This is the only nullable field: the measure unit may be null, whereas the other ids
        /// default to 0 and ReferenceDocument to null.
        /// </summary>
        private Int32? mIdMeasureUnit;
        private String mReferenceDocument;
        /// <summary>
        /// Held as an integer, unlike the decimal Quantity, so a fractional total cannot be stored
        /// here.
        /// </summary>
        private Int32 mTotalDetailTransfer;
        private Int32 mItem;
        #endregion

        #region Constructor
        /// <summary>
        /// Leaves every field at its default; callers fill the properties afterwards.
        /// </summary>
        public TransferProofDetail()
        { }
        #endregion

        #region Propiedades

        /// <summary>
        /// Every Display attribute in this class uses the same second key, Label.Identificador, and
        /// a first key formed from Campo.Nivel plus the DataMember name.
        /// </summary>
        [DataMember("IDTRANSFERPROOFDETAIL")]
        [Display("Campo.Nivel.IDTRANSFERPROOFDETAIL", "Label.Identificador")]
        public Int32 IdTransferProofDetail
        {
            get { return mIdTransferProofDetail; }
            set { mIdTransferProofDetail = value; }
        }

        [DataMember("IDTRANSFERPROOF")]
        [Display("Campo.Nivel.IDTRANSFERPROOF", "Label.Identificador")]
        public Int32 IdTransferProof
        {
            get { return mIdTransferProof; }
            set { mIdTransferProof = value; }
        }

        [DataMember("IDTRANSFERPROOFDESTINATION")]
        [Display("Campo.Nivel.IDTRANSFERPROOFDESTINATION", "Label.Identificador")]
        public Int32 IdTransferProofDestination
        {
            get { return mIdTransferProofDestination; }
            set { mIdTransferProofDestination = value; }
        }

        [DataMember("IDPART")]
        [Display("Campo.Nivel.IDPART", "Label.Identificador")]
        public Int32 IdPart
        {
            get { return mIdPart; }
            set { mIdPart = value; }
        }        
        
        [DataMember("QUANTITY")]
        [Display("Campo.Nivel.QUANTITY", "Label.Identificador")]
        public Decimal Quantity
        {
            get { return mQuantity; }
            set { mQuantity = value; }
        }

        [DataMember("IDMEASUREUNIT")]
        [Display("Campo.Nivel.IDMEASUREUNIT", "Label.Identificador")]
        public Int32? IdMeasureUnit
        {
            get { return mIdMeasureUnit; }
            set { mIdMeasureUnit = value; }
        }

        [DataMember("REFERENCEDOCUMENT")]
        [Display("Campo.Nivel.REFERENCEDOCUMENT", "Label.Identificador")]
        public String ReferenceDocument
        {
            get { return mReferenceDocument; }
            set { mReferenceDocument = value; }
        }

        [DataMember("TOTALDETAILTRANSFER")]
        [Display("Campo.Nivel.TOTALDETAILTRANSFER", "Label.Identificador")]
        public Int32 TotalDetailTransfer
        {
            get { return mTotalDetailTransfer; }
            set { mTotalDetailTransfer = value; }
        }

        [DataMember("ITEM")]
        [Display("Campo.Nivel.ITEM", "Label.Identificador")]
        public Int32 Item
        {
            get { return mItem; }
            set { mItem = value; }
        }

        #endregion
    }
}

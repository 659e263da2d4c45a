/*
 * Carries one detail line of a movement notice as plain get/set properties. It holds its own key,
 * its parent notice key, a sequence and an item number, part and unit keys, quantity, dollar value
 * and three text fields. The Serializable attribute lets .NET serializers such as BinaryFormatter
 * write these private fields directly, so renaming a field changes the serialized form.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Class that represent a table named: "MovementNoticeDetail" in the database.
    /// </summary>
    [Serializable()]
    public class MovementNoticeDetail
    {
        /// <summary>
        /// No field has an initializer, so ints and decimals start at 0 and strings at null, and a
        /// zero key cannot be told apart from an unset one.
        /// </summary>
        private int idMovementNoticeDetail;

        /// <summary>
        /// Links this line to its parent notice by key only; no reference to a parent object is
        /// kept.
        /// </summary>
        private int idMovementNotice;

        private int sequence;

        private int idPart;

        private int idMeasurementUnit;

        /// <summary>
        /// Quantity and dollarValue are stored independently: nothing here derives one from the
        /// other or rejects negative amounts.
        /// </summary>
        private decimal quantity;

        private decimal dollarValue;

        private string referenceNumber;

        private string umc;

        private string parte;

        private int itemNumber;

        public int IdMovementNoticeDetail
        {
            get { return idMovementNoticeDetail; }
            set { idMovementNoticeDetail = value; }
        }

        public int IdMovementNotice
        {
            get { return idMovementNotice; }
            set { idMovementNotice = value; }
        }

        public int Sequence
        {
            get { return sequence; }
            set { sequence = value; }
        }

        public int IdPart
        {
            get { return idPart; }
            set { idPart = value; }
        }

        public int IdMeasurementUnit
        {
            get { return idMeasurementUnit; }
            set { idMeasurementUnit = value; }
        }

        public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        public decimal DollarValue
        {
            get { return dollarValue; }
            set { dollarValue = value; }
        }

        public string ReferenceNumber
        {
            get { return referenceNumber; }
            set { referenceNumber = value; }
        }

        public string UMC
        {
            get { return umc; }
            set { umc = value; }
        }

        public string Parte
        {
            get { return parte; }
            set { parte = value; }
        }

        public int ItemNumber
        {
            get { return itemNumber; }
            set { itemNumber = value; }
        }

        /// <summary>
        /// Constructor of the object.
        /// </summary>
        public MovementNoticeDetail()
        {
        }
    }
}

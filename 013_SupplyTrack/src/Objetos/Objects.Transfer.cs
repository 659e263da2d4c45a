/*
 * Extends a transfer proof detail with display data: part, destination, measure unit and document
 * text. Its URL and quantity-text properties are computed on every read from the inherited ids and
 * quantities and from the fields set here.
 */
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Exceptions;
using SupplyTrack.Tools;
using SupplyTrack.Comun;

namespace SupplyTrack.Objects
{
	public class TransferProofDetailView : TransferProofDetail
    {
        #region Constructor

        public TransferProofDetailView()
            : base()
        { }
        #endregion

        string partNumber;
		string partDescription;
		string destinationCode;
		string destinationDescription;
		string measureUnitCode;
		decimal pendingQuantity;
		string documentText;
		string transferProofNumber;
		decimal currentQuantity;

		/// <summary>
		/// Built from the inherited IdTransferProofDetail on every read, so it follows any later
		/// change to that id.
		/// </summary>
		public string EditURL
		{
			get { return Urls.TransferProofDetail_Edit(IdTransferProofDetail); }
		}

		public string PartNumber { get => partNumber; set => partNumber = value; }

		public string PartURL
		{
			get { return Urls.Part_Edit(IdPart); }
		}

		public string PartDescription { get => partDescription; set => partDescription = value; }
		public string DestinationCode { get => destinationCode; set => destinationCode = value; }
		public string DestinationDescription { get => destinationDescription; set => destinationDescription = value; }
		public string MeasureUnitCode { get => measureUnitCode; set => measureUnitCode = value; }

		/// <summary>
		/// Joins the inherited Quantity and MeasureUnitCode with a space through
		/// CommonFormatter.List, so MeasureUnitCode should be filled before this text is read.
		/// </summary>
		public string QuantityText
		{
			get { return CommonFormatter.List(" ", Quantity, MeasureUnitCode); }
		}

		public decimal PendingQuantity { get => pendingQuantity; set => pendingQuantity = value; }

		public string PendingQuantityText
		{
			get { return CommonFormatter.List(" ", PendingQuantity, MeasureUnitCode); }
		}

		public string DocumentText { get => documentText; set => documentText = value; }
		public string TransferProofNumber { get => transferProofNumber; set => transferProofNumber = value; }

		public string TransferProofURL
		{
			get { return Urls.TransferProof_Edit(IdTransferProof); }
		}

		/// <summary>
		/// A plain stored value; nothing in this class ties it to Quantity or PendingQuantity.
		/// </summary>
		public decimal CurrentQuantity { get => currentQuantity; set => currentQuantity = value; }
	}
}

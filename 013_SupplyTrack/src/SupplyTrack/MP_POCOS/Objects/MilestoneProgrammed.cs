/*
 * Represents a programmed milestone tied to a document reference and works out when it should
 * fire. getProgrammedDate offsets StartDate by HoursAfterAmount; otherwise it counts back
 * HoursBeforeDeliveryDate from the delivery date it loads through the business layer. It returns
 * null when neither amount is set or no delivery date exists.
 */
using System;
namespace SupplyTrack.Objects
{
	/// <summary>
	/// Description: Tabla para quemar hitos programables y cargarlos a su tiempo
	/// </summary>
	[System.Serializable]
	public class MilestoneProgrammed: MilestoneConfigProgram
	{
		#region Protected Vars
		protected int idMilestoneProgrammed = -1;
		protected int idDocumentReference = -1;
		protected DateTime startDate;
		protected bool active = false;
		
		public int IdMilestoneProgrammed
		{
			get{return this.idMilestoneProgrammed;}
			set{this.idMilestoneProgrammed = value;}
		}		
		public int IdDocumentReference
		{
			get{return this.idDocumentReference;}
			set{this.idDocumentReference = value;}
		}
		public DateTime StartDate
		{
			get{return this.startDate;}
			set{this.startDate = value;}
		}		
		public bool Active
		{
			get{return this.active;}
			set{this.active = value;}
		}
		protected int? idGeneratedMilestone;
		public int? IdGeneratedMilestone
		{
			get{return this.idGeneratedMilestone;}
			set{this.idGeneratedMilestone = value;}
		}		
		#endregion

		//Constructor
		public MilestoneProgrammed()
		{
		}
		public DateTime? getProgrammedDate()
		{
			// This is checked first, so when both amounts are set the delivery-based path is
			// skipped and StartDate plus getInterval's span wins.
			if(this.HoursAfterAmount.HasValue)
			{
				return this.StartDate.Add(getInterval(this.HoursAfterAmount.Value));
			}
			if(this.HoursBeforeDeliveryDate.HasValue)
			{
				// A fresh LoginInfo is built here rather than taken from a caller, and both BLL
				// objects are created again on each call.
				LoginInfo currentLogin = new LoginInfo();
				SupplyTrack.BLL.DocumentReferenceBLL documentReferenceBLL = new SupplyTrack.BLL.DocumentReferenceBLL(
					currentLogin);
				SupplyTrack.BLL.MilestoneBLL milestoneBLL = new SupplyTrack.BLL.MilestoneBLL(
						currentLogin);				
				DocumentReference documentReference = documentReferenceBLL.GetReference(this.idDocumentReference);
				// IdDocument.Value throws if the loaded reference has no document id.
				DocumentInfo documentInfo = new DocumentInfo(documentReference.DocumentType,documentReference.IdDocument.Value);
				DateTime? delivery = milestoneBLL.GetDeliveryDate(documentInfo.IdDocument, documentInfo.DocumentType);
				if(delivery.HasValue)
				{
					return delivery.Value.Subtract(getInterval(this.HoursBeforeDeliveryDate.Value));					
				}				
			}
			return null;
		}
	}
}

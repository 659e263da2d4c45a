/*
 * Converts between DocumentGeneralType values and their string forms. Strings are parsed by member
 * name through Enum.Parse. A value's code is its member name, except SOA, whose code is empty. The
 * invoice check compares these codes, so it depends on GetCode. Display names come from the
 * SupplyTrack resource class, and any type without a case gets an empty string.
 */
using Brimelor.Shared.Enums;
using System;

namespace SupplyTrack.Objects
{
	public static class Document
	{
		public static DocumentGeneralType GetEnum(string StrEnumeration)
		{
			// This Enum.Parse overload is case-sensitive. It throws on null or on a name that is
			// not a member. It also accepts numeric strings, so "999" parses even if no member has
			// that value.
			DocumentGeneralType documentGeneralType = (DocumentGeneralType)Enum.Parse(typeof(DocumentGeneralType), StrEnumeration);
			return documentGeneralType;
		}
		public static string GetCode(this DocumentGeneralType type)
		{
			// SOA is the one type with an empty code, so it can never equal a named code: POR
			// gives "POR", while SOA gives "".
			if (type != DocumentGeneralType.SOA)
			{
				return type.ToString();
			}
			return string.Empty;
		}

		public static DocumentGeneralType GetEnumValid(string strDocumentGeneralType)
		{
			// GetEnum already throws for unknown names, so the loop only rejects parsed values
			// that are not declared members, such as those coming from a numeric string.
			DocumentGeneralType Doc = GetEnum(strDocumentGeneralType);
			foreach (DocumentGeneralType DocEnum in Enum.GetValues(typeof(DocumentGeneralType)))
			{
				if (Doc == DocEnum)
					return Doc;
			}

			// This SOA fallback is reached when the parsed value matched no declared member.
			return DocumentGeneralType.SOA;
		}

		public static bool isInvoice(this DocumentGeneralType type)
		{
			// The codes are compared exactly, so only PIN, SEI, LBI and LBE count as invoices.
			// Detail types such as PIND give false, and so does SOA, whose code is empty.
			if (type.GetCode() == "PIN" ||
			   type.GetCode() == "SEI" ||
			   type.GetCode() == "LBI" ||
			   type.GetCode() == "LBE")
			{
				return true;
			}
			return false;
		}

		public static string GetDocumentName(DocumentGeneralType DocumentType)
		{
			// Each case returns the localized resource string for that document type. Detail types
			// have their own entries, so PIN and PIND give different names.
			switch (DocumentType)
			{
				case DocumentGeneralType.POR:
					return Resources.SupplyTrack.Item_PurchaseOrder;
				case DocumentGeneralType.POL:
					return Resources.SupplyTrack.Item_PurchaseRelease;
				case DocumentGeneralType.PIN:
					return Resources.SupplyTrack.Item_PurchaseInvoice;
				case DocumentGeneralType.TDD:
					return Resources.SupplyTrack.Item_TransportDocument;
				case DocumentGeneralType.WRE:
					return Resources.SupplyTrack.Item_WMSReception;
				case DocumentGeneralType.YRE:
					return Resources.SupplyTrack.Item_YMSReception;
				case DocumentGeneralType.LBI:
					return Resources.SupplyTrack.Item_LogisticBilling;
				case DocumentGeneralType.CAR:
					return Resources.SupplyTrack.Item_CargoRelease;
				case DocumentGeneralType.IEF:
					return Resources.SupplyTrack.Item_ImportExportForm;
				case DocumentGeneralType.QUO:
					return Resources.SupplyTrack.Item_PurchaseQuotation;
				case DocumentGeneralType.POC:
					return Resources.SupplyTrack.Item_LogisticPurchaseOrder;
				case DocumentGeneralType.CEO:
					return Resources.SupplyTrack.Item_CertificateOrigin;
				case DocumentGeneralType.SOR:
					return Resources.SupplyTrack.Item_SaleOrder;
				case DocumentGeneralType.SEI:
					return Resources.SupplyTrack.Item_SaleInvoice;
				case DocumentGeneralType.AOC:
					return Resources.SupplyTrack.Item_AffidavitOrigin;
				case DocumentGeneralType.SEC:
					return Resources.SupplyTrack.Item_ExtraCharges;
				case DocumentGeneralType.MMO:
					return Resources.SupplyTrack.MaxMin;
				case DocumentGeneralType.SOL:
					return Resources.SupplyTrack.SalesOrder;
				case DocumentGeneralType.PLN:
					return Resources.SupplyTrack.PrePackingList;
				case DocumentGeneralType.CTR:
					return Resources.SupplyTrack.Contract;
				case DocumentGeneralType.LID:
					return Resources.SupplyTrack.DepositsAndWithdrawals;
				case DocumentGeneralType.INC:
					return Resources.SupplyTrack.Incremental;
				case DocumentGeneralType.FDR:
					return Resources.SupplyTrack.CustomsForm;
				case DocumentGeneralType.SEID:
					return Resources.SupplyTrack.PartModelService;
				case DocumentGeneralType.AOCD:
					return Resources.SupplyTrack.AffidavitOfOriginDetail;
				case DocumentGeneralType.CEOD:
					return Resources.SupplyTrack.CertificateOfOriginDetail;
				case DocumentGeneralType.CARD:
					return Resources.SupplyTrack.CargoReleaseDetails;
				case DocumentGeneralType.IEFI:
					return Resources.SupplyTrack.ImportExportFormItem;
				case DocumentGeneralType.IEFD:
					return Resources.SupplyTrack.ImportExportFormDetail;
				case DocumentGeneralType.LBIEC:
					return Resources.SupplyTrack.LogisticBillingExtraCharges;
				case DocumentGeneralType.LBID:
					return Resources.SupplyTrack.LogisticBillingDetail;
				case DocumentGeneralType.POCD:
					return Resources.SupplyTrack.LogisticPurchaseOrderDetail;
				case DocumentGeneralType.PIND:
					return Resources.SupplyTrack.PurchaseInvoiceDetail;
				case DocumentGeneralType.OIR:
					return Resources.SupplyTrack.OrderDetailsTitle;
				case DocumentGeneralType.QUOD:
					return Resources.SupplyTrack.PurchaseQuotationDetail;
				case DocumentGeneralType.POLD:
					return Resources.SupplyTrack.PurchaseReleaseDetail;
				case DocumentGeneralType.SEID_:
					return Resources.SupplyTrack.SalesInvoiceDetail;
				case DocumentGeneralType.SOLD:
					return Resources.SupplyTrack.SalesReleaseDetail;
				case DocumentGeneralType.SORD:
					return Resources.SupplyTrack.SalesOrderDetail;
				case DocumentGeneralType.TDDE:
					return Resources.SupplyTrack.TransportDocumentEquipment;
				case DocumentGeneralType.TDDP:
					return Resources.SupplyTrack.TransportDocumentPacking;
				case DocumentGeneralType.WOR:
					return Resources.SupplyTrack.WorkOrder;
				case DocumentGeneralType.WORD:
					return Resources.SupplyTrack.WorkOrderDetail;
				case DocumentGeneralType.WRED:
					return Resources.SupplyTrack.WMSReceptionDetail;
				case DocumentGeneralType.YRED:
					return Resources.SupplyTrack.YMSReceptionDetail;
				case DocumentGeneralType.LSN:
					return Resources.SupplyTrack.ShippingNotice;
				case DocumentGeneralType.MU:
					return Resources.SupplyTrack.UnitMeasure;
				case DocumentGeneralType.PUR:
					return Resources.SupplyTrack.PickupRequest;
				case DocumentGeneralType.PUC:
					return Resources.SupplyTrack.PickupConfirmation;
				case DocumentGeneralType.TRP:
					return Resources.SupplyTrack.TransferProof;
				case DocumentGeneralType.VMN:
					return Resources.SupplyTrack.ValueManifest;
				// Types without a case, SOA among them, get an empty name instead of an exception.
				default:
					return string.Empty;
			}
		}


	}
}

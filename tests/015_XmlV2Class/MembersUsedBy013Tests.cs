/*
 * Checks the generated XML binding classes the way the BLL code reads them. A release order loaded
 * from text yields its number, accumulated amount and date as typed values, a reception item's
 * attributes read as decimal and bool, and an attached document's file is written as bytes and
 * stored as base64 text.
 */
using System;
using Xunit;

namespace SupplyTrack.Tests.XmlV2Class
{
	// Members of the written schema classes read as 013's BLLs read them: typed attributes and simple elements,
	// and a release order document loaded from text (BusinessLayerSTD ReleaseBLL, Logic ReceptionDetailBLL).
	public class MembersUsedBy013Tests
	{
		[Fact]
		public void Release_order_is_loaded_and_its_values_come_typed()
		{
			var doc = global::XmlV2Class.Release_Order.Release_Order.LoadFromString(
				"<ReleaseOrders><ReleaseOrder ReleaseNumber=\"R1\"><Accumulated>12.5</Accumulated>" +
				"<Date>2024-06-01T08:00:00</Date></ReleaseOrder></ReleaseOrders>");
			int n = 0;
			// The counter proves the ReleaseOrder collection yields exactly one header.
			foreach (global::XmlV2Class.Release_Order.ReleaseOrderHeader h in doc.ReleaseOrders.First.ReleaseOrder)
			{
				n++;
				Assert.Equal("R1", h.ReleaseNumber.Value);
				Assert.Equal(12.5m, h.Accumulated.First.Value);
				Assert.Equal(new DateTime(2024, 6, 1, 8, 0, 0), h.Date.First.Value.GetDateTime(true));
			}
			Assert.Equal(1, n);
		}

		[Fact]
		public void Reception_item_attributes_read_as_decimal_and_bool()
		{
			var xml = new System.Xml.XmlDocument();
			xml.LoadXml("<WMSReceptionItem QuantityCUM=\"3.25\" WithoutInspection=\"true\" WithoutPackage=\"false\"/>");
			var item = new global::XmlV2Class.WMS_Reception_Item.WMSReceptionItem(xml.DocumentElement);
			Assert.Equal(3.25m, item.QuantityCUM.Value);
			Assert.True(item.WithoutInspection.Value);
			Assert.False(item.WithoutPackage.Value);
		}

		[Fact]
		public void Attached_document_file_is_kept_as_base64_bytes()
		{
			var xml = new System.Xml.XmlDocument();
			xml.LoadXml("<AttachedDocument/>");
			var doc = new global::XmlV2Class.Attached_Documents.AttachedDocument(xml.DocumentElement);
			doc.DocumentFile.Append().Value = new byte[] { 1, 2, 250 };
			// Three bytes encode to exactly four base64 characters, with no padding, in the
			// element's text.
			Assert.Equal("AQL6", xml.DocumentElement.FirstChild.InnerText);
			Assert.Equal(new byte[] { 1, 2, 250 }, doc.DocumentFile.First.Value);
		}
	}
}

/*
 * Reads a WMS_Reception document the way invoice validation does. It loads one reception and
 * checks its company number, location number and description, date and two items, then appends a
 * third item inside the loop. The document is saved to text and reloaded, confirming that the
 * appended item and the location survive.
 */
using System;
using XmlV2Class.WMS_Reception;
using Xunit;

namespace SupplyTrack.Tests.XmlV2Class
{
	// The WMS_Reception document as 013 reads it (FacturaBLL.ValidateWMSReception): receptions, company, location and items.
	public class WmsReceptionDocumentTests
	{
		const string Xml =
			"<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
			"<WMSReceptions><WMSReception Date=\"2024-06-01T08:00:00\">" +
			"<Company CompanyNumber=\"C01\"/>" +
			"<ReceptionLocation><Location LocationNumber=\"L7\"><Description>Dock 7</Description></Location></ReceptionLocation>" +
			"<Items><Item/><Item/></Items>" +
			"</WMSReception></WMSReceptions>";

		[Fact]
		public void Reception_is_read_appended_and_survives_save_and_load()
		{
			WMS_Reception2 doc = WMS_Reception2.LoadFromString(Xml);
			int receptions = 0;
			foreach (WMSReceptionHeader reception in doc.WMSReceptions.First.WMSReception)
			{
				receptions++;
				Assert.Equal("C01", reception.Company.First.CompanyNumber.Value);
				Location location = reception.ReceptionLocation.First.Location2.First;
				Assert.Equal("L7", location.LocationNumber.Value);
				Assert.Equal("Dock 7", location.Description2.First.Value);
				// The Date attribute's value is cast to DateTime for the comparison.
				Assert.Equal(new DateTime(2024, 6, 1, 8, 0, 0), (DateTime)reception.Date.Value);
				Assert.Equal(2, reception.Items.First.Item.Count);
				// Appends to Items, not to the WMSReception collection being enumerated.
				reception.Items.First.Item.Append();
			}
			Assert.Equal(1, receptions);

			WMSReceptionHeader again = WMS_Reception2.LoadFromString(doc.SaveToString(false)).WMSReceptions.First.WMSReception.First;
			// The two loaded items plus the one appended give 3 after the reload.
			Assert.Equal(3, again.Items.First.Item.Count);
			Assert.Equal("L7", again.ReceptionLocation.First.Location2.First.LocationNumber.Value);
		}
	}
}

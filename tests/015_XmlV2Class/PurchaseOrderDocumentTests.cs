/*
 * Runs the Purchase_Order binding through load, typed reads, changes with appends, saving and
 * reloading. It also creates a new document saved to a file in a Latin-1 encoding with a schema
 * location, and checks what is refused: a value outside the enumeration, a missing element, a
 * removed attribute and text over a length limit. Four of the tests start from the Xml constant,
 * so its contents fix their expected numbers.
 */
using System;
using System.IO;
using System.Xml;
using Xunit;
using XmlV2Class.Purchase_Order;

namespace SupplyTrack.Tests.XmlV2Class
{
	// The Purchase_Order document through the XmlV2Class binding and the Altova runtime: load, typed read, change, save.
	public class PurchaseOrderDocumentTests
	{
		/// <summary>
		/// Two items priced 12.50 and 3.25, the second blocked; Comments and the payment term's
		/// Description2 are absent, and Log is empty for the change test to append into.
		/// </summary>
		const string Xml =
			"<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
			"<PurchaseOrders><PurchaseOrder OrderNumber=\"PO-100\">" +
			"<Company CompanyNumber=\"C01\"><Type>SUPPLIER</Type><Location LocationNumber=\"L1\"/></Company>" +
			"<PaymentTerm Name=\"NET30\" Days=\"30\"/>" +
			"<InitialDate>2024-03-05T10:20:30</InitialDate>" +
			"<Classification>M</Classification>" +
			"<MaterialItems>" +
			"<MaterialItem Item=\"1\"><UnitPrice>12.50</UnitPrice><Blocked>false</Blocked></MaterialItem>" +
			"<MaterialItem Item=\"2\"><UnitPrice>3.25</UnitPrice><Blocked>true</Blocked></MaterialItem>" +
			"</MaterialItems></PurchaseOrder><Log/></PurchaseOrders>";

		[Fact]
		public void Load_reads_typed_values_and_collections()
		{
			PurchaseOrderHeader po = Purchase_Order2.LoadFromString(Xml).PurchaseOrders.First.PurchaseOrder.First;

			Assert.Equal("PO-100", po.OrderNumber.Value);
			Assert.Equal("C01", po.Company.First.CompanyNumber.Value);
			Assert.Equal("L1", po.Company.First.Location2.First.LocationNumber.Value);
			Assert.Equal("SUPPLIER", po.Company.First.Type2.First.Value);
			Assert.Equal(30m, po.PaymentTerm.First.Days.Value);
			Assert.Equal(new DateTime(2024, 3, 5, 10, 20, 30), po.InitialDate.First.Value.Value);
			Assert.Equal(OrderClassificationType.EnumValues.eM, po.Classification.First.EnumerationValue);
			Assert.Equal(2, po.MaterialItems.First.MaterialItem.Count);
			decimal total = 0;
			// Sums both unit prices: 12.50 + 3.25 = 15.75.
			foreach (Purchase_Order_Item item in po.MaterialItems.First.MaterialItem) total += item.UnitPrice.First.Value;
			Assert.Equal(15.75m, total);
			// Index 1 is the second item, the blocked one.
			Assert.True(po.MaterialItems.First.MaterialItem[1].Blocked.First.Value);
			Assert.False(po.Comments.Exists);
			Assert.False(po.PaymentTerm.First.Description2.Exists);
		}

		[Fact]
		public void Change_and_append_survive_save_and_load()
		{
			Purchase_Order2 doc = Purchase_Order2.LoadFromString(Xml);
			PurchaseOrdersType orders = doc.PurchaseOrders.First;
			orders.PurchaseOrder.First.OrderNumber.Value = "PO-101";
			// Appends a third MaterialItem and sets only its Item attribute, taking the count from
			// 2 to 3.
			orders.PurchaseOrder.First.MaterialItems.First.MaterialItem.Append().Item.Value = "3";
			orders.Log2.First.LogText.Append().Value = "Company invalid";

			// Reloading from the saved text makes the asserts read what was actually written to
			// the XML.
			PurchaseOrdersType again = Purchase_Order2.LoadFromString(doc.SaveToString(true)).PurchaseOrders.First;

			Assert.Equal("PO-101", again.PurchaseOrder.First.OrderNumber.Value);
			Assert.Equal("3", again.PurchaseOrder.First.MaterialItems.First.MaterialItem.Last.Item.Value);
			Assert.Equal("Company invalid", again.Log2.First.LogText.First.Value);
			Assert.Equal(3, again.PurchaseOrder.First.MaterialItems.First.MaterialItem.Count);
		}

		[Fact]
		public void Created_document_saves_to_file_with_its_encoding_and_schema_location()
		{
			// A GUID in the name keeps the temp file unique; the finally block deletes it even
			// when an assert fails.
			string file = Path.Combine(Path.GetTempPath(), "po015_" + Guid.NewGuid().ToString("N") + ".xml");
			try
			{
				Purchase_Order2 doc = Purchase_Order2.CreateDocument("ISO-8859-1");
				PurchaseOrderHeader po = doc.PurchaseOrders.Append().PurchaseOrder.Append();
				po.OrderNumber.Value = "Ñandú-1";
				po.InitialDate.Append().Value = new Altova.Types.DateTime(new DateTime(2024, 1, 2, 3, 4, 5));
				doc.SetSchemaLocation("Purchase_Order.xsd");
				doc.SaveToFile(file, true);

				// Code page 28591 is ISO-8859-1; if the file were UTF-8, "Ñ" and "ú" would each
				// decode as two characters and the Contains below would fail.
				string latin1 = System.Text.Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(file));
				Assert.Contains("encoding=\"iso-8859-1\"", latin1.ToLowerInvariant());
				Assert.Contains("\"Ñandú-1\"", latin1);
				Purchase_Order2 loaded = Purchase_Order2.LoadFromFile(file);
				XmlElement root = ((XmlDocument)loaded.Node).DocumentElement;
				Assert.Equal("PurchaseOrders", root.Name);
				Assert.Equal("Purchase_Order.xsd", root.GetAttribute("noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance"));
				PurchaseOrderHeader back = loaded.PurchaseOrders.First.PurchaseOrder.First;
				Assert.Equal("Ñandú-1", back.OrderNumber.Value);
				Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), back.InitialDate.First.Value.Value);
			}
			finally { File.Delete(file); }
		}

		[Fact]
		public void Value_outside_the_enumeration_fails_the_facet_check()
		{
			PurchaseOrderHeader po = Purchase_Order2.LoadFromString(Xml).PurchaseOrders.First.PurchaseOrder.First;
			OrderClassificationType classification = po.Classification.First;

			// The refused value leaves the element holding "M".
			Assert.Throws<ArgumentException>(() => classification.Value = "X");
			Assert.Equal("M", classification.Value);
			// Setting the enumeration member writes its text, "S".
			classification.EnumerationValue = OrderClassificationType.EnumValues.eS;
			Assert.Equal("S", classification.Value);
		}

		[Fact]
		public void Absent_members_are_reported_not_invented()
		{
			PurchaseOrderHeader po = Purchase_Order2.LoadFromString(Xml).PurchaseOrders.First.PurchaseOrder.First;
			Payment_Term term = po.PaymentTerm.First;
			// Removing Days leaves Exists() false and makes reading Value throw, while First on
			// the absent Comments throws IndexOutOfRangeException.
			term.Days.Remove();

			Assert.Throws<IndexOutOfRangeException>(() => po.Comments.First);
			Assert.False(term.Days.Exists());
			Assert.Throws<InvalidOperationException>(() => term.Days.Value);
		}

		[Fact]
		public void Text_longer_than_the_maxLength_facet_is_refused()
		{
			// Payment_Term carries its generated schema tables: LogText is a string of at most 50 characters.
			XmlDocument doc = new XmlDocument();
			// Wraps a new LogText element appended as the document's root.
			var text = new global::XmlV2Class.Payment_Term.LogTextType(doc.AppendChild(doc.CreateElement("LogText")));

			// Exactly 50 characters are accepted; 51 are refused and the earlier value is kept.
			text.Value = new string('a', 50);
			Assert.Throws<ArgumentException>(() => text.Value = new string('b', 51));
			Assert.Equal(new string('a', 50), text.Value);
		}
	}
}

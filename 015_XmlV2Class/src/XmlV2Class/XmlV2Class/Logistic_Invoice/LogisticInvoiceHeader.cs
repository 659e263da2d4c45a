namespace XmlV2Class.Logistic_Invoice {
	using System;
	using System.Xml;
	using Altova.Xml;
	using Altova.Types;
	using Altova.XmlSchemaTypes;

	///<summary>
	///<para>Class wrapping a node of LogisticInvoiceHeader</para>
	///</summary>
	public class LogisticInvoiceHeader : Altova.Xml.TypeBase {

		#region Members
		///<summary>Represent attribute Serie</summary>
		public MemberAttribute_Serie Serie;
		///<summary>Represent attribute InvoiceNumber</summary>
		public MemberAttribute_InvoiceNumber InvoiceNumber;
		///<summary>Represent attribute ControlNumber</summary>
		public MemberAttribute_ControlNumber ControlNumber;
		///<summary>Represent attribute Voucher</summary>
		public MemberAttribute_Voucher Voucher;
		///<summary>Represent attribute DateInvoice</summary>
		public MemberAttribute_DateInvoice DateInvoice;
		///<summary>Represent attribute TemporalyNumber</summary>
		public MemberAttribute_TemporalyNumber TemporalyNumber;
		///<summary>Represent attribute CurrencyConversion</summary>
		public MemberAttribute_CurrencyConversion CurrencyConversion;
		///<summary>Represent attribute ExchangeRate</summary>
		public MemberAttribute_ExchangeRate ExchangeRate;
		///<summary>Represent attribute Comments</summary>
		public MemberAttribute_Comments Comments;
		///<summary>Represent attribute Taxes</summary>
		public MemberAttribute_Taxes Taxes;
		///<summary>Represent attribute Retentions</summary>
		public MemberAttribute_Retentions Retentions;
		///<summary>Represent attribute Advancepayment</summary>
		public MemberAttribute_Advancepayment Advancepayment;
		///<summary>Represent attribute Amount</summary>
		public MemberAttribute_Amount Amount;
		///<summary>Represent attribute Total</summary>
		public MemberAttribute_Total Total;
		///<summary>Represent attribute Active</summary>
		public MemberAttribute_Active Active;
		///<summary>Represent attribute Canceled</summary>
		public MemberAttribute_Canceled Canceled;
		///<summary>Represent element Company</summary>
		public MemberElement_Company Company;
		///<summary>Represent element Supplier</summary>
		public MemberElement_Supplier Supplier;
		///<summary>Represent element DestinationLocation</summary>
		public MemberElement_DestinationLocation DestinationLocation;
		///<summary>Represent element Currency2</summary>
		public MemberElement_Currency2 Currency2;
		///<summary>Represent element Contract2</summary>
		public MemberElement_Contract2 Contract2;
		///<summary>Represent element Buyer</summary>
		public MemberElement_Buyer Buyer;
		///<summary>Represent element TermsPayment</summary>
		public MemberElement_TermsPayment TermsPayment;
		///<summary>Represent element Bank2</summary>
		public MemberElement_Bank2 Bank2;
		///<summary>Represent element Items</summary>
		public MemberElement_Items Items;
		#endregion // Members
		#region StaticInfo
		///<summary>Obtain type information (meta-data) which describes the run-time type of this class</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_ti_altova_LogisticInvoiceHeader]); }
		}
		#endregion

		#region Constructors
		public LogisticInvoiceHeader(XmlNode init) : base(init) {
			this.instantiateMembers();
		}
		#endregion // Constructors
		#region InstantiateMembers
		private void instantiateMembers()
		{
			Serie = new MemberAttribute_Serie(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_Serie]);
			InvoiceNumber = new MemberAttribute_InvoiceNumber(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_InvoiceNumber]);
			ControlNumber = new MemberAttribute_ControlNumber(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_ControlNumber]);
			Voucher = new MemberAttribute_Voucher(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_Voucher]);
			DateInvoice = new MemberAttribute_DateInvoice(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_DateInvoice]);
			TemporalyNumber = new MemberAttribute_TemporalyNumber(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_TemporalyNumber]);
			CurrencyConversion = new MemberAttribute_CurrencyConversion(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_CurrencyConversion]);
			ExchangeRate = new MemberAttribute_ExchangeRate(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_ExchangeRate]);
			Comments = new MemberAttribute_Comments(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_Comments]);
			Taxes = new MemberAttribute_Taxes(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_Taxes]);
			Retentions = new MemberAttribute_Retentions(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_Retentions]);
			Advancepayment = new MemberAttribute_Advancepayment(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_Advancepayment]);
			Amount = new MemberAttribute_Amount(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_Amount]);
			Total = new MemberAttribute_Total(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_Total]);
			Active = new MemberAttribute_Active(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_Active]);
			Canceled = new MemberAttribute_Canceled(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_Canceled]);
			Company = new MemberElement_Company(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_Company]);
			Supplier = new MemberElement_Supplier(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_Supplier]);
			DestinationLocation = new MemberElement_DestinationLocation(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_DestinationLocation]);
			Currency2 = new MemberElement_Currency2(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_Currency2]);
			Contract2 = new MemberElement_Contract2(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_Contract2]);
			Buyer = new MemberElement_Buyer(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_Buyer]);
			TermsPayment = new MemberElement_TermsPayment(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_TermsPayment]);
			Bank2 = new MemberElement_Bank2(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_Bank2]);
			Items = new MemberElement_Items(this, XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice.Logistic_Invoice_TypeInfo._altova_mi_altova_LogisticInvoiceHeader_altova_Items]);
		}
		#endregion // InstantiateMembers
		#region SetXsiType
		///<summary>Set the apparent type of this instance to LogisticInvoiceHeader</summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("LogisticInvoiceHeader", ""));
		}
		#endregion

		#region Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get { return new LogisticInvoiceHeader((XmlNode)InnerCurrent); }
			}
		}
		#endregion
		#region Member classes
		///<summary>Represents attribute Serie</summary>
		public class MemberAttribute_Serie
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Serie(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Read/write value of the Serie attribute as a string</summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}
			///<summary>Test whether the LogisticInvoiceHeader element has the Serie attribute</summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			///<summary>Remove the Serie attribute</summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			///<summary>Obtain type information (meta-data) which describes this attribute</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		///<summary>Represents attribute InvoiceNumber</summary>
		public class MemberAttribute_InvoiceNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Read/write value of the InvoiceNumber attribute as a string</summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}
			///<summary>Test whether the LogisticInvoiceHeader element has the InvoiceNumber attribute</summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			///<summary>Remove the InvoiceNumber attribute</summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			///<summary>Obtain type information (meta-data) which describes this attribute</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		///<summary>Represents attribute ControlNumber</summary>
		public class MemberAttribute_ControlNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ControlNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Read/write value of the ControlNumber attribute as a string</summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}
			///<summary>Test whether the LogisticInvoiceHeader element has the ControlNumber attribute</summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			///<summary>Remove the ControlNumber attribute</summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			///<summary>Obtain type information (meta-data) which describes this attribute</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		///<summary>Represents attribute Voucher</summary>
		public class MemberAttribute_Voucher
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Voucher(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Read/write value of the Voucher attribute as a string</summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}
			///<summary>Test whether the LogisticInvoiceHeader element has the Voucher attribute</summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			///<summary>Remove the Voucher attribute</summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			///<summary>Obtain type information (meta-data) which describes this attribute</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		///<summary>Represents attribute DateInvoice</summary>
		public class MemberAttribute_DateInvoice
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DateInvoice(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Read/write value of the DateInvoice attribute</summary>
			public Altova.Types.DateTime Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}
			///<summary>Test whether the LogisticInvoiceHeader element has the DateInvoice attribute</summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			///<summary>Remove the DateInvoice attribute</summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			///<summary>Obtain type information (meta-data) which describes this attribute</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		///<summary>Represents attribute TemporalyNumber</summary>
		public class MemberAttribute_TemporalyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_TemporalyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Read/write value of the TemporalyNumber attribute as a string</summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}
			///<summary>Test whether the LogisticInvoiceHeader element has the TemporalyNumber attribute</summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			///<summary>Remove the TemporalyNumber attribute</summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			///<summary>Obtain type information (meta-data) which describes this attribute</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		///<summary>Represents attribute CurrencyConversion</summary>
		public class MemberAttribute_CurrencyConversion
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CurrencyConversion(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Read/write value of the CurrencyConversion attribute</summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}
			///<summary>Test whether the LogisticInvoiceHeader element has the CurrencyConversion attribute</summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			///<summary>Remove the CurrencyConversion attribute</summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			///<summary>Obtain type information (meta-data) which describes this attribute</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		///<summary>Represents attribute ExchangeRate</summary>
		public class MemberAttribute_ExchangeRate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ExchangeRate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Read/write value of the ExchangeRate attribute</summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}
			///<summary>Test whether the LogisticInvoiceHeader element has the ExchangeRate attribute</summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			///<summary>Remove the ExchangeRate attribute</summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			///<summary>Obtain type information (meta-data) which describes this attribute</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		///<summary>Represents attribute Comments</summary>
		public class MemberAttribute_Comments
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Comments(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Read/write value of the Comments attribute as a string</summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}
			///<summary>Test whether the LogisticInvoiceHeader element has the Comments attribute</summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			///<summary>Remove the Comments attribute</summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			///<summary>Obtain type information (meta-data) which describes this attribute</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		///<summary>Represents attribute Taxes</summary>
		public class MemberAttribute_Taxes
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Taxes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Read/write value of the Taxes attribute</summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}
			///<summary>Test whether the LogisticInvoiceHeader element has the Taxes attribute</summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			///<summary>Remove the Taxes attribute</summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			///<summary>Obtain type information (meta-data) which describes this attribute</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		///<summary>Represents attribute Retentions</summary>
		public class MemberAttribute_Retentions
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Retentions(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Read/write value of the Retentions attribute</summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}
			///<summary>Test whether the LogisticInvoiceHeader element has the Retentions attribute</summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			///<summary>Remove the Retentions attribute</summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			///<summary>Obtain type information (meta-data) which describes this attribute</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		///<summary>Represents attribute Advancepayment</summary>
		public class MemberAttribute_Advancepayment
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Advancepayment(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Read/write value of the Advancepayment attribute</summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}
			///<summary>Test whether the LogisticInvoiceHeader element has the Advancepayment attribute</summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			///<summary>Remove the Advancepayment attribute</summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			///<summary>Obtain type information (meta-data) which describes this attribute</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		///<summary>Represents attribute Amount</summary>
		public class MemberAttribute_Amount
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Amount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Read/write value of the Amount attribute</summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}
			///<summary>Test whether the LogisticInvoiceHeader element has the Amount attribute</summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			///<summary>Remove the Amount attribute</summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			///<summary>Obtain type information (meta-data) which describes this attribute</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		///<summary>Represents attribute Total</summary>
		public class MemberAttribute_Total
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Total(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Read/write value of the Total attribute</summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}
			///<summary>Test whether the LogisticInvoiceHeader element has the Total attribute</summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			///<summary>Remove the Total attribute</summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			///<summary>Obtain type information (meta-data) which describes this attribute</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		///<summary>Represents attribute Active</summary>
		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Read/write value of the Active attribute</summary>
			public bool Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}
			///<summary>Test whether the LogisticInvoiceHeader element has the Active attribute</summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			///<summary>Remove the Active attribute</summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			///<summary>Obtain type information (meta-data) which describes this attribute</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		///<summary>Represents attribute Canceled</summary>
		public class MemberAttribute_Canceled
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Canceled(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Read/write value of the Canceled attribute</summary>
			public bool Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}
			///<summary>Test whether the LogisticInvoiceHeader element has the Canceled attribute</summary>
			public bool Exists()
			{
				return owner.GetAttribute(this.info) != null;
			}
			///<summary>Remove the Canceled attribute</summary>
			public void Remove()
			{
				owner.RemoveAttribute(this.info);
			}

			///<summary>Obtain type information (meta-data) which describes this attribute</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		///<summary>Provides access to the element Company when used as a property</summary>
		public class MemberElement_Company : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Company(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Index the Company[] property by an integer i ranging from 0 to Count-1</summary>
			public Entity this[int i]
			{
				get { return At(i); }
			}
			///<summary>Retrieve element at a specific index</summary>
			public Entity At(int index)
			{
				return new Entity(owner.GetElementAt(this.info, index));
			}
			///<summary>Retrieve the first element</summary>
			public Entity First
			{
				get { return new Entity(owner.GetElementFirst(this.info)); }
			}
			///<summary>Retrieve the last element</summary>
			public Entity Last
			{
				get { return new Entity(owner.GetElementLast(this.info)); }
			}
			///<summary>Add a new empty element</summary>
			public Entity Append()
			{
				return new Entity(owner.CreateElement(this.info));
			}
			///<summary>Test whether the LogisticInvoiceHeader element has Company elements</summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			///<summary>Returns the number of existing Company elements</summary>
			public int Count
			{
				get { return owner.CountElement(this.info); }
			}
			///<summary>Remove all existing Company elements</summary>
			public void Remove()
			{
				owner.RemoveElement(this.info);
			}
			///<summary>Remove element at a specified position</summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(this.info, index);
			}
			///<summary>Implement IEnumerable interface</summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Entity.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, this.info).GetEnumerator());
			}

			///<summary>Obtain type information (meta-data) which describes this element</summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		///<summary>Provides access to the element Supplier when used as a property</summary>
		public class MemberElement_Supplier : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Supplier(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Index the Supplier[] property by an integer i ranging from 0 to Count-1</summary>
			public Entity this[int i]
			{
				get { return At(i); }
			}
			///<summary>Retrieve element at a specific index</summary>
			public Entity At(int index)
			{
				return new Entity(owner.GetElementAt(this.info, index));
			}
			///<summary>Retrieve the first element</summary>
			public Entity First
			{
				get { return new Entity(owner.GetElementFirst(this.info)); }
			}
			///<summary>Retrieve the last element</summary>
			public Entity Last
			{
				get { return new Entity(owner.GetElementLast(this.info)); }
			}
			///<summary>Add a new empty element</summary>
			public Entity Append()
			{
				return new Entity(owner.CreateElement(this.info));
			}
			///<summary>Test whether the LogisticInvoiceHeader element has Supplier elements</summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			///<summary>Returns the number of existing Supplier elements</summary>
			public int Count
			{
				get { return owner.CountElement(this.info); }
			}
			///<summary>Remove all existing Supplier elements</summary>
			public void Remove()
			{
				owner.RemoveElement(this.info);
			}
			///<summary>Remove element at a specified position</summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(this.info, index);
			}
			///<summary>Implement IEnumerable interface</summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Entity.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, this.info).GetEnumerator());
			}

			///<summary>Obtain type information (meta-data) which describes this element</summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		///<summary>Provides access to the element DestinationLocation when used as a property</summary>
		public class MemberElement_DestinationLocation : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_DestinationLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Index the DestinationLocation[] property by an integer i ranging from 0 to Count-1</summary>
			public CompanyLocation this[int i]
			{
				get { return At(i); }
			}
			///<summary>Retrieve element at a specific index</summary>
			public CompanyLocation At(int index)
			{
				return new CompanyLocation(owner.GetElementAt(this.info, index));
			}
			///<summary>Retrieve the first element</summary>
			public CompanyLocation First
			{
				get { return new CompanyLocation(owner.GetElementFirst(this.info)); }
			}
			///<summary>Retrieve the last element</summary>
			public CompanyLocation Last
			{
				get { return new CompanyLocation(owner.GetElementLast(this.info)); }
			}
			///<summary>Add a new empty element</summary>
			public CompanyLocation Append()
			{
				return new CompanyLocation(owner.CreateElement(this.info));
			}
			///<summary>Test whether the LogisticInvoiceHeader element has DestinationLocation elements</summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			///<summary>Returns the number of existing DestinationLocation elements</summary>
			public int Count
			{
				get { return owner.CountElement(this.info); }
			}
			///<summary>Remove all existing DestinationLocation elements</summary>
			public void Remove()
			{
				owner.RemoveElement(this.info);
			}
			///<summary>Remove element at a specified position</summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(this.info, index);
			}
			///<summary>Implement IEnumerable interface</summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, this.info).GetEnumerator());
			}

			///<summary>Obtain type information (meta-data) which describes this element</summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		///<summary>Provides access to the element Currency2 when used as a property</summary>
		public class MemberElement_Currency2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Currency2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Index the Currency2[] property by an integer i ranging from 0 to Count-1</summary>
			public Currency this[int i]
			{
				get { return At(i); }
			}
			///<summary>Retrieve element at a specific index</summary>
			public Currency At(int index)
			{
				return new Currency(owner.GetElementAt(this.info, index));
			}
			///<summary>Retrieve the first element</summary>
			public Currency First
			{
				get { return new Currency(owner.GetElementFirst(this.info)); }
			}
			///<summary>Retrieve the last element</summary>
			public Currency Last
			{
				get { return new Currency(owner.GetElementLast(this.info)); }
			}
			///<summary>Add a new empty element</summary>
			public Currency Append()
			{
				return new Currency(owner.CreateElement(this.info));
			}
			///<summary>Test whether the LogisticInvoiceHeader element has Currency2 elements</summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			///<summary>Returns the number of existing Currency2 elements</summary>
			public int Count
			{
				get { return owner.CountElement(this.info); }
			}
			///<summary>Remove all existing Currency2 elements</summary>
			public void Remove()
			{
				owner.RemoveElement(this.info);
			}
			///<summary>Remove element at a specified position</summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(this.info, index);
			}
			///<summary>Implement IEnumerable interface</summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Currency.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, this.info).GetEnumerator());
			}

			///<summary>Obtain type information (meta-data) which describes this element</summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		///<summary>Provides access to the element Contract2 when used as a property</summary>
		public class MemberElement_Contract2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Contract2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Index the Contract2[] property by an integer i ranging from 0 to Count-1</summary>
			public Contract this[int i]
			{
				get { return At(i); }
			}
			///<summary>Retrieve element at a specific index</summary>
			public Contract At(int index)
			{
				return new Contract(owner.GetElementAt(this.info, index));
			}
			///<summary>Retrieve the first element</summary>
			public Contract First
			{
				get { return new Contract(owner.GetElementFirst(this.info)); }
			}
			///<summary>Retrieve the last element</summary>
			public Contract Last
			{
				get { return new Contract(owner.GetElementLast(this.info)); }
			}
			///<summary>Add a new empty element</summary>
			public Contract Append()
			{
				return new Contract(owner.CreateElement(this.info));
			}
			///<summary>Test whether the LogisticInvoiceHeader element has Contract2 elements</summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			///<summary>Returns the number of existing Contract2 elements</summary>
			public int Count
			{
				get { return owner.CountElement(this.info); }
			}
			///<summary>Remove all existing Contract2 elements</summary>
			public void Remove()
			{
				owner.RemoveElement(this.info);
			}
			///<summary>Remove element at a specified position</summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(this.info, index);
			}
			///<summary>Implement IEnumerable interface</summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Contract.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, this.info).GetEnumerator());
			}

			///<summary>Obtain type information (meta-data) which describes this element</summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		///<summary>Provides access to the element Buyer when used as a property</summary>
		public class MemberElement_Buyer : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Buyer(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Index the Buyer[] property by an integer i ranging from 0 to Count-1</summary>
			public User this[int i]
			{
				get { return At(i); }
			}
			///<summary>Retrieve element at a specific index</summary>
			public User At(int index)
			{
				return new User(owner.GetElementAt(this.info, index));
			}
			///<summary>Retrieve the first element</summary>
			public User First
			{
				get { return new User(owner.GetElementFirst(this.info)); }
			}
			///<summary>Retrieve the last element</summary>
			public User Last
			{
				get { return new User(owner.GetElementLast(this.info)); }
			}
			///<summary>Add a new empty element</summary>
			public User Append()
			{
				return new User(owner.CreateElement(this.info));
			}
			///<summary>Test whether the LogisticInvoiceHeader element has Buyer elements</summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			///<summary>Returns the number of existing Buyer elements</summary>
			public int Count
			{
				get { return owner.CountElement(this.info); }
			}
			///<summary>Remove all existing Buyer elements</summary>
			public void Remove()
			{
				owner.RemoveElement(this.info);
			}
			///<summary>Remove element at a specified position</summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(this.info, index);
			}
			///<summary>Implement IEnumerable interface</summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new User.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, this.info).GetEnumerator());
			}

			///<summary>Obtain type information (meta-data) which describes this element</summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		///<summary>Provides access to the element TermsPayment when used as a property</summary>
		public class MemberElement_TermsPayment : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_TermsPayment(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Index the TermsPayment[] property by an integer i ranging from 0 to Count-1</summary>
			public Payment_Term this[int i]
			{
				get { return At(i); }
			}
			///<summary>Retrieve element at a specific index</summary>
			public Payment_Term At(int index)
			{
				return new Payment_Term(owner.GetElementAt(this.info, index));
			}
			///<summary>Retrieve the first element</summary>
			public Payment_Term First
			{
				get { return new Payment_Term(owner.GetElementFirst(this.info)); }
			}
			///<summary>Retrieve the last element</summary>
			public Payment_Term Last
			{
				get { return new Payment_Term(owner.GetElementLast(this.info)); }
			}
			///<summary>Add a new empty element</summary>
			public Payment_Term Append()
			{
				return new Payment_Term(owner.CreateElement(this.info));
			}
			///<summary>Test whether the LogisticInvoiceHeader element has TermsPayment elements</summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			///<summary>Returns the number of existing TermsPayment elements</summary>
			public int Count
			{
				get { return owner.CountElement(this.info); }
			}
			///<summary>Remove all existing TermsPayment elements</summary>
			public void Remove()
			{
				owner.RemoveElement(this.info);
			}
			///<summary>Remove element at a specified position</summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(this.info, index);
			}
			///<summary>Implement IEnumerable interface</summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Payment_Term.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, this.info).GetEnumerator());
			}

			///<summary>Obtain type information (meta-data) which describes this element</summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		///<summary>Provides access to the element Bank2 when used as a property</summary>
		public class MemberElement_Bank2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Bank2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Index the Bank2[] property by an integer i ranging from 0 to Count-1</summary>
			public Bank this[int i]
			{
				get { return At(i); }
			}
			///<summary>Retrieve element at a specific index</summary>
			public Bank At(int index)
			{
				return new Bank(owner.GetElementAt(this.info, index));
			}
			///<summary>Retrieve the first element</summary>
			public Bank First
			{
				get { return new Bank(owner.GetElementFirst(this.info)); }
			}
			///<summary>Retrieve the last element</summary>
			public Bank Last
			{
				get { return new Bank(owner.GetElementLast(this.info)); }
			}
			///<summary>Add a new empty element</summary>
			public Bank Append()
			{
				return new Bank(owner.CreateElement(this.info));
			}
			///<summary>Test whether the LogisticInvoiceHeader element has Bank2 elements</summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			///<summary>Returns the number of existing Bank2 elements</summary>
			public int Count
			{
				get { return owner.CountElement(this.info); }
			}
			///<summary>Remove all existing Bank2 elements</summary>
			public void Remove()
			{
				owner.RemoveElement(this.info);
			}
			///<summary>Remove element at a specified position</summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(this.info, index);
			}
			///<summary>Implement IEnumerable interface</summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Bank.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, this.info).GetEnumerator());
			}

			///<summary>Obtain type information (meta-data) which describes this element</summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		///<summary>Provides access to the element Items when used as a property</summary>
		public class MemberElement_Items : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Items(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Index the Items[] property by an integer i ranging from 0 to Count-1</summary>
			public ItemsType this[int i]
			{
				get { return At(i); }
			}
			///<summary>Retrieve element at a specific index</summary>
			public ItemsType At(int index)
			{
				return new ItemsType(owner.GetElementAt(this.info, index));
			}
			///<summary>Retrieve the first element</summary>
			public ItemsType First
			{
				get { return new ItemsType(owner.GetElementFirst(this.info)); }
			}
			///<summary>Retrieve the last element</summary>
			public ItemsType Last
			{
				get { return new ItemsType(owner.GetElementLast(this.info)); }
			}
			///<summary>Add a new empty element</summary>
			public ItemsType Append()
			{
				return new ItemsType(owner.CreateElement(this.info));
			}
			///<summary>Test whether the LogisticInvoiceHeader element has Items elements</summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			///<summary>Returns the number of existing Items elements</summary>
			public int Count
			{
				get { return owner.CountElement(this.info); }
			}
			///<summary>Remove all existing Items elements</summary>
			public void Remove()
			{
				owner.RemoveElement(this.info);
			}
			///<summary>Remove element at a specified position</summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(this.info, index);
			}
			///<summary>Implement IEnumerable interface</summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new ItemsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, this.info).GetEnumerator());
			}

			///<summary>Obtain type information (meta-data) which describes this element</summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		#endregion // Member classes
	} // LogisticInvoiceHeader
}

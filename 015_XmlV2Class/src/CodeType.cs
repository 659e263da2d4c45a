using System;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.Xml.XPath;
using Altova.Xml.Xsl;

namespace XmlV2Class.Purchase_Invoice
{
	///<summary>Represents the &lt;CodeType&gt; element</summary>
	public class CodeType : Altova.Xml.TypeBase
	{
		///<summary>StaticInfo returns static type information</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_CodeType]); }
		}

		#region Constructors

		///<summary>Wraps a node in a "Type" object</summary>
		public CodeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		private void instantiateMembers()
		{
		}
	}
}

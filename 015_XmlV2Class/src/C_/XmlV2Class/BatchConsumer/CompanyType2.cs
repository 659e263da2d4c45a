using System;

using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Sales_Invoice_Service_Item
{
	/// <summary>
	/// A wrapper class for accessing XML data bound to a complex type &quot;CompanyType&quot; with element &lt;Company&gt;.
	/// </summary>
	public class CompanyType2 : Altova.Xml.TypeBase
	{
		#region Type Declarations
		/// <summary>
		/// A wrapper for accessing the XML attribute &quot;ParentCompanyNumber&quot; of type xs:string.
		/// Maps to attribute &quot;ParentCompanyNumber&quot; of element &lt;Company&gt;.
		/// </summary>
		public MemberAttribute_ParentCompanyNumber ParentCompanyNumber;

		/// <summary>
		/// A wrapper for accessing the XML attribute &quot;CompanyNumber&quot; of type xs:string.
		/// Maps to attribute &quot;CompanyNumber&quot; of element &lt;Company&gt;.
		/// </summary>
		public MemberAttribute_CompanyNumber CompanyNumber;

		/// <summary>
		/// A wrapper for accessing the XML attribute &quot;CompanyType&quot; of type CompanyType8.
		/// Maps to attribute &quot;CompanyType&quot; of element &lt;Company&gt;.
		/// </summary>
		public MemberAttribute_CompanyType8 CompanyType8;

		/// <summary>
		/// A wrapper for accessing the collection of XML elements &lt;Location&gt; of type LocationType.
		/// Maps to child element &lt;Location&gt; within element &lt;Company&gt;.
		/// </summary>
		public MemberElement_Location2 Location2;

		/// <summary>
		/// A wrapper for accessing the collection of XML elements &lt;Log&gt; of type LogType.
		/// Maps to child element &lt;Log&gt; within element &lt;Company&gt;.
		/// </summary>
		public MemberElement_Log2 Log2;
		#endregion // Type Declarations

		#region Type System Information
		/// <summary>
		/// Returns an Altova.Xml.Meta.ComplexType object describing this type.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_CompanyType2]);
			}
		}
		#endregion

		/// <summary>
		/// Creates an instance on the specified XML node. If you want to add an
		/// enclosing element instance make sure to use the proper namespace (this
		/// namespace is used implicitly when requesting child elements through the
		/// helper methods).
		/// </summary>
		/// <param name="init">The XML node where this instance is bound to.</param>
		public CompanyType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			ParentCompanyNumber = new MemberAttribute_ParentCompanyNumber(this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
			CompanyType8 = new MemberAttribute_CompanyType8(this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyType8]);
			Location2 = new MemberElement_Location2(this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
			Log2 = new MemberElement_Log2(this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);
		}

		#region Collection wrapper class
		internal class Enumerator
		    : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			override public object Current
			{
				get { return new CompanyType2((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion


		#region Attribute wrapper class
		/// <summary>
		/// A wrapper for accessing the XML attribute &quot;ParentCompanyNumber&quot; of element &lt;Company&gt;.
		/// </summary>
		      public class MemberAttribute_ParentCompanyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ParentCompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the value of the XML attribute in string form.
			/// </summary>
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Checks whether the XML attribute exists.
			/// </summary>
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>
			/// Removes the XML attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Provides read access to meta-information about this XML attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute (info);
				}
			}

		}
		#endregion

		#region Attribute wrapper class
		/// <summary>
		/// A wrapper for accessing the XML attribute &quot;CompanyNumber&quot; of element &lt;Company&gt;.
		/// </summary>
		      public class MemberAttribute_CompanyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the value of the XML attribute in string form.
			/// </summary>
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Checks whether the XML attribute exists.
			/// </summary>
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>
			/// Removes the XML attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Provides read access to meta-information about this XML attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute (info);
				}
			}

		}
		#endregion

		#region Attribute wrapper class
		/// <summary>
		/// A wrapper for accessing the XML attribute &quot;CompanyType&quot; of element &lt;Company&gt;.
		/// </summary>
		      public class MemberAttribute_CompanyType8
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CompanyType8(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Gets or sets the value of the XML attribute in string form.
			/// </summary>
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Checks whether the XML attribute exists.
			/// </summary>
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>
			/// Removes the XML attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Provides read access to meta-information about this XML attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute (info);
				}
			}

			/// <summary>
			/// An enumeration of named values for the allowed XML values.
			/// </summary>
			public TypeEntity.EnumValues EnumerationValue
			{
				get
				{
				    string str = Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				    return (TypeEntity.EnumValues)GetEnumerationIndex(info, str, 0, 8);
				}
				set
				{
					if ((int)value >= 0 && (int)value < 8)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
		}
		#endregion

		#region Element wrapper class
		/// <summary>
		/// A wrapper for accessing the collection of XML elements &lt;Location&gt; of type LocationType.
		/// </summary>
		      public class MemberElement_Location2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Provides indexed access to the &lt;Location&gt; child elements.
			/// </summary>
			/// <param name='i'>One-based index in the range 1..Count.</param>
			/// <returns>An object representing the specified XML element, never null.</returns>
			public Location this[int i]
			{
				get {
					return At(i);
				}
			}
			/// <summary>
			/// Returns the &lt;Location&gt; child element at the specified index.
			/// Also see <see cref="this[int]" />.
			/// </summary>
			/// <param name='index'>One-based index in the range 1..Count.</param>
			/// <returns>An object representing the specified XML element, never null.</returns>
			public Location At(int index)
			{
				return new Location(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Returns the first child &lt;Location&gt; XML element.
			/// </summary>
			/// <returns>An object representing the specified XML element, never null.</returns>
			public Location First
			{
				get {
					return new Location(owner.GetElementFirst(info));
				}
			}
			/// <summary>
			/// Returns the last child &lt;Location&gt; XML element.
			/// </summary>
			/// <returns>An object representing the specified XML element, never null.</returns>
			public Location Last
			{
				get {
					return new Location(owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Adds a new XML element to the end of the list of &lt;Location&gt; elements.
			/// </summary>
			/// <returns>An object representing the new XML element.</returns>
			public Location Append()
			{
				return new Location(owner.CreateElement(info));
			}

			/// <summary>
			/// Checks whether any &lt;Location&gt; elements exist.
			/// Also see <see cref="Count" />.
			/// </summary>
			/// <returns>True if at least 1 element exists.</returns>
			public bool Exists
			{
				get {
					return Count > 0;
				}
			}


			/// <summary>
			/// Gets the number of existing &lt;Location&gt; child elements.
			/// </summary>
			/// <returns>The count of existing &lt;Location&gt; elements.</returns>
			public int Count
			{
				get {
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Removes all existing &lt;Location&gt; child elements.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes a particular &lt;Location&gt; child element.
			/// </summary>
			/// <param name='index'>One-based index in the range 1..Count.</param>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Returns an IEnumerator implementation that permits to iterate over
			/// all child &lt;Location&gt; elements.
			/// </summary>
			/// <returns>A suitable IEnumerator instance.</returns>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Location.Enumerator( XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
			}

			/// <summary>
			/// Provides read access to meta-information about this XML element.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element (info);
				}
			}
		}
		#endregion

		#region Element wrapper class
		/// <summary>
		/// A wrapper for accessing the collection of XML elements &lt;Log&gt; of type LogType.
		/// </summary>
		      public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Provides indexed access to the &lt;Log&gt; child elements.
			/// </summary>
			/// <param name='i'>One-based index in the range 1..Count.</param>
			/// <returns>An object representing the specified XML element, never null.</returns>
			public Log this[int i]
			{
				get {
					return At(i);
				}
			}
			/// <summary>
			/// Returns the &lt;Log&gt; child element at the specified index.
			/// Also see <see cref="this[int]" />.
			/// </summary>
			/// <param name='index'>One-based index in the range 1..Count.</param>
			/// <returns>An object representing the specified XML element, never null.</returns>
			public Log At(int index)
			{
				return new Log(owner.GetElementAt(info, index));
			}

			/// <summary>
			/// Returns the first child &lt;Log&gt; XML element.
			/// </summary>
			/// <returns>An object representing the specified XML element, never null.</returns>
			public Log First
			{
				get {
					return new Log(owner.GetElementFirst(info));
				}
			}
			/// <summary>
			/// Returns the last child &lt;Log&gt; XML element.
			/// </summary>
			/// <returns>An object representing the specified XML element, never null.</returns>
			public Log Last
			{
				get {
					return new Log(owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Adds a new XML element to the end of the list of &lt;Log&gt; elements.
			/// </summary>
			/// <returns>An object representing the new XML element.</returns>
			public Log Append()
			{
				return new Log(owner.CreateElement(info));
			}

			/// <summary>
			/// Checks whether any &lt;Log&gt; elements exist.
			/// Also see <see cref="Count" />.
			/// </summary>
			/// <returns>True if at least 1 element exists.</returns>
			public bool Exists
			{
				get {
					return Count > 0;
				}
			}


			/// <summary>
			/// Gets the number of existing &lt;Log&gt; child elements.
			/// </summary>
			/// <returns>The count of existing &lt;Log&gt; elements.</returns>
			public int Count
			{
				get {
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Removes all existing &lt;Log&gt; child elements.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes a particular &lt;Log&gt; child element.
			/// </summary>
			/// <param name='index'>One-based index in the range 1..Count.</param>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Returns an IEnumerator implementation that permits to iterate over
			/// all child &lt;Log&gt; elements.
			/// </summary>
			/// <returns>A suitable IEnumerator instance.</returns>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Log.Enumerator( XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
			}

			/// <summary>
			/// Provides read access to meta-information about this XML element.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element (info);
				}
			}
		}
		#endregion

	} // CompanyType2
} // XmlV2Class.Sales_Invoice_Service_Item

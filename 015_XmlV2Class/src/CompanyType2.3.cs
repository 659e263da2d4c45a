namespace XmlV2Class.Transport_Document {
	using System;
	using System.Xml;
	using System.Collections;
	using Altova.Types;
	using Altova.Xml;
	using Altova.XmlSchema.Xsi;
	using Altova;

	public class CompanyType2 : Altova.Xml.TypeBase
	{
		/// Attribute ParentCompanyNumber
		public CompanyType2.MemberAttribute_ParentCompanyNumber ParentCompanyNumber;
		/// Attribute CompanyNumber
		public CompanyType2.MemberAttribute_CompanyNumber CompanyNumber;
		/// A Location element
		public CompanyType2.MemberElement_Location2 Location2;
		/// A Log element
		public CompanyType2.MemberElement_Log2 Log2;

		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CompanyType2]);
			}
		}

		/// Default constructor which constructs the object from an existing XmlNode.
		public CompanyType2(XmlNode init): base(init)
		{
			instantiateMembers();
		}

		/// Initialize object model members
		private void instantiateMembers()
		{
			ParentCompanyNumber = new CompanyType2.MemberAttribute_ParentCompanyNumber(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyType2_altova_ParentCompanyNumber]);
			CompanyNumber = new CompanyType2.MemberAttribute_CompanyNumber(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyType2_altova_CompanyNumber]);
			Location2 = new CompanyType2.MemberElement_Location2(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyType2_altova_Location2]);
			Log2 = new CompanyType2.MemberElement_Log2(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyType2_altova_Log2]);

		}

		/// Inner class to support enumeration via foreach() loop
		new internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			/// Construct instance from inner enumerator.
			public Enumerator(IEnumerator inner) : base(inner) {}
			/// Get current enumerator item.
			public override Object Current
			{
				get
				{
					return new CompanyType2((XmlNode)InnerCurrent);
				}
			}
		}

		/// Provides support for attribute ParentCompanyNumber
		public class MemberAttribute_ParentCompanyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// Constructs a proxy object from owner instance and Schema type information
			public MemberAttribute_ParentCompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// Return value of attribute as string
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set 
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// Check whether attribute exists
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			/// Delete attribute
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			/// Meta-Data information of the attribute
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// Provides support for attribute CompanyNumber
		public class MemberAttribute_CompanyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// Constructs a proxy object from owner instance and Schema type information
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// Return value of attribute as string
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set 
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// Check whether attribute exists
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			/// Delete attribute
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			/// Meta-Data information of the attribute
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// Provides support for element Location2
		public class MemberElement_Location2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// Constructs a proxy object from owner instance and Schema type information
			public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// Get the i-th Location element
			public Location this[int i]
			{
				get
				{
					return At(i);
				}
			}

			/// Returns element at specified index
			public Location At(int index)
			{
				return new Location(owner.GetElementAt(info, index));
			}

			/// Get first Location element
			public Location First
			{
				get
				{
					return new Location(owner.GetElementFirst(info));
				}
			}

			/// Get last Location element
			public Location Last
			{
				get
				{
					return new Location(owner.GetElementLast(info));
				}
			}

			/// Add new element and return it
			public Location Append()
			{
				return new Location(owner.CreateElement(info));
			}

			/// Returns true if element is not empty
			public bool Exists
			{
				get
				{
					return( Count > 0 );
				}
			}

			/// Returns number of Location elements 
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			/// Delete all Location elements 
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// Delete the i-th Location element
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// Returns an enumerator object to support "foreach" construct
			public IEnumerator GetEnumerator()
			{
				return new Location.Enumerator(XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator());
			}

			/// Meta-Data information of the element
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		/// Provides support for element Log2
		public class MemberElement_Log2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			/// Constructs a proxy object from owner instance and Schema type information
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// Get the i-th Log element
			public Log this[int i]
			{
				get
				{
					return At(i);
				}
			}

			/// Returns element at specified index
			public Log At(int index)
			{
				return new Log(owner.GetElementAt(info, index));
			}

			/// Get first Log element
			public Log First
			{
				get
				{
					return new Log(owner.GetElementFirst(info));
				}
			}

			/// Get last Log element
			public Log Last
			{
				get
				{
					return new Log(owner.GetElementLast(info));
				}
			}

			/// Add new element and return it
			public Log Append()
			{
				return new Log(owner.CreateElement(info));
			}

			/// Returns true if element is not empty
			public bool Exists
			{
				get
				{
					return( Count > 0 );
				}
			}

			/// Returns number of Log elements 
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			/// Delete all Log elements 
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// Delete the i-th Log element
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// Returns an enumerator object to support "foreach" construct
			public IEnumerator GetEnumerator()
			{
				return new Log.Enumerator(XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator());
			}

			/// Meta-Data information of the element
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}
}

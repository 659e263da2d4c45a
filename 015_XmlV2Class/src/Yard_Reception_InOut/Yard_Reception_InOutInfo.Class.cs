using System;
using System.Xml;
using System.Collections;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Yard_Reception_InOut
{
	#region CostType class
	/// <summary>
	/// Represents the &lt;CostType&gt; element. 
	/// </summary>
	public class CostType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_CostType]);
			}
		}

		// Creates a new CostType object using the given XML node.
		public CostType(XmlNode init) 
			: base(init) 
		{
			instantiateMembers();
		}

		// Defines the instantiateMembers() method
		private void instantiateMembers()
		{
		}

		// Defines enumerated values of CostType class
		public enum EnumValues
		{
			/// <summary> Defines the enumerated value &quot;PER&quot;. </summary>
			ePER = 0,
			/// <summary> Defines the enumerated value &quot;FLAT&quot;. </summary>
			eFLAT = 1,
			/// <summary> Indicates that the value is invalid. </summary>
			Invalid = -1
		}

	} // End of CostType class.
	#endregion

	#region Currency class
	/// <summary>
	/// Represents the &lt;Currency&gt; element. 
	/// </summary>
	public class Currency : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_Currency]);
			}
		}

		// Creates a new Currency object using the given XML node.
		public Currency(XmlNode init) 
			: base(init) 
		{
			instantiateMembers();
		}

		// Defines the instantiateMembers() method
		private void instantiateMembers()
		{
			Name = new MemberAttribute_Name(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_Currency_altova_Name]);
			ISOCodeCountry = new MemberAttribute_ISOCodeCountry(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry]);
			ISOCode = new MemberAttribute_ISOCode(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_Currency_altova_ISOCode]);
			Active = new MemberAttribute_Active(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_Currency_altova_Active]);
		}
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Currency", ""));
		}
		
		// Defines a strongly typed enumerator that iterates over nodes that
		// have the same node name as the Currency class.
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new Currency((XmlNode) InnerCurrent); }
			}
		}



		#region MemberAttribute_Name class.
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			// The Value property is used to get or set the value.
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			// Exists() checks if the Name attribute exists.
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			// Remove() removes an existing value.
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // End of MemberAttribute_Name class.
		#endregion

		#region MemberAttribute_ISOCodeCountry class.
		public class MemberAttribute_ISOCodeCountry
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCodeCountry(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			// The Value property is used to get or set the value.
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			// Exists() checks if the ISOCodeCountry attribute exists.
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			// Remove() removes an existing value.
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // End of MemberAttribute_ISOCodeCountry class.
		#endregion

		#region MemberAttribute_ISOCode class.
		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			// The Value property is used to get or set the value.
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			// Exists() checks if the ISOCode attribute exists.
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			// Remove() removes an existing value.
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // End of MemberAttribute_ISOCode class.
		#endregion

		#region MemberAttribute_Active class.
		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			// The Value property is used to get or set the value.
			public bool Value
			{
				get
				{
					return  XmlTreeOperations.CastToBool( XmlTreeOperations.FindAttribute( owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			// Exists() checks if the Active attribute exists.
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			// Remove() removes an existing value.
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // End of MemberAttribute_Active class.
		#endregion



		/// <summary> Represents the &quot;Name&quot; attribute. </summary>
		public MemberAttribute_Name Name;
		/// <summary> Represents the &quot;ISOCodeCountry&quot; attribute. </summary>
		public MemberAttribute_ISOCodeCountry ISOCodeCountry;
		/// <summary> Represents the &quot;ISOCode&quot; attribute. </summary>
		public MemberAttribute_ISOCode ISOCode;
		/// <summary> Represents the &quot;Active&quot; attribute. </summary>
		public MemberAttribute_Active Active;


	} // End of Currency class.
	#endregion

	#region Description class
	/// <summary>
	/// Represents the &lt;Description&gt; element. 
	/// </summary>
	public class Description : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_Description]);
			}
		}

		// Creates a new Description object using the given XML node.
		public Description(XmlNode init) 
			: base(init) 
		{
			instantiateMembers();
		}

		// Defines the instantiateMembers() method
		private void instantiateMembers()
		{
			DisplayDescription = new MemberAttribute_DisplayDescription(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
			Culture = new MemberAttribute_Culture(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_Description_altova_Culture]);
		}
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Description", ""));
		}
		
		// Defines a strongly typed enumerator that iterates over nodes that
		// have the same node name as the Description class.
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new Description((XmlNode) InnerCurrent); }
			}
		}



		#region MemberAttribute_DisplayDescription class.
		public class MemberAttribute_DisplayDescription
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			// The Value property is used to get or set the value.
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			// Exists() checks if the DisplayDescription attribute exists.
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			// Remove() removes an existing value.
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // End of MemberAttribute_DisplayDescription class.
		#endregion

		#region MemberAttribute_Culture class.
		public class MemberAttribute_Culture
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			// The Value property is used to get or set the value.
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString( XmlTreeOperations.FindAttribute( owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			// Exists() checks if the Culture attribute exists.
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			// Remove() removes an existing value.
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		} // End of MemberAttribute_Culture class.
		#endregion



		/// <summary> Represents the &quot;DisplayDescription&quot; attribute. </summary>
		public MemberAttribute_DisplayDescription DisplayDescription;
		/// <summary> Represents the &quot;Culture&quot; attribute. </summary>
		public MemberAttribute_Culture Culture;


	} // End of Description class.
	#endregion

} // End of XmlV2Class.Yard_Reception_InOut namespace

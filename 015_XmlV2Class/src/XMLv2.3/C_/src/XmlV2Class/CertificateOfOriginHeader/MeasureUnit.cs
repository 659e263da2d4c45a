namespace XmlV2Class.CertificateOfOriginHeader
{
	using System;
	using System.Collections;
	using System.Xml;

	using Altova.Xml;
	using Altova.Types;

	public class MeasureUnit : Altova.Xml.TypeBase
	{
		#region Static info
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo.binder.Types[XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo._altova_ti_altova_MeasureUnit]);
			}
		}
		#endregion Static info
		#region Include Member Declarations
		/// <summary>CertificateOfOriginHeader.MeasureUnit.Name member wrapper</summary>
		public MeasureUnit.MemberAttribute_Name Name;

		/// <summary>CertificateOfOriginHeader.MeasureUnit.ISOCode member wrapper</summary>
		public MeasureUnit.MemberAttribute_ISOCode ISOCode;

		/// <summary>CertificateOfOriginHeader.MeasureUnit.Type member wrapper</summary>
		public MeasureUnit.MemberAttribute_Type2 Type2;
		#endregion Include Member Declarations
		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="MeasureUnit"/> class bound to the given node.
		/// </summary>
		public MeasureUnit(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
			Name = new MeasureUnit.MemberAttribute_Name(this, XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo.binder.Members[XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			ISOCode = new MeasureUnit.MemberAttribute_ISOCode(this, XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo.binder.Members[XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			Type2 = new MeasureUnit.MemberAttribute_Type2(this, XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo.binder.Members[XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
		}

		#endregion // Construction
		#region Change xsi:type attribute (by Altova MapForce)
		/// <summary>
		/// <para>Sets the <b>xsi:type</b> attribute value.</para>
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute( this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MeasureUnit", "") );
		}
		#endregion // Change xsi:type attribute (by Altova MapForce)
		#region Inner classes
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current { get { return new MeasureUnit((XmlNode)InnerCurrent); } }
		}


		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Get the string value of this attribute.</summary>
			///<remarks>This is a string value field. Use the other properties to get the native value.</remarks>
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			///<summary>Return true if the attribute exists.</summary>
			public bool Exists()
			{
				return owner.GetAttribute( info ) != null;
			}


			///<summary>Remove this attribute.</summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			///<summary>Return the type information for this attribute.</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}


		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Get the string value of this attribute.</summary>
			///<remarks>This is a string value field. Use the other properties to get the native value.</remarks>
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			///<summary>Return true if the attribute exists.</summary>
			public bool Exists()
			{
				return owner.GetAttribute( info ) != null;
			}


			///<summary>Remove this attribute.</summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			///<summary>Return the type information for this attribute.</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}


		public class MemberAttribute_Type2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			///<summary>Get the string value of this attribute.</summary>
			///<remarks>This is a string value field. Use the other properties to get the native value.</remarks>
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			///<summary>Return true if the attribute exists.</summary>
			public bool Exists()
			{
				return owner.GetAttribute( info ) != null;
			}


			///<summary>Remove this attribute.</summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			///<summary>Return the type information for this attribute.</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			///<summary>Returns the value as an enumeration.</summary>
			///<remarks>If the value of the node does not match an enumeration value,
			///the Invalid enumeration value is returned.</remarks>
			public XmlV2Class.CertificateOfOriginHeader.MeasureType.EnumValues EnumerationValue
			{
				get
				{
					return (XmlV2Class.CertificateOfOriginHeader.MeasureType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 10);
				}
				set
				{
					if ((int)value >= 0 && (int)value < 10)
						XmlTreeOperations.SetValue(owner.Node,info,info.DataType.facets[(int)value].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}

		}
		#endregion // Inner classes
	}
}

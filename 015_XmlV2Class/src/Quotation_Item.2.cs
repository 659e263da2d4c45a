/*
 * Wraps nodes of a quotation item XML tree in typed classes, one per schema type, that read and
 * write node text through shared metadata. Every class passes its XmlNode to TypeBase and looks up
 * its type or member description by index in the static Quotation_Item_TypeInfo.binder tables, so
 * those tables must hold entries at the indices named here. Value properties hand the node and the
 * member description to XmlTreeOperations, which converts text to bool, string or decimal on read
 * and writes it back on set. The enumeration types add EnumerationValue, which maps between enum
 * numbers and the schema's facet strings, and SetXsiType, which sets an xsi:type attribute. Nested
 * Enumerator classes turn a sequence of raw XmlNode items into wrappers of the owning class.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class
{
namespace Quotation_Item
{
	/// <summary>
	/// Complex type whose content is a single boolean, reached through Value; DefaultType2 below is
	/// its simple-type counterpart and has no accessor.
	/// </summary>
	public class DefaultType : TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType wrapper from the binder's type table on every call, so two
		/// reads give distinct objects over the same table entry; new hides the inherited
		/// StaticInfo.
		/// </summary>
		public static new ComplexType StaticInfo { get { return new ComplexType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_DefaultType ] ); } }
		
		#region Constructors and destructors
		/// <summary>
		/// The node is kept by TypeBase and read back through Node by every accessor, so writes
		/// through Value go into the XML tree the caller passed in.
		/// </summary>
		public DefaultType ( XmlNode init ) : base ( init )
		{
			// No child members are bound for this type, so the called method has an empty body and
			// construction does nothing beyond the base setup.
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors

		public bool Value
		{
			get
			{
				// The member description is fetched from the binder on every get and set rather
				// than cached; getter and setter use the same index, so both act on the same text.
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed ];
				// CastToBool turns the node's text into a bool under the rules memInfo describes;
				// what comes back for absent or malformed text is decided inside
				// XmlTreeOperations.
				return XmlTreeOperations.CastToBool( Node, memInfo );
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed ];
				// Writes the bool back into the node through the same member description the
				// getter uses.
				XmlTreeOperations.SetValue( Node, memInfo, value );
			}
		} 

		/// <summary>
		/// Declared with new so that it hides the inherited Enumerator; moving through the inner
		/// sequence is left to EnumeratorBase.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner )
				: base( inner )
			{
			}
			public override object Current
			{
				get
				{
					// Each read of Current builds a fresh DefaultType around the inner item, so
					// two reads are never the same object; an item that is not an XmlNode makes
					// the cast throw InvalidCastException.
					return new DefaultType ( (XmlNode)InnerCurrent );
				}
			}
		};
	}

	/// <summary>
	/// Simple-type counterpart of DefaultType: it offers only the type description and the
	/// constructor, with no typed view of its text.
	/// </summary>
	public class DefaultType2 : TypeBase
	{
		/// <summary>
		/// Same pattern as the complex types, but wraps the table entry in a SimpleType.
		/// </summary>
		public static new SimpleType StaticInfo { get { return new SimpleType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_DefaultType2 ] ); } }
		
		#region Constructors and destructors
		public DefaultType2 ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors
	}

	/// <summary>
	/// Bare simple-type wrapper: only the node and the type description are available, and no
	/// property reads its text.
	/// </summary>
	public class LOCODEType : TypeBase
	{
		public static new SimpleType StaticInfo { get { return new SimpleType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_LOCODEType ] ); } }
		
		#region Constructors and destructors
		public LOCODEType ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors
	}

	/// <summary>
	/// Another bare simple-type wrapper, built the same way as LOCODEType.
	/// </summary>
	public class IATACodeType : TypeBase
	{
		public static new SimpleType StaticInfo { get { return new SimpleType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_IATACodeType ] ); } }
		
		#region Constructors and destructors
		public IATACodeType ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors
	}

	/// <summary>
	/// Complex type with string content; LogTextType2 is its simple-type counterpart.
	/// </summary>
	public class LogTextType : TypeBase
	{
		public static new ComplexType StaticInfo { get { return new ComplexType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_LogTextType ] ); } }
		
		#region Constructors and destructors
		public LogTextType ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors

		public string Value
		{
			get
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed ];
				// CastToString returns the node's text as the member description for this type
				// presents it.
				return XmlTreeOperations.CastToString( Node, memInfo );
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed ];
				// Replaces the node's text with the given string through the same member
				// description the getter uses.
				XmlTreeOperations.SetValue( Node, memInfo, value );
			}
		} 

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner )
				: base( inner )
			{
			}
			public override object Current
			{
				get
				{
					// Wraps every inner item as a new LogTextType on each read.
					return new LogTextType ( (XmlNode)InnerCurrent );
				}
			}
		};
	}

	/// <summary>
	/// Simple-type counterpart of LogTextType with no value accessor.
	/// </summary>
	public class LogTextType2 : TypeBase
	{
		public static new SimpleType StaticInfo { get { return new SimpleType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_LogTextType2 ] ); } }
		
		#region Constructors and destructors
		public LogTextType2 ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors
	}

	/// <summary>
	/// String content limited to two named values, offered both as raw text through Value and as an
	/// enum through EnumerationValue.
	/// </summary>
	public class PackageUseTypeType : TypeBase
	{
		/// <summary>
		/// Enum numbers start at 0 in the order the setter uses to pick facets; Invalid (-1) lies
		/// outside the range the setter accepts.
		/// </summary>
		public enum EnumValues {
			eRESUABLE = 0,
			eDISPOSABLE = 1,
			Invalid = -1
		}
		public static new ComplexType StaticInfo { get { return new ComplexType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_PackageUseTypeType ] ); } }
		
		#region Constructors and destructors
		public PackageUseTypeType ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors

		public EnumValues EnumerationValue
		{
			get
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed ];
				// Reads the text, then asks GetEnumerationIndex to match it against the member's
				// facets starting at facet 1 and covering 2 of them; the returned int is cast
				// straight to EnumValues, so a result of -1 reads as Invalid.
				return (EnumValues) GetEnumerationIndex(memInfo, XmlTreeOperations.CastToString( Node, memInfo), 1, 2);
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed ];
				// Only 0 and 1 pass this check; Invalid (-1), or a cast number such as 2, throws
				// IndexOutOfRangeException before the node is touched. For eDISPOSABLE (1) the
				// facet read is facets[2], and its stringValue becomes the node text.
				if ((value >= 0) && (((int)value) < 2))
					XmlTreeOperations.SetValue( Node, memInfo, memInfo.DataType.facets[(int)value + 1].stringValue );  // shift index by one because of "none" value
				else
					throw new IndexOutOfRangeException();
			}
		} 


		/// <summary>
		/// Raw text of the same member EnumerationValue reads, so writing a string here changes
		/// what EnumerationValue returns next.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed ];
				return XmlTreeOperations.CastToString( Node, memInfo );
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed ];
				XmlTreeOperations.SetValue( Node, memInfo, value );
			}
		} 

		/// <summary>
		/// Sets the xsi:type attribute in the XML Schema instance namespace so that a schema
		/// processor treats the element as the named type PackageUseType.
		/// </summary>
		public void SetXsiType()
		{
			// The qualified name has an empty namespace URI, so the type name is given without a
			// namespace.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PackageUseType", ""));
		}


		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner )
				: base( inner )
			{
			}
			public override object Current
			{
				get
				{
					// Builds a new PackageUseTypeType around each inner node.
					return new PackageUseTypeType ( (XmlNode)InnerCurrent );
				}
			}
		};
	}

	/// <summary>
	/// Complex type with decimal content; CapacityType2 is its simple-type counterpart.
	/// </summary>
	public class CapacityType : TypeBase
	{
		public static new ComplexType StaticInfo { get { return new ComplexType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_CapacityType ] ); } }
		
		#region Constructors and destructors
		public CapacityType ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors

		public decimal Value
		{
			get
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed ];
				// CastToDecimal converts the text under memInfo; decimal keeps base-ten digits
				// exactly, so a value such as 0.1 is not rounded as it would be in a double.
				return XmlTreeOperations.CastToDecimal( Node, memInfo );
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed ];
				// Writes the decimal back as text through the same member description.
				XmlTreeOperations.SetValue( Node, memInfo, value );
			}
		} 

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner )
				: base( inner )
			{
			}
			public override object Current
			{
				get
				{
					// One new CapacityType per read of Current.
					return new CapacityType ( (XmlNode)InnerCurrent );
				}
			}
		};
	}

	/// <summary>
	/// Simple-type counterpart of CapacityType with no accessor for its text.
	/// </summary>
	public class CapacityType2 : TypeBase
	{
		public static new SimpleType StaticInfo { get { return new SimpleType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_CapacityType2 ] ); } }
		
		#region Constructors and destructors
		public CapacityType2 ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors
	}

	/// <summary>
	/// Boolean complex type built the same way as DefaultType, with ActiveType2 as its counterpart.
	/// </summary>
	public class ActiveType : TypeBase
	{
		public static new ComplexType StaticInfo { get { return new ComplexType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_ActiveType ] ); } }
		
		#region Constructors and destructors
		public ActiveType ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors

		public bool Value
		{
			get
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed ];
				// Reads the text as a bool through this type's own member index, not the one
				// DefaultType uses.
				return XmlTreeOperations.CastToBool( Node, memInfo );
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed ];
				XmlTreeOperations.SetValue( Node, memInfo, value );
			}
		} 

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner )
				: base( inner )
			{
			}
			public override object Current
			{
				get
				{
					// Wraps each inner node as a new ActiveType.
					return new ActiveType ( (XmlNode)InnerCurrent );
				}
			}
		};
	}

	/// <summary>
	/// Simple-type counterpart of ActiveType.
	/// </summary>
	public class ActiveType2 : TypeBase
	{
		public static new SimpleType StaticInfo { get { return new SimpleType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_ActiveType2 ] ); } }
		
		#region Constructors and destructors
		public ActiveType2 ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors
	}

	/// <summary>
	/// String-valued complex type; the number, part-number and description types below share this
	/// Value and Enumerator shape, each with its own member index.
	/// </summary>
	public class CompanyNumberType : TypeBase
	{
		public static new ComplexType StaticInfo { get { return new ComplexType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_CompanyNumberType ] ); } }
		
		#region Constructors and destructors
		public CompanyNumberType ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors

		public string Value
		{
			get
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed ];
				// Each string type points at its own member entry; a getter copied from another
				// class without changing the index would read the wrong description.
				return XmlTreeOperations.CastToString( Node, memInfo );
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed ];
				XmlTreeOperations.SetValue( Node, memInfo, value );
			}
		} 

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner )
				: base( inner )
			{
			}
			public override object Current
			{
				get
				{
					// Wraps each inner node as a new CompanyNumberType.
					return new CompanyNumberType ( (XmlNode)InnerCurrent );
				}
			}
		};
	}

	/// <summary>
	/// Simple-type counterpart of CompanyNumberType.
	/// </summary>
	public class CompanyNumberType2 : TypeBase
	{
		public static new SimpleType StaticInfo { get { return new SimpleType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_CompanyNumberType2 ] ); } }
		
		#region Constructors and destructors
		public CompanyNumberType2 ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors
	}

	/// <summary>
	/// String-valued complex type whose getter and setter share one member index.
	/// </summary>
	public class CompanyPartNumberType : TypeBase
	{
		public static new ComplexType StaticInfo { get { return new ComplexType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType ] ); } }
		
		#region Constructors and destructors
		public CompanyPartNumberType ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors

		public string Value
		{
			get
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed ];
				return XmlTreeOperations.CastToString( Node, memInfo );
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed ];
				XmlTreeOperations.SetValue( Node, memInfo, value );
			}
		} 

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner )
				: base( inner )
			{
			}
			public override object Current
			{
				get
				{
					// Wraps each inner node as a new CompanyPartNumberType.
					return new CompanyPartNumberType ( (XmlNode)InnerCurrent );
				}
			}
		};
	}

	/// <summary>
	/// Simple-type counterpart of CompanyPartNumberType.
	/// </summary>
	public class CompanyPartNumberType2 : TypeBase
	{
		public static new SimpleType StaticInfo { get { return new SimpleType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType2 ] ); } }
		
		#region Constructors and destructors
		public CompanyPartNumberType2 ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors
	}

	/// <summary>
	/// String-valued complex type laid out like CompanyNumberType.
	/// </summary>
	public class SupplierNumberType : TypeBase
	{
		public static new ComplexType StaticInfo { get { return new ComplexType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_SupplierNumberType ] ); } }
		
		#region Constructors and destructors
		public SupplierNumberType ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors

		public string Value
		{
			get
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed ];
				return XmlTreeOperations.CastToString( Node, memInfo );
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed ];
				XmlTreeOperations.SetValue( Node, memInfo, value );
			}
		} 

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner )
				: base( inner )
			{
			}
			public override object Current
			{
				get
				{
					// Wraps each inner node as a new SupplierNumberType.
					return new SupplierNumberType ( (XmlNode)InnerCurrent );
				}
			}
		};
	}

	/// <summary>
	/// Simple-type counterpart of SupplierNumberType.
	/// </summary>
	public class SupplierNumberType2 : TypeBase
	{
		public static new SimpleType StaticInfo { get { return new SimpleType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_SupplierNumberType2 ] ); } }
		
		#region Constructors and destructors
		public SupplierNumberType2 ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors
	}

	/// <summary>
	/// String-valued complex type laid out like CompanyPartNumberType.
	/// </summary>
	public class SupplierPartNumberType : TypeBase
	{
		public static new ComplexType StaticInfo { get { return new ComplexType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_SupplierPartNumberType ] ); } }
		
		#region Constructors and destructors
		public SupplierPartNumberType ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors

		public string Value
		{
			get
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed ];
				return XmlTreeOperations.CastToString( Node, memInfo );
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed ];
				XmlTreeOperations.SetValue( Node, memInfo, value );
			}
		} 

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner )
				: base( inner )
			{
			}
			public override object Current
			{
				get
				{
					// Wraps each inner node as a new SupplierPartNumberType.
					return new SupplierPartNumberType ( (XmlNode)InnerCurrent );
				}
			}
		};
	}

	/// <summary>
	/// Simple-type counterpart of SupplierPartNumberType.
	/// </summary>
	public class SupplierPartNumberType2 : TypeBase
	{
		public static new SimpleType StaticInfo { get { return new SimpleType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_SupplierPartNumberType2 ] ); } }
		
		#region Constructors and destructors
		public SupplierPartNumberType2 ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors
	}

	/// <summary>
	/// String-valued complex type; DescriptionType4 is its simple-type counterpart.
	/// </summary>
	public class DescriptionType3 : TypeBase
	{
		public static new ComplexType StaticInfo { get { return new ComplexType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_DescriptionType3 ] ); } }
		
		#region Constructors and destructors
		public DescriptionType3 ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors

		public string Value
		{
			get
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed ];
				return XmlTreeOperations.CastToString( Node, memInfo );
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed ];
				XmlTreeOperations.SetValue( Node, memInfo, value );
			}
		} 

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner )
				: base( inner )
			{
			}
			public override object Current
			{
				get
				{
					// Wraps each inner node as a new DescriptionType3.
					return new DescriptionType3 ( (XmlNode)InnerCurrent );
				}
			}
		};
	}

	/// <summary>
	/// Simple-type counterpart of DescriptionType3.
	/// </summary>
	public class DescriptionType4 : TypeBase
	{
		public static new SimpleType StaticInfo { get { return new SimpleType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_DescriptionType4 ] ); } }
		
		#region Constructors and destructors
		public DescriptionType4 ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors
	}

	/// <summary>
	/// Two-value enumeration type laid out like PackageUseTypeType, with its own member index and
	/// xsi:type name.
	/// </summary>
	public class RelationTypeType : TypeBase
	{
		/// <summary>
		/// The member order must match the facet order, since the setter turns number n into
		/// facets[n + 1].
		/// </summary>
		public enum EnumValues {
			eCLIENT = 0,
			eSUPPLIER = 1,
			Invalid = -1
		}
		public static new ComplexType StaticInfo { get { return new ComplexType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_RelationTypeType ] ); } }
		
		#region Constructors and destructors
		public RelationTypeType ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors

		public EnumValues EnumerationValue
		{
			get
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed ];
				// Same lookup as the other two-value type: search starts at facet 1 and covers 2
				// entries, and the enum reserves -1 as Invalid for a result outside 0 and 1.
				return (EnumValues) GetEnumerationIndex(memInfo, XmlTreeOperations.CastToString( Node, memInfo), 1, 2);
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed ];
				// eCLIENT (0) writes facets[1] and eSUPPLIER (1) writes facets[2]; any other
				// number throws.
				if ((value >= 0) && (((int)value) < 2))
					XmlTreeOperations.SetValue( Node, memInfo, memInfo.DataType.facets[(int)value + 1].stringValue );  // shift index by one because of "none" value
				else
					throw new IndexOutOfRangeException();
			}
		} 


		/// <summary>
		/// Raw text of the same member; a string set here is what the enum getter then matches.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed ];
				return XmlTreeOperations.CastToString( Node, memInfo );
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed ];
				XmlTreeOperations.SetValue( Node, memInfo, value );
			}
		} 

		public void SetXsiType()
		{
			// Marks the element with xsi:type RelationType, again with an empty namespace on the
			// type name.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("RelationType", ""));
		}


		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner )
				: base( inner )
			{
			}
			public override object Current
			{
				get
				{
					// Wraps each inner node as a new RelationTypeType.
					return new RelationTypeType ( (XmlNode)InnerCurrent );
				}
			}
		};
	}

	/// <summary>
	/// Enumeration type with eleven values, using the same scheme as the two-value types over a
	/// wider range.
	/// </summary>
	public class MethodOfValuationType : TypeBase
	{
		/// <summary>
		/// Numbers 0 to 10 must stay in facet order, since the setter turns n into facets[n + 1];
		/// reordering members would write different strings for the same name.
		/// </summary>
		public enum EnumValues {
			eTRANSACTION_VALUE_SIMILAR_GOODS = 0,
			eMERCHANTABILITY = 1,
			eTRANSACTION_VALUE_OF_GOODS = 2,
			eTRANSACTION_VALUE_OF_IDENTICAL_GOODS = 3,
			eVALUE_OF_SALES_PRICE = 4,
			eREBUILT_VALUE = 5,
			eTRANSACTION_VALUE_OF_LAST_RESORT = 6,
			eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL = 7,
			eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE = 8,
			eLAST_RESORT_UNIT_PRICE_VALUE_SALE = 9,
			eREBUILT_VALUE_LAST_RESORT = 10,
			Invalid = -1
		}
		public static new ComplexType StaticInfo { get { return new ComplexType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_MethodOfValuationType ] ); } }
		
		#region Constructors and destructors
		public MethodOfValuationType ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors

		public EnumValues EnumerationValue
		{
			get
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed ];
				// Searches 11 facets starting at facet 1, one for each named member.
				return (EnumValues) GetEnumerationIndex(memInfo, XmlTreeOperations.CastToString( Node, memInfo), 1, 11);
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed ];
				// Accepts 0 through 10; for eREBUILT_VALUE_LAST_RESORT (10) the setter reads
				// facets[11], the last facet the getter searches, while 11 or -1 throws.
				if ((value >= 0) && (((int)value) < 11))
					XmlTreeOperations.SetValue( Node, memInfo, memInfo.DataType.facets[(int)value + 1].stringValue );  // shift index by one because of "none" value
				else
					throw new IndexOutOfRangeException();
			}
		} 


		/// <summary>
		/// Raw text of the valuation member, shared with EnumerationValue.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed ];
				return XmlTreeOperations.CastToString( Node, memInfo );
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed ];
				XmlTreeOperations.SetValue( Node, memInfo, value );
			}
		} 

		public void SetXsiType()
		{
			// Marks the element with xsi:type MethodOfValuation.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MethodOfValuation", ""));
		}


		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner )
				: base( inner )
			{
			}
			public override object Current
			{
				get
				{
					// Wraps each inner node as a new MethodOfValuationType.
					return new MethodOfValuationType ( (XmlNode)InnerCurrent );
				}
			}
		};
	}

	/// <summary>
	/// Decimal complex type, with UnitPriceType2 as its counterpart.
	/// </summary>
	public class UnitPriceType : TypeBase
	{
		public static new ComplexType StaticInfo { get { return new ComplexType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_UnitPriceType ] ); } }
		
		#region Constructors and destructors
		public UnitPriceType ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors

		public decimal Value
		{
			get
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed ];
				// A price such as 19.99 stays exactly 19.99 as a decimal instead of becoming a
				// nearby binary fraction.
				return XmlTreeOperations.CastToDecimal( Node, memInfo );
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed ];
				// Writes the price back through the same member description the getter uses.
				XmlTreeOperations.SetValue( Node, memInfo, value );
			}
		} 

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner )
				: base( inner )
			{
			}
			public override object Current
			{
				get
				{
					// Wraps each inner node as a new UnitPriceType.
					return new UnitPriceType ( (XmlNode)InnerCurrent );
				}
			}
		};
	}

	/// <summary>
	/// Simple-type counterpart of UnitPriceType.
	/// </summary>
	public class UnitPriceType2 : TypeBase
	{
		public static new SimpleType StaticInfo { get { return new SimpleType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_UnitPriceType2 ] ); } }
		
		#region Constructors and destructors
		public UnitPriceType2 ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors
	}

	/// <summary>
	/// String-valued complex type; HTSSupplierType2 is its counterpart.
	/// </summary>
	public class HTSSupplierType : TypeBase
	{
		public static new ComplexType StaticInfo { get { return new ComplexType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_HTSSupplierType ] ); } }
		
		#region Constructors and destructors
		public HTSSupplierType ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors

		public string Value
		{
			get
			{
				// Reads the text through this type's own member index.
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed ];
				return XmlTreeOperations.CastToString( Node, memInfo );
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed ];
				XmlTreeOperations.SetValue( Node, memInfo, value );
			}
		} 

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner )
				: base( inner )
			{
			}
			public override object Current
			{
				get
				{
					// Wraps each inner node as a new HTSSupplierType.
					return new HTSSupplierType ( (XmlNode)InnerCurrent );
				}
			}
		};
	}

	/// <summary>
	/// Simple-type counterpart of HTSSupplierType.
	/// </summary>
	public class HTSSupplierType2 : TypeBase
	{
		public static new SimpleType StaticInfo { get { return new SimpleType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_HTSSupplierType2 ] ); } }
		
		#region Constructors and destructors
		public HTSSupplierType2 ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors
	}

	/// <summary>
	/// Decimal complex type with the same shape as CapacityType and UnitPriceType.
	/// </summary>
	public class DedicatedTimeType : TypeBase
	{
		public static new ComplexType StaticInfo { get { return new ComplexType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_DedicatedTimeType ] ); } }
		
		#region Constructors and destructors
		public DedicatedTimeType ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors

		public decimal Value
		{
			get
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed ];
				// Converts the text to decimal under this type's member description.
				return XmlTreeOperations.CastToDecimal( Node, memInfo );
			}
			set
			{
				MemberInfo memInfo = Quotation_Item_TypeInfo.binder.Members[ Quotation_Item_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed ];
				// Writes the decimal back as text through the same description.
				XmlTreeOperations.SetValue( Node, memInfo, value );
			}
		} 

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner )
				: base( inner )
			{
			}
			public override object Current
			{
				get
				{
					// Wraps each inner node as a new DedicatedTimeType.
					return new DedicatedTimeType ( (XmlNode)InnerCurrent );
				}
			}
		};
	}

	/// <summary>
	/// Simple-type counterpart of DedicatedTimeType, the last of these pairs.
	/// </summary>
	public class DedicatedTimeType2 : TypeBase
	{
		public static new SimpleType StaticInfo { get { return new SimpleType( Quotation_Item_TypeInfo.binder.Types[ Quotation_Item_TypeInfo._altova_ti_altova_DedicatedTimeType2 ] ); } }
		
		#region Constructors and destructors
		public DedicatedTimeType2 ( XmlNode init ) : base ( init )
		{
			instantiateMembers();
		}
		private void instantiateMembers ()
		{
		}
		#endregion // Constructors and destructors
	}

}
}

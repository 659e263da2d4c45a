using System;
using System.Xml;
using System.Collections;
using Altova.Types;

namespace XmlV2Class.Sales_Invoice_Service_Item
{
#region Global help functions


#endregion Global help functions
	#region SimpleType and ComplexType stuff
	
	/// <summary>
	/// The SerialNumberType type.
	/// </summary>
	public class SerialNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.ComplexType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_SerialNumberType ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public SerialNumberType(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
				
		/// <summary>
		/// Access the base type of this type through the Value property.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get { return new SerialNumberType( (System.Xml.XmlNode) InnerCurrent); }
			}
		}		
	} // SerialNumberType

	/// <summary>
	/// The SerialNumberType type.
	/// </summary>
	public class SerialNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.SimpleType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_SerialNumberType2 ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public SerialNumberType2(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
	} // SerialNumberType2

	/// <summary>
	/// The ProjectNameType type.
	/// </summary>
	public class ProjectNameType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.ComplexType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ProjectNameType ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public ProjectNameType(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
				
		/// <summary>
		/// Access the base type of this type through the Value property.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get { return new ProjectNameType( (System.Xml.XmlNode) InnerCurrent); }
			}
		}		
	} // ProjectNameType

	/// <summary>
	/// The ProjectNameType type.
	/// </summary>
	public class ProjectNameType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.SimpleType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ProjectNameType2 ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public ProjectNameType2(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
	} // ProjectNameType2

	/// <summary>
	/// The GroupNameType type.
	/// </summary>
	public class GroupNameType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.ComplexType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_GroupNameType ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public GroupNameType(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
				
		/// <summary>
		/// Access the base type of this type through the Value property.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get { return new GroupNameType( (System.Xml.XmlNode) InnerCurrent); }
			}
		}		
	} // GroupNameType

	/// <summary>
	/// The GroupNameType type.
	/// </summary>
	public class GroupNameType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.SimpleType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_GroupNameType2 ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public GroupNameType2(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
	} // GroupNameType2

	/// <summary>
	/// The FamilyNameType type.
	/// </summary>
	public class FamilyNameType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.ComplexType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_FamilyNameType ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public FamilyNameType(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
				
		/// <summary>
		/// Access the base type of this type through the Value property.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get { return new FamilyNameType( (System.Xml.XmlNode) InnerCurrent); }
			}
		}		
	} // FamilyNameType

	/// <summary>
	/// The FamilyNameType type.
	/// </summary>
	public class FamilyNameType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.SimpleType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_FamilyNameType2 ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public FamilyNameType2(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
	} // FamilyNameType2

	/// <summary>
	/// The CriticalLevelType type.
	/// </summary>
	public class CriticalLevelType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.ComplexType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_CriticalLevelType ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public CriticalLevelType(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
				
		/// <summary>
		/// Access the base type of this type through the Value property.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get { return new CriticalLevelType( (System.Xml.XmlNode) InnerCurrent); }
			}
		}		
	} // CriticalLevelType

	/// <summary>
	/// The CriticalLevelType type.
	/// </summary>
	public class CriticalLevelType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.SimpleType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_CriticalLevelType2 ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public CriticalLevelType2(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
	} // CriticalLevelType2

	/// <summary>
	/// The ToleranceType3 type.
	/// </summary>
	public class ToleranceType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.ComplexType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ToleranceType3 ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public ToleranceType3(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
				
		/// <summary>
		/// Access the base type of this type through the Value property.
		/// </summary>
		public decimal Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get { return new ToleranceType3( (System.Xml.XmlNode) InnerCurrent); }
			}
		}		
	} // ToleranceType3

	/// <summary>
	/// The ToleranceType4 type.
	/// </summary>
	public class ToleranceType4 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.SimpleType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ToleranceType4 ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public ToleranceType4(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
	} // ToleranceType4

	/// <summary>
	/// The CommentsType type.
	/// </summary>
	public class CommentsType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.ComplexType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_CommentsType ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public CommentsType(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
				
		/// <summary>
		/// Access the base type of this type through the Value property.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get { return new CommentsType( (System.Xml.XmlNode) InnerCurrent); }
			}
		}		
	} // CommentsType

	/// <summary>
	/// The CommentsType type.
	/// </summary>
	public class CommentsType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.SimpleType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_CommentsType2 ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public CommentsType2(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
	} // CommentsType2

	/// <summary>
	/// The RequisitionNumberType type.
	/// </summary>
	public class RequisitionNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.ComplexType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_RequisitionNumberType ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public RequisitionNumberType(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
				
		/// <summary>
		/// Access the base type of this type through the Value property.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get { return new RequisitionNumberType( (System.Xml.XmlNode) InnerCurrent); }
			}
		}		
	} // RequisitionNumberType

	/// <summary>
	/// The RequisitionNumberType type.
	/// </summary>
	public class RequisitionNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.SimpleType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_RequisitionNumberType2 ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public RequisitionNumberType2(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
	} // RequisitionNumberType2

	/// <summary>
	/// The AreaType type.
	/// </summary>
	public class AreaType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.ComplexType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_AreaType ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public AreaType(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
				
		/// <summary>
		/// Access the base type of this type through the Value property.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get { return new AreaType( (System.Xml.XmlNode) InnerCurrent); }
			}
		}		
	} // AreaType

	/// <summary>
	/// The AreaType type.
	/// </summary>
	public class AreaType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.SimpleType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_AreaType2 ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public AreaType2(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
	} // AreaType2

	/// <summary>
	/// The SpotBuyCauseType type.
	/// </summary>
	public class SpotBuyCauseType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.ComplexType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_SpotBuyCauseType ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public SpotBuyCauseType(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
				
		/// <summary>
		/// Access the base type of this type through the Value property.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}		

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get { return new SpotBuyCauseType( (System.Xml.XmlNode) InnerCurrent); }
			}
		}		
	} // SpotBuyCauseType

	/// <summary>
	/// The SpotBuyCauseType type.
	/// </summary>
	public class SpotBuyCauseType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.SimpleType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_SpotBuyCauseType2 ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public SpotBuyCauseType2(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
	} // SpotBuyCauseType2

	/// <summary>
	/// The OrderTypeType type.
	/// </summary>
	public class OrderTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get {
				return new Altova.Xml.Meta.ComplexType
					     (Sales_Invoice_Service_Item_TypeInfo.binder.Types[
					      Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_OrderTypeType ]);		
			}
		}
		
		/// <summary>
		/// Initializes the XmlNode on which this object was constructed on.
		/// If no XmlNode was supplied, DOM initializes the XmlNode that corresponds
		/// to the type of this object and calles InstantiateMembers(). 
		/// </summary>
		public OrderTypeType(System.Xml.XmlNode init) : base(init)
		{
									
			instantiateMembers(); 											
		}

		/// <summary>
		/// For all members that are initialized in the constructor of this object
		/// instantiate those members.
		/// </summary>
		private void instantiateMembers()
		{
		}		
				
		public enum EnumValues 
		{
			eOPEN, 
			eCLOSED,
			Invalid = -1
		}
		
		/// <summary>
		/// Access the base type of this type through the EnumValues property.
		/// </summary>
		public OrderTypeType.EnumValues EnumerationValue
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];

				return (EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(
					memberInfo,      // member info
					Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo),	// enumeration string
					0, 2);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				if (value >= 0 && value < (EnumValues) 2) Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, 
					memberInfo.DataType.facets[ (int) value ].stringValue); 
				else throw new System.IndexOutOfRangeException(); 
			}
		}				

		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo =
					Sales_Invoice_Service_Item_TypeInfo.binder.Members[
					Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}		
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node,
				"xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderType", ""));
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get { return new OrderTypeType( (System.Xml.XmlNode) InnerCurrent); }
			}
		}
		
	} // OrderTypeType

	#endregion
} // XmlV2Class.Sales_Invoice_Service_Item

using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.MaterialStructureActual
{
	#region Forward declarations
	#endregion


	///<summary>Represents the ehp1:GroupName element.</summary>
	public class GroupNameType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_GroupNameType] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new GroupNameType instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public GroupNameType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region // Value
		public string Value {									// getter/setter for string child node 
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, _mi);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, _mi ,value);
			}
		}
		#endregion

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) {}
			public override object Current 
			{ 
				get
				{ 
					return new GroupNameType((XmlNode) InnerCurrent); 
				}
			}
		}
	}

	///<summary>Represents the GroupName element.</summary>
	public class GroupNameType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_GroupNameType2] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new GroupNameType2 instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public GroupNameType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors
	}

	///<summary>Represents the ehp1:FamilyName element.</summary>
	public class FamilyNameType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_FamilyNameType] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new FamilyNameType instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public FamilyNameType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region // Value
		public string Value {									// getter/setter for string child node 
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, _mi);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, _mi ,value);
			}
		}
		#endregion

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) {}
			public override object Current 
			{ 
				get
				{ 
					return new FamilyNameType((XmlNode) InnerCurrent); 
				}
			}
		}
	}

	///<summary>Represents the FamilyName element.</summary>
	public class FamilyNameType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_FamilyNameType2] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new FamilyNameType2 instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public FamilyNameType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors
	}

	///<summary>Represents the ehp1:CriticalLevel element.</summary>
	public class CriticalLevelType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_CriticalLevelType] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new CriticalLevelType instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public CriticalLevelType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region // Value
		public string Value {									// getter/setter for string child node 
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, _mi);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, _mi ,value);
			}
		}
		#endregion

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) {}
			public override object Current 
			{ 
				get
				{ 
					return new CriticalLevelType((XmlNode) InnerCurrent); 
				}
			}
		}
	}

	///<summary>Represents the CriticalLevel element.</summary>
	public class CriticalLevelType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_CriticalLevelType2] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new CriticalLevelType2 instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public CriticalLevelType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors
	}
	///<summary>Represents the ehp1:Tolerance element.</summary>
	public class ToleranceType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_ToleranceType3] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new ToleranceType3 instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public ToleranceType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region // Value
		public decimal Value {									// getter/setter for decimal child node 
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(Node, _mi);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, _mi ,value);
			}
		}
		#endregion

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) {}
			public override object Current 
			{ 
				get
				{ 
					return new ToleranceType3((XmlNode) InnerCurrent); 
				}
			}
		}
	}

	///<summary>Represents the Tolerance element.</summary>
	public class ToleranceType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_ToleranceType4] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new ToleranceType4 instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public ToleranceType4(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors
	}

	///<summary>Represents the ehp1:Incoterm element of type ehp1:IncotermType.</summary>
	public class IncotermType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_IncotermType] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new IncotermType instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public IncotermType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region // EnumerationValue	

		public enum EnumValues
		{
			eCFR	,
			eCIF	,
			eCIP	,
			eCOL	,
			eCPT	,
			eDAF	,
			eDAP	,
			eDAT	,
			eDDP	,
			eDDU	,
			eDEQ	,
			eDES	,
			eEXW	,
			eFAS	,
			eFCA	,
			eFOB	,
			eN_A	,
			ePPA	,
			ePPD	,
			
			Invalid = -1
		};
		public EnumValues EnumerationValue {
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				return (IncotermType.EnumValues)GetEnumerationIndex(_mi, XmlTreeOperations.CastToString(Node, _mi), 0, 19);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				if (value <= EnumValues.Invalid || value >= (EnumValues)19)
					throw new IndexOutOfRangeException();
				XmlTreeOperations.SetValue(Node, _mi ,_mi.DataType.facets[(int)value].stringValue);
			}
		}
		#endregion

		#region // Value
		public string Value {									// getter/setter for string child node 
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, _mi);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, _mi ,value);
			}
		}
		#endregion

		///<summary> Sets the xsi:type attribute to the correct value. You should call this member after creating an element that maps to this type.</summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Incoterm", ""));
		}
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) {}
			public override object Current 
			{ 
				get
				{ 
					return new IncotermType((XmlNode) InnerCurrent); 
				}
			}
		}
	}

	///<summary>Represents the ehp1:Comments element.</summary>
	public class CommentsType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_CommentsType] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new CommentsType instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public CommentsType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region // Value
		public string Value {									// getter/setter for string child node 
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, _mi);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, _mi ,value);
			}
		}
		#endregion

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) {}
			public override object Current 
			{ 
				get
				{ 
					return new CommentsType((XmlNode) InnerCurrent); 
				}
			}
		}
	}

	///<summary>Represents the Comments element.</summary>
	public class CommentsType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_CommentsType2] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new CommentsType2 instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public CommentsType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors
	}
	
	///<summary>Represents the ehp1:RequisitionNumber element.</summary>
	public class RequisitionNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_RequisitionNumberType] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new RequisitionNumberType instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public RequisitionNumberType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region // Value
		public string Value {									// getter/setter for string child node 
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, _mi);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, _mi ,value);
			}
		}
		#endregion

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) {}
			public override object Current 
			{ 
				get
				{ 
					return new RequisitionNumberType((XmlNode) InnerCurrent); 
				}
			}
		}
	}

	///<summary>Represents the RequisitionNumber element.</summary>
	public class RequisitionNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_RequisitionNumberType2] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new RequisitionNumberType2 instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public RequisitionNumberType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors
	}

	///<summary>Represents the ehp1:Area element.</summary>
	public class AreaType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_AreaType] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new AreaType instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public AreaType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region // Value
		public string Value {									// getter/setter for string child node 
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, _mi);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, _mi ,value);
			}
		}
		#endregion

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) {}
			public override object Current 
			{ 
				get
				{ 
					return new AreaType((XmlNode) InnerCurrent); 
				}
			}
		}
	}

	///<summary>Represents the Area element.</summary>
	public class AreaType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_AreaType2] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new AreaType2 instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public AreaType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors
	}

	///<summary>Represents the ehp1:SpotBuyCause element.</summary>
	public class SpotBuyCauseType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_SpotBuyCauseType] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new SpotBuyCauseType instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public SpotBuyCauseType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region // Value
		public string Value {									// getter/setter for string child node 
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, _mi);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, _mi ,value);
			}
		}
		#endregion

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) {}
			public override object Current 
			{ 
				get
				{ 
					return new SpotBuyCauseType((XmlNode) InnerCurrent); 
				}
			}
		}
	}

	///<summary>Represents the SpotBuyCause element.</summary>
	public class SpotBuyCauseType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_SpotBuyCauseType2] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new SpotBuyCauseType2 instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public SpotBuyCauseType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors
	}

	///<summary>Represents the ehp1:OrderType element of type ehp1:OrderTypeType.</summary>
	public class OrderTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_OrderTypeType] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new OrderTypeType instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public OrderTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region // EnumerationValue	

		public enum EnumValues
		{
			eOPEN	,
			eCLOSED	,
			
			Invalid = -1
		};
		public EnumValues EnumerationValue {
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				return (OrderTypeType.EnumValues)GetEnumerationIndex(_mi, XmlTreeOperations.CastToString(Node, _mi), 0, 2);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				if (value <= EnumValues.Invalid || value >= (EnumValues)2)
					throw new IndexOutOfRangeException();
				XmlTreeOperations.SetValue(Node, _mi ,_mi.DataType.facets[(int)value].stringValue);
			}
		}
		#endregion

		#region // Value
		public string Value {									// getter/setter for string child node 
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, _mi);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, _mi ,value);
			}
		}
		#endregion

		///<summary> Sets the xsi:type attribute to the correct value. You should call this member after creating an element that maps to this type.</summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderType", ""));
		}
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) {}
			public override object Current 
			{ 
				get
				{ 
					return new OrderTypeType((XmlNode) InnerCurrent); 
				}
			}
		}
	}

	///<summary>Represents the ehp1:OrderClassification element of type ehp1:OrderClassificationType.</summary>
	public class OrderClassificationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_OrderClassificationType] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new OrderClassificationType instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public OrderClassificationType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region // EnumerationValue	

		public enum EnumValues
		{
			eM	,
			eS	,
			
			Invalid = -1
		};
		public EnumValues EnumerationValue {
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				return (OrderClassificationType.EnumValues)GetEnumerationIndex(_mi, XmlTreeOperations.CastToString(Node, _mi), 0, 2);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				if (value <= EnumValues.Invalid || value >= (EnumValues)2)
					throw new IndexOutOfRangeException();
				XmlTreeOperations.SetValue(Node, _mi ,_mi.DataType.facets[(int)value].stringValue);
			}
		}
		#endregion

		#region // Value
		public string Value {									// getter/setter for string child node 
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, _mi);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, _mi ,value);
			}
		}
		#endregion

		///<summary> Sets the xsi:type attribute to the correct value. You should call this member after creating an element that maps to this type.</summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderClassification", ""));
		}
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) {}
			public override object Current 
			{ 
				get
				{ 
					return new OrderClassificationType((XmlNode) InnerCurrent); 
				}
			}
		}
	}

	///<summary>Represents the ehp1:CostCenterNumber element.</summary>
	public class CostCenterNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_CostCenterNumberType] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new CostCenterNumberType instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public CostCenterNumberType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region // Value
		public string Value {									// getter/setter for string child node 
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, _mi);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, _mi ,value);
			}
		}
		#endregion

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) {}
			public override object Current 
			{ 
				get
				{ 
					return new CostCenterNumberType((XmlNode) InnerCurrent); 
				}
			}
		}
	}

	///<summary>Represents the CostCenterNumber element.</summary>
	public class CostCenterNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_CostCenterNumberType2] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new CostCenterNumberType2 instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public CostCenterNumberType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors
	}

	///<summary>Represents the ehp1:LedgerAccountNumber element.</summary>
	public class LedgerAccountNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_LedgerAccountNumberType] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new LedgerAccountNumberType instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public LedgerAccountNumberType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region // Value
		public string Value {									// getter/setter for string child node 
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, _mi);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, _mi ,value);
			}
		}
		#endregion

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) {}
			public override object Current 
			{ 
				get
				{ 
					return new LedgerAccountNumberType((XmlNode) InnerCurrent); 
				}
			}
		}
	}

	///<summary>Represents the LedgerAccountNumber element.</summary>
	public class LedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_LedgerAccountNumberType2] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new LedgerAccountNumberType2 instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public LedgerAccountNumberType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors
	}
	///<summary>Represents the ehp1:SubLedgerAccountNumber element.</summary>
	public class SubLedgerAccountNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new SubLedgerAccountNumberType instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public SubLedgerAccountNumberType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region // Value
		public string Value {									// getter/setter for string child node 
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, _mi);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, _mi ,value);
			}
		}
		#endregion

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) {}
			public override object Current 
			{ 
				get
				{ 
					return new SubLedgerAccountNumberType((XmlNode) InnerCurrent); 
				}
			}
		}
	}

	///<summary>Represents the SubLedgerAccountNumber element.</summary>
	public class SubLedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType2] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new SubLedgerAccountNumberType2 instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public SubLedgerAccountNumberType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors
	}
	///<summary>Represents the ehp1:WarehouseNumber element.</summary>
	public class WarehouseNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_WarehouseNumberType] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new WarehouseNumberType instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public WarehouseNumberType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors

		#region // Value
		public string Value {									// getter/setter for string child node 
			get {		
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, _mi);
			}
			set {
				Altova.TypeInfo.MemberInfo _mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, _mi ,value);
			}
		}
		#endregion

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) {}
			public override object Current 
			{ 
				get
				{ 
					return new WarehouseNumberType((XmlNode) InnerCurrent); 
				}
			}
		}
	}

	///<summary>Represents the WarehouseNumber element.</summary>
	public class WarehouseNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_WarehouseNumberType2] ); }
		}


		#region Constructors and destructors
		///<summary> Creates a new WarehouseNumberType2 instance. You should call this constructor only from custom code sections within a constructor. </summary>
		public WarehouseNumberType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Constructors and destructors
	}
}

namespace XmlV2Class.WMS_Reception {
	using System;
	
	using Altova.Types;
	
	///<summary>A C# class representing the HTSPlantType complex type.</summary>
	public class HTSPlantType : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_HTSPlantType]); }
		}
		
		/// <summary>Initialize this instance of HTSPlantType.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public HTSPlantType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
		
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
			}
		}
		
		/// <summary>The Enumerator class for HTSPlantType.</summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get {
					return new HTSPlantType((System.Xml.XmlNode) InnerCurrent); 
				}
			}
		}
	}
	
	///<summary>A C# class representing the HTSPlantType2 simple type.</summary>
	public class HTSPlantType2 : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_HTSPlantType2]); }
		}
		
		/// <summary>Initialize this instance of HTSPlantType2.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public HTSPlantType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
	}
	
	///<summary>A C# class representing the TypeOfMaterialType complex type.</summary>
	public class TypeOfMaterialType : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_TypeOfMaterialType]); }
		}
		
		/// <summary>Initialize this instance of TypeOfMaterialType.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public TypeOfMaterialType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
		
		public TypeOfMaterialType.EnumValues EnumerationValue {
			get {
				const int facets_length = 6;
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				return (TypeOfMaterialType.EnumValues) GetEnumerationIndex(_memberInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo), 0, facets_length);
			}
			set {
				const int facets_length = 6;
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				if ((int) value >= 0 && (int) value < facets_length)
					Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, _memberInfo.DataType.facets[(int) value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
			}
		}
		
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeOfMaterial", ""));
		}
		
		/// <summary>The Enumerator class for TypeOfMaterialType.</summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get {
					return new TypeOfMaterialType((System.Xml.XmlNode) InnerCurrent); 
				}
			}
		}
		public enum EnumValues {
			/// <summary>Enumeration value 'eFERT'.</summary>
			eFERT,
			/// <summary>Enumeration value 'eHALB'.</summary>
			eHALB,
			/// <summary>Enumeration value 'eZERS'.</summary>
			eZERS,
			/// <summary>Enumeration value 'eZFHM'.</summary>
			eZFHM,
			/// <summary>Enumeration value 'eZHIB'.</summary>
			eZHIB,
			/// <summary>Enumeration value 'eZROH'.</summary>
			eZROH,
			/// <summary>Represents an invalid enumeration value.</summary>
			Invalid = -1
		}
	}
	
	///<summary>A C# class representing the SerialNumberType complex type.</summary>
	public class SerialNumberType : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_SerialNumberType]); }
		}
		
		/// <summary>Initialize this instance of SerialNumberType.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public SerialNumberType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
		
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
			}
		}
		
		/// <summary>The Enumerator class for SerialNumberType.</summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get {
					return new SerialNumberType((System.Xml.XmlNode) InnerCurrent); 
				}
			}
		}
	}
	
	///<summary>A C# class representing the SerialNumberType2 simple type.</summary>
	public class SerialNumberType2 : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_SerialNumberType2]); }
		}
		
		/// <summary>Initialize this instance of SerialNumberType2.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public SerialNumberType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
	}
	
	///<summary>A C# class representing the ProjectNameType complex type.</summary>
	public class ProjectNameType : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_ProjectNameType]); }
		}
		
		/// <summary>Initialize this instance of ProjectNameType.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public ProjectNameType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
		
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
			}
		}
		
		/// <summary>The Enumerator class for ProjectNameType.</summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get {
					return new ProjectNameType((System.Xml.XmlNode) InnerCurrent); 
				}
			}
		}
	}
	
	///<summary>A C# class representing the ProjectNameType2 simple type.</summary>
	public class ProjectNameType2 : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_ProjectNameType2]); }
		}
		
		/// <summary>Initialize this instance of ProjectNameType2.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public ProjectNameType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
	}
	
	///<summary>A C# class representing the GroupNameType complex type.</summary>
	public class GroupNameType : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_GroupNameType]); }
		}
		
		/// <summary>Initialize this instance of GroupNameType.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public GroupNameType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
		
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
			}
		}
		
		/// <summary>The Enumerator class for GroupNameType.</summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get {
					return new GroupNameType((System.Xml.XmlNode) InnerCurrent); 
				}
			}
		}
	}
	
	///<summary>A C# class representing the GroupNameType2 simple type.</summary>
	public class GroupNameType2 : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_GroupNameType2]); }
		}
		
		/// <summary>Initialize this instance of GroupNameType2.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public GroupNameType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
	}
	
	///<summary>A C# class representing the FamilyNameType complex type.</summary>
	public class FamilyNameType : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_FamilyNameType]); }
		}
		
		/// <summary>Initialize this instance of FamilyNameType.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public FamilyNameType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
		
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
			}
		}
		
		/// <summary>The Enumerator class for FamilyNameType.</summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get {
					return new FamilyNameType((System.Xml.XmlNode) InnerCurrent); 
				}
			}
		}
	}
	
	///<summary>A C# class representing the FamilyNameType2 simple type.</summary>
	public class FamilyNameType2 : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_FamilyNameType2]); }
		}
		
		/// <summary>Initialize this instance of FamilyNameType2.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public FamilyNameType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
	}
	
	///<summary>A C# class representing the CriticalLevelType complex type.</summary>
	public class CriticalLevelType : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_CriticalLevelType]); }
		}
		
		/// <summary>Initialize this instance of CriticalLevelType.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public CriticalLevelType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
		
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
			}
		}
		
		/// <summary>The Enumerator class for CriticalLevelType.</summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get {
					return new CriticalLevelType((System.Xml.XmlNode) InnerCurrent); 
				}
			}
		}
	}
	
	///<summary>A C# class representing the CriticalLevelType2 simple type.</summary>
	public class CriticalLevelType2 : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_CriticalLevelType2]); }
		}
		
		/// <summary>Initialize this instance of CriticalLevelType2.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public CriticalLevelType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
	}
	
	///<summary>A C# class representing the ToleranceType3 complex type.</summary>
	public class ToleranceType3 : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_ToleranceType3]); }
		}
		
		/// <summary>Initialize this instance of ToleranceType3.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public ToleranceType3(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
		
		public decimal Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
			}
		}
		
		/// <summary>The Enumerator class for ToleranceType3.</summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get {
					return new ToleranceType3((System.Xml.XmlNode) InnerCurrent); 
				}
			}
		}
	}
	
	///<summary>A C# class representing the ToleranceType4 simple type.</summary>
	public class ToleranceType4 : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_ToleranceType4]); }
		}
		
		/// <summary>Initialize this instance of ToleranceType4.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public ToleranceType4(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
	}
	
	///<summary>A C# class representing the CommentsType complex type.</summary>
	public class CommentsType : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_CommentsType]); }
		}
		
		/// <summary>Initialize this instance of CommentsType.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public CommentsType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
		
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
			}
		}
		
		/// <summary>The Enumerator class for CommentsType.</summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get {
					return new CommentsType((System.Xml.XmlNode) InnerCurrent); 
				}
			}
		}
	}
	
	///<summary>A C# class representing the CommentsType2 simple type.</summary>
	public class CommentsType2 : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_CommentsType2]); }
		}
		
		/// <summary>Initialize this instance of CommentsType2.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public CommentsType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
	}
	
	///<summary>A C# class representing the RequisitionNumberType complex type.</summary>
	public class RequisitionNumberType : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_RequisitionNumberType]); }
		}
		
		/// <summary>Initialize this instance of RequisitionNumberType.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public RequisitionNumberType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
		
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
			}
		}
		
		/// <summary>The Enumerator class for RequisitionNumberType.</summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get {
					return new RequisitionNumberType((System.Xml.XmlNode) InnerCurrent); 
				}
			}
		}
	}
	
	///<summary>A C# class representing the RequisitionNumberType2 simple type.</summary>
	public class RequisitionNumberType2 : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_RequisitionNumberType2]); }
		}
		
		/// <summary>Initialize this instance of RequisitionNumberType2.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public RequisitionNumberType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
	}
	
	///<summary>A C# class representing the AreaType complex type.</summary>
	public class AreaType : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_AreaType]); }
		}
		
		/// <summary>Initialize this instance of AreaType.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public AreaType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
		
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
			}
		}
		
		/// <summary>The Enumerator class for AreaType.</summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get {
					return new AreaType((System.Xml.XmlNode) InnerCurrent); 
				}
			}
		}
	}
	
	///<summary>A C# class representing the AreaType2 simple type.</summary>
	public class AreaType2 : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_AreaType2]); }
		}
		
		/// <summary>Initialize this instance of AreaType2.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public AreaType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
	}
	
	///<summary>A C# class representing the SpotBuyCauseType complex type.</summary>
	public class SpotBuyCauseType : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_SpotBuyCauseType]); }
		}
		
		/// <summary>Initialize this instance of SpotBuyCauseType.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public SpotBuyCauseType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
		
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo _memberInfo = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
			}
		}
		
		/// <summary>The Enumerator class for SpotBuyCauseType.</summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get {
					return new SpotBuyCauseType((System.Xml.XmlNode) InnerCurrent); 
				}
			}
		}
	}
	
	///<summary>A C# class representing the SpotBuyCauseType2 simple type.</summary>
	public class SpotBuyCauseType2 : Altova.Xml.TypeBase {
		/// <summary>Returns an XML Type Meta-definition object for this class' associated XML type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_SpotBuyCauseType2]); }
		}
		
		/// <summary>Initialize this instance of SpotBuyCauseType2.</summary>
		/// <param name="init">The value to initialize this class with.</param>
		public SpotBuyCauseType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>Initialize members of this class (if any)</summary>
		private void instantiateMembers() {
			
		}
	}
}

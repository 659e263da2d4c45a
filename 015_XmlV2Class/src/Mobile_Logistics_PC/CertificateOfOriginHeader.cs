using System;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.CertificateOfOriginHeader
{
	///<summary>Complex type "TypeOfMaterialType".</summary>
	///<remarks>
	///<par>Namespace: urn:StorageCertificate.Altova.com</par>
	///<par>Used by (1 element): <see cref="XmlV2Class.CertificateOfOriginHeader.Root.TypeOfMaterial" /></par>
	///</remarks>
	public class TypeOfMaterialType : TypeBase
	{
		#region Static type information

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_TypeOfMaterialType]); }
		}

		#endregion	// Static type information
	
		#region Constructors

		public TypeOfMaterialType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// clears the element
		private void instantiateMembers() {
		}


		#endregion	// Constructors

		#region Enumeration mapping

		/// <summary>An enumeration facet for enumerating legal values of type TypeOfMaterialType</summary>
		public enum EnumValues {
			///<summary>Content value: FERT</summary>
			eFERT,
			///<summary>Content value: HALB</summary>
			eHALB,
			///<summary>Content value: ZERS</summary>
			eZERS,
			///<summary>Content value: ZFHM</summary>
			eZFHM,
			///<summary>Content value: ZHIB</summary>
			eZHIB,
			///<summary>Content value: ZROH</summary>
			eZROH,
			///<summary>Node value does not correspond to facet enumeration</summary>
			Invalid = -1
		};

        /// <summary>This property takes an integer from the EnumValues enumeration.
		/// The enumeration must have a value space facet that corresponds to the text value of the node.</summary>
		public EnumValues EnumerationValue {
			get { 
			    Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 6);
			} 
			set { 
		    	Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				if ((int)value >= 0 && (int)value < 6)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			} 
		}

		#endregion	// Enumeration mapping

		/// <summary>Gets or sets the string value of the node.</summary>
		public string Value {
			get { 
			    Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			} 
			set { 
		    	Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			} 
		}

		/// <summary>Sets the xsi:type attribute's value.</summary>
		public void SetXsiType() {
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeOfMaterial",""));
		}


		#region Substitution group utility methods

		internal new class Enumerator : EnumeratorBase 
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get { return new TypeOfMaterialType((System.Xml.XmlNode)InnerCurrent); }  
			}
		}

		#endregion	// Substitution group utility methods
	}
	///<summary>Complex type "SerialNumberType".</summary>
	///<remarks>
	///<par>Namespace: urn:StorageCertificate.Altova.com</par>
	///<par>Used by (1 element): <see cref="XmlV2Class.CertificateOfOriginHeader.Root.SerialNumber" /></par>
	///</remarks>
	public class SerialNumberType : TypeBase
	{
		#region Static type information

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_SerialNumberType]); }
		}

		#endregion	// Static type information
	
		#region Constructors

		public SerialNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// clears the element
		private void instantiateMembers() {
		}


		#endregion	// Constructors

		/// <summary>Gets or sets the string value of the node.</summary>
		public string Value {
			get { 
			    Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			} 
			set { 
		    	Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			} 
		}


		#region Substitution group utility methods

		internal new class Enumerator : EnumeratorBase 
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get { return new SerialNumberType((System.Xml.XmlNode)InnerCurrent); }  
			}
		}

		#endregion	// Substitution group utility methods
	}
	///<summary>Simple type "SerialNumberType2".</summary>
	///<remarks>
	///<par>Namespace: urn:StorageCertificate.Altova.com</par>
	///<par>Base type name and description: xs:normalizedString</par>
	///<par>Used by (1 element): <see cref="XmlV2Class.CertificateOfOriginHeader.Root.SerialNumber1" /></par>
	///</remarks>
	public class SerialNumberType2 : TypeBase
	{
		#region Static type information

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_SerialNumberType2]); }
		}

		#endregion	// Static type information
	
		#region Constructors

		public SerialNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// clears the element
		private void instantiateMembers() {
		}


		#endregion	// Constructors

	}
	///<summary>Complex type "ProjectNameType".</summary>
	///<remarks>
	///<par>Namespace: urn:StorageCertificate.Altova.com</par>
	///<par>Used by (1 element): <see cref="XmlV2Class.CertificateOfOriginHeader.Root.Project" /></par>
	///</remarks>
	public class ProjectNameType : TypeBase
	{
		#region Static type information

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ProjectNameType]); }
		}

		#endregion	// Static type information
	
		#region Constructors

		public ProjectNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// clears the element
		private void instantiateMembers() {
		}


		#endregion	// Constructors

		/// <summary>Gets or sets the string value of the node.</summary>
		public string Value {
			get { 
			    Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			} 
			set { 
		    	Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			} 
		}


		#region Substitution group utility methods

		internal new class Enumerator : EnumeratorBase 
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get { return new ProjectNameType((System.Xml.XmlNode)InnerCurrent); }  
			}
		}

		#endregion	// Substitution group utility methods
	}
	///<summary>Simple type "ProjectNameType2".</summary>
	///<remarks>
	///<par>Namespace: urn:StorageCertificate.Altova.com</par>
	///<par>Base type name and description: xs:normalizedString</par>
	///<par>Used by (1 element): <see cref="XmlV2Class.CertificateOfOriginHeader.Root.Project1" /></par>
	///</remarks>
	public class ProjectNameType2 : TypeBase
	{
		#region Static type information

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ProjectNameType2]); }
		}

		#endregion	// Static type information
	
		#region Constructors

		public ProjectNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// clears the element
		private void instantiateMembers() {
		}


		#endregion	// Constructors

	}
	///<summary>Complex type "GroupNameType".</summary>
	///<remarks>
	///<par>Namespace: urn:StorageCertificate.Altova.com</par>
	///<par>Used by (1 element): <see cref="XmlV2Class.CertificateOfOriginHeader.Root.Group" /></par>
	///</remarks>
	public class GroupNameType : TypeBase
	{
		#region Static type information

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_GroupNameType]); }
		}

		#endregion	// Static type information
	
		#region Constructors

		public GroupNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// clears the element
		private void instantiateMembers() {
		}


		#endregion	// Constructors

		/// <summary>Gets or sets the string value of the node.</summary>
		public string Value {
			get { 
			    Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			} 
			set { 
		    	Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			} 
		}


		#region Substitution group utility methods

		internal new class Enumerator : EnumeratorBase 
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get { return new GroupNameType((System.Xml.XmlNode)InnerCurrent); }  
			}
		}

		#endregion	// Substitution group utility methods
	}
	///<summary>Simple type "GroupNameType2".</summary>
	///<remarks>
	///<par>Namespace: urn:StorageCertificate.Altova.com</par>
	///<par>Base type name and description: xs:normalizedString</par>
	///<par>Used by (1 element): <see cref="XmlV2Class.CertificateOfOriginHeader.Root.Group1" /></par>
	///</remarks>
	public class GroupNameType2 : TypeBase
	{
		#region Static type information

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_GroupNameType2]); }
		}

		#endregion	// Static type information
	
		#region Constructors

		public GroupNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// clears the element
		private void instantiateMembers() {
		}


		#endregion	// Constructors

	}
	///<summary>Complex type "FamilyNameType".</summary>
	///<remarks>
	///<par>Namespace: urn:StorageCertificate.Altova.com</par>
	///<par>Used by (1 element): <see cref="XmlV2Class.CertificateOfOriginHeader.Root.ProductFamilyID" /></par>
	///</remarks>
	public class FamilyNameType : TypeBase
	{
		#region Static type information

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_FamilyNameType]); }
		}

		#endregion	// Static type information
	
		#region Constructors

		public FamilyNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// clears the element
		private void instantiateMembers() {
		}


		#endregion	// Constructors

		/// <summary>Gets or sets the string value of the node.</summary>
		public string Value {
			get { 
			    Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			} 
			set { 
		    	Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			} 
		}


		#region Substitution group utility methods

		internal new class Enumerator : EnumeratorBase 
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get { return new FamilyNameType((System.Xml.XmlNode)InnerCurrent); }  
			}
		}

		#endregion	// Substitution group utility methods
	}
	///<summary>Simple type "FamilyNameType2".</summary>
	///<remarks>
	///<par>Namespace: urn:StorageCertificate.Altova.com</par>
	///<par>Base type name and description: xs:normalizedString</par>
	///<par>Used by (1 element): <see cref="XmlV2Class.CertificateOfOriginHeader.Root.ProductFamilyID1" /></par>
	///</remarks>
	public class FamilyNameType2 : TypeBase
	{
		#region Static type information

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_FamilyNameType2]); }
		}

		#endregion	// Static type information
	
		#region Constructors

		public FamilyNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// clears the element
		private void instantiateMembers() {
		}


		#endregion	// Constructors

	}
	///<summary>Complex type "CriticalLevelType".</summary>
	///<remarks>
	///<par>Namespace: urn:StorageCertificate.Altova.com</par>
	///<par>Used by (1 element): <see cref="XmlV2Class.CertificateOfOriginHeader.Root.Status" /></par>
	///</remarks>
	public class CriticalLevelType : TypeBase
	{
		#region Static type information

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_CriticalLevelType]); }
		}

		#endregion	// Static type information
	
		#region Constructors

		public CriticalLevelType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// clears the element
		private void instantiateMembers() {
		}


		#endregion	// Constructors

		/// <summary>Gets or sets the string value of the node.</summary>
		public string Value {
			get { 
			    Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			} 
			set { 
		    	Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			} 
		}


		#region Substitution group utility methods

		internal new class Enumerator : EnumeratorBase 
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get { return new CriticalLevelType((System.Xml.XmlNode)InnerCurrent); }  
			}
		}

		#endregion	// Substitution group utility methods
	}
	///<summary>Simple type "CriticalLevelType2".</summary>
	///<remarks>
	///<par>Namespace: urn:StorageCertificate.Altova.com</par>
	///<par>Base type name and description: xs:normalizedString</par>
	///<par>Used by (1 element): <see cref="XmlV2Class.CertificateOfOriginHeader.Root.Status1" /></par>
	///</remarks>
	public class CriticalLevelType2 : TypeBase
	{
		#region Static type information

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_CriticalLevelType2]); }
		}

		#endregion	// Static type information
	
		#region Constructors

		public CriticalLevelType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// clears the element
		private void instantiateMembers() {
		}


		#endregion	// Constructors

	}
	///<summary>Complex type "ToleranceType".</summary>
	///<remarks>
	///<par>Namespace: urn:StorageCertificate.Altova.com</par>
	///<par>Used by (1 element): <see cref="XmlV2Class.CertificateOfOriginHeader.Root.Tolerance" /></par>
	///</remarks>
	public class ToleranceType : TypeBase
	{
		#region Static type information

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ToleranceType]); }
		}

		#endregion	// Static type information
	
		#region Constructors

		public ToleranceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// clears the element
		private void instantiateMembers() {
		}


		#endregion	// Constructors

		/// <summary>Gets or sets the decimal value of the node.</summary>
		public decimal Value {
			get { 
			    Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(Node, mi);
			} 
			set { 
		    	Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			} 
		}


		#region Substitution group utility methods

		internal new class Enumerator : EnumeratorBase 
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get { return new ToleranceType((System.Xml.XmlNode)InnerCurrent); }  
			}
		}

		#endregion	// Substitution group utility methods
	}
	///<summary>Simple type "ToleranceType2".</summary>
	///<remarks>
	///<par>Namespace: urn:StorageCertificate.Altova.com</par>
	///<par>Base type name and description: xs:normalizedString</par>
	///<par>Used by (1 element): <see cref="XmlV2Class.CertificateOfOriginHeader.Root.Tolerance1" /></par>
	///</remarks>
	public class ToleranceType2 : TypeBase
	{
		#region Static type information

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ToleranceType2]); }
		}

		#endregion	// Static type information
	
		#region Constructors

		public ToleranceType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// clears the element
		private void instantiateMembers() {
		}


		#endregion	// Constructors

	}
	///<summary>Complex type "LogMessageType".</summary>
	///<remarks>
	///<par>Namespace: urn:StorageCertificate.Altova.com</par>
	///<par>Used by (1 element): <see cref="XmlV2Class.CertificateOfOriginHeader.Root.LogMessage" /></par>
	///</remarks>
	public class LogMessageType : TypeBase
	{
		#region Static type information

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_LogMessageType]); }
		}

		#endregion	// Static type information
	
		#region Constructors

		public LogMessageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// clears the element
		private void instantiateMembers() {
		}


		#endregion	// Constructors

		#region Enumeration mapping

		/// <summary>An enumeration facet for enumerating legal values of type LogMessageType</summary>
		public enum EnumValues {
			///<summary>Content value: ERROR</summary>
			eERROR,
			///<summary>Content value: OK</summary>
			eOK,
			///<summary>Content value: USER_PASSWORD_NOT_AUTHORIZED</summary>
			eUSER_PASSWORD_NOT_AUTHORIZED,
			///<summary>Content value: XML_NOT_VALID</summary>
			eXML_NOT_VALID,
			///<summary>Node value does not correspond to facet enumeration</summary>
			Invalid = -1
		};

        /// <summary>This property takes an integer from the EnumValues enumeration.
		/// The enumeration must have a value space facet that corresponds to the text value of the node.</summary>
		public EnumValues EnumerationValue {
			get { 
			    Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 4);
			} 
			set { 
		    	Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				if ((int)value >= 0 && (int)value < 4)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			} 
		}

		#endregion	// Enumeration mapping

		/// <summary>Gets or sets the string value of the node.</summary>
		public string Value {
			get { 
			    Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			} 
			set { 
		    	Altova.TypeInfo.MemberInfo mi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			} 
		}

		/// <summary>Sets the xsi:type attribute's value.</summary>
		public void SetXsiType() {
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage",""));
		}


		#region Substitution group utility methods

		internal new class Enumerator : EnumeratorBase 
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { 
				get { return new LogMessageType((System.Xml.XmlNode)InnerCurrent); }  
			}
		}

		#endregion	// Substitution group utility methods
	}
}

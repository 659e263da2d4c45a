namespace XmlV2Class
{
	namespace Service_Item
	{
	/// <summary>
	/// A class representing the &lt;TransportServiceType&gt; simple type.
	/// </summary>
	///<summarydata>
	///<pre>
	///Element: TransportServiceType
	/// 
	/// Modelgroup: File
	/// Path: /Import.xsd[schema]/TransportServiceType
	/// 
	/// Type: stTransportServiceType
	///   Namespace: http://www.altova.com
	/// </pre>
	///</summarydata>
	public class TransportServiceType : Altova.Xml.TypeBase
	{
		public enum EnumValues { eCOA, eCOB, eREG, eNOR, eIAT, eFLA, eNOR2, eIMP, Invalid = -1 };
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Service_Item_TypeInfo.binder.Types[Service_Item_TypeInfo._altova_ti_altova_TransportServiceType]);
			}
		}

		/// <summary>
		/// Creates a new TransportServiceType using the given init object
		/// </summary>
		public TransportServiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// A class representing the &lt;TransportType&gt; simple type.
	/// </summary>
	///<summarydata>
	///<pre>
	///Element: TransportType
	/// 
	/// Modelgroup: File
	/// Path: /Import.xsd[schema]/TransportType
	/// 
	/// Type: stTransportType
	///   Namespace: http://www.altova.com
	/// </pre>
	///</summarydata>
	public class TransportType : Altova.Xml.TypeBase
	{
		public enum EnumValues { eAIR, eSEA, eTRUCK, eRAILROADER, eRAILROADER_OF_DOUBLE_RAMMER, eOTHERS, eMAIL, eMULTIMODAL, eWAGON__RAILROADER, ePIPE, eCABLES, ePIPELINES, eUNDECLARED, Invalid = -1 };
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Service_Item_TypeInfo.binder.Types[Service_Item_TypeInfo._altova_ti_altova_TransportType]);
			}
		}

		/// <summary>
		/// Creates a new TransportType using the given init object
		/// </summary>
		public TransportType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// A class representing the &lt;TypeEntity&gt; simple type.
	/// </summary>
	///<summarydata>
	///<pre>
	///Element: TypeEntity
	/// 
	/// Modelgroup: File
	/// Path: /Import.xsd[schema]/TypeEntity
	/// 
	/// Type: stTypeEntity
	///   Namespace: http://www.altova.com
	/// </pre>
	///</summarydata>
	public class TypeEntity : Altova.Xml.TypeBase
	{
		public enum EnumValues { eCUSTOM_BROKER, eWAREHOUSE, eSUPPLIER, eCUSTOMER, eCOMPANY, eINSURANCE_COMPANY, eCARRIER, Invalid = -1 };
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Service_Item_TypeInfo.binder.Types[Service_Item_TypeInfo._altova_ti_altova_TypeEntity]);
			}
		}

		/// <summary>
		/// Creates a new TypeEntity using the given init object
		/// </summary>
		public TypeEntity(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// A class representing the &lt;TypeOfMaterial&gt; simple type.
	/// </summary>
	///<summarydata>
	///<pre>
	///Element: TypeOfMaterial
	/// 
	/// Modelgroup: File
	/// Path: /Import.xsd[schema]/TypeOfMaterial
	/// 
	/// Type: stTypeOfMaterial
	///   Namespace: http://www.altova.com
	/// </pre>
	///</summarydata>
	public class TypeOfMaterial : Altova.Xml.TypeBase
	{
		public enum EnumValues { eFERT, eHALB, eZERS, eZFHM, eZHIB, eZROH, Invalid = -1 };
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Service_Item_TypeInfo.binder.Types[Service_Item_TypeInfo._altova_ti_altova_TypeOfMaterial]);
			}
		}

		/// <summary>
		/// Creates a new TypeOfMaterial using the given init object
		/// </summary>
		public TypeOfMaterial(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// A class representing the &lt;UpdateType&gt; simple type.
	/// </summary>
	///<summarydata>
	///<pre>
	///Element: UpdateType
	/// 
	/// Modelgroup: File
	/// Path: /Import.xsd[schema]/UpdateType
	/// 
	/// Type: stUpdateType
	///   Namespace: http://www.altova.com
	/// </pre>
	///</summarydata>
	public class UpdateType : Altova.Xml.TypeBase
	{
		public enum EnumValues { eException, eTransaction, eCoworkers, eBusiness_Network, Invalid = -1 };
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Service_Item_TypeInfo.binder.Types[Service_Item_TypeInfo._altova_ti_altova_UpdateType]);
			}
		}

		/// <summary>
		/// Creates a new UpdateType using the given init object
		/// </summary>
		public UpdateType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// A class representing the &lt;UsageType&gt; simple type.
	/// </summary>
	///<summarydata>
	///<pre>
	///Element: UsageType
	/// 
	/// Modelgroup: File
	/// Path: /Import.xsd[schema]/UsageType
	/// 
	/// Type: stUsageType
	///   Namespace: http://www.altova.com
	/// </pre>
	///</summarydata>
	public class UsageType : Altova.Xml.TypeBase
	{
		public enum EnumValues { eDISTANCE, eWEIGHT, eFULL_EQUIPMENT, eCHARTER, Invalid = -1 };
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Service_Item_TypeInfo.binder.Types[Service_Item_TypeInfo._altova_ti_altova_UsageType]);
			}
		}

		/// <summary>
		/// Creates a new UsageType using the given init object
		/// </summary>
		public UsageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// A class representing the &lt;User&gt; complex type.
	/// </summary>
	///<summarydata>
	///<pre>
	///Element: User
	/// 
	/// Modelgroup: File
	/// Path: /Import.xsd[schema]/User
	/// 
	/// Type: User
	///   Namespace: http://www.altova.com
	/// </pre>
	///</summarydata>
	public class User : Altova.Xml.TypeBase
	{
		public class MemberAttribute_FirstName
		{
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }

			public MemberAttribute_FirstName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }

			public Altova.Xml.Meta.Attribute Info { 
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		public MemberAttribute_FirstName FirstName;

		public class MemberAttribute_LastName
		{
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }

			public MemberAttribute_LastName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }

			public Altova.Xml.Meta.Attribute Info { 
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		public MemberAttribute_LastName LastName;

		public class MemberAttribute_eMail
		{
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }

			public MemberAttribute_eMail(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }

			public Altova.Xml.Meta.Attribute Info { 
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		public MemberAttribute_eMail eMail;

	public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Service_Item_TypeInfo.binder.Types[Service_Item_TypeInfo._altova_ti_altova_User]);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) 
			{
			}
			public override object Current {
				get { return new User((System.Xml.XmlNode)InnerCurrent); }
		}
		} // class User.Enumerator

		/// <summary> Creates a new User using the given init object </summary>
		public User(System.Xml.XmlNode init) : base(init) 
			{
	instantiateMembers();
		}

		private void instantiateMembers()
		{
			FirstName = new MemberAttribute_FirstName(this, Service_Item_TypeInfo.binder.Members[Service_Item_TypeInfo._altova_mi_altova_User_altova_FirstName]);
			LastName = new MemberAttribute_LastName(this, Service_Item_TypeInfo.binder.Members[Service_Item_TypeInfo._altova_mi_altova_User_altova_LastName]);
			eMail = new MemberAttribute_eMail(this, Service_Item_TypeInfo.binder.Members[Service_Item_TypeInfo._altova_mi_altova_User_altova_eMail]);
		}
	public void SetXsiType()
	{
		Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type",
			"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("User", ""));
	}
	}

	/// <summary>
	/// A class representing the &lt;VendorType&gt; simple type.
	/// </summary>
	///<summarydata>
	///<pre>
	///Element: VendorType
	/// 
	/// Modelgroup: File
	/// Path: /Import.xsd[schema]/VendorType
	/// 
	/// Type: stVendorType
	///   Namespace: http://www.altova.com
	/// </pre>
	///</summarydata>
	public class VendorType : Altova.Xml.TypeBase
	{
		public enum EnumValues { eNational, eInternational, Invalid = -1 };
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Service_Item_TypeInfo.binder.Types[Service_Item_TypeInfo._altova_ti_altova_VendorType]);
			}
		}

		/// <summary>
		/// Creates a new VendorType using the given init object
		/// </summary>
		public VendorType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
	} // namespace Service_Item
} // namespace XmlV2Class

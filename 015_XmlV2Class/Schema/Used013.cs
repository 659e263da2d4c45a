// Schema classes, members and document classes of the XmlV2 schemas that 013 uses and the other files of this part lack,
// written after the generated classes beside them with only the members 013 uses: element members are
// Altova.Xml.MemberElement<T> (SimpleElement<V> for simple content), attributes MemberAttribute<V>; each is numbered by
// its schema's *_TypeInfo binder (see Binding/Used013_TypeInfo.cs) or, where that class carries generated tables, found by name.
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Attached_Documents
{
	partial class AttachedDocumentsType
	{
		public class MemberElement_AttachedDocument2 : MemberElement<AttachedDocument> { public MemberElement_AttachedDocument2(TypeBase owner, Altova.TypeInfo.MemberInfo info) : base(owner, info, n => new AttachedDocument(n)) { } }
		public MemberElement_AttachedDocument2 AttachedDocument2 { get { return new MemberElement_AttachedDocument2(this, Named.Element("AttachedDocument")); } }
	}
	public partial class AttachedDocument : TypeBase<AttachedDocument>
	{
		public AttachedDocument(XmlNode init) : base(init) { }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, Named.Element("Company"), n => new CompanyType(n)); } }
		public MemberElement<xs.stringType> Description { get { return new MemberElement<xs.stringType>(this, Named.Element("Description"), n => new xs.stringType(n)); } }
		public MemberElement<xs.base64BinaryType> DocumentFile { get { return new MemberElement<xs.base64BinaryType>(this, Named.Element("DocumentFile"), n => new xs.base64BinaryType(n)); } }
		public MemberElement<xs.stringType> DocumentFileExt { get { return new MemberElement<xs.stringType>(this, Named.Element("DocumentFileExt"), n => new xs.stringType(n)); } }
		public MemberElement<xs.stringType> DocumentNumber { get { return new MemberElement<xs.stringType>(this, Named.Element("DocumentNumber"), n => new xs.stringType(n)); } }
		public MemberElement<DocumentTypeType> DocumentType2 { get { return new MemberElement<DocumentTypeType>(this, Named.Element("DocumentType"), n => new DocumentTypeType(n)); } }
		public MemberAttribute<string> FileName { get { return new MemberAttribute<string>(this, Named.Attribute("FileName")); } }
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, Named.Element("Log"), n => new Log(n)); } }
	}
	public partial class CompanyType : TypeBase<CompanyType>
	{
		public CompanyType(XmlNode init) : base(init) { }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, Named.Attribute("CompanyNumber")); } }
	}
	// the log of an attached document, which callers also name by its type AttachedDocumentLog1
	public partial class Log : AttachedDocumentLog1
	{
		public Log(XmlNode init) : base(init) { }
	}
	public partial class AttachedDocumentLog1 : TypeBase<AttachedDocumentLog1>
	{
		public AttachedDocumentLog1(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> LogText { get { return new MemberElement<SimpleElement<string>>(this, Named.Element("LogText"), n => new SimpleElement<string>(n)); } }
	}
	public partial class DocumentTypeType : TypeBase<DocumentTypeType>
	{
		public DocumentTypeType(XmlNode init) : base(init) { }
		public string Value { get { return new SimpleElement<string>(Node).Value; } set { new SimpleElement<string>(Node).Value = value; } }
	}
}
namespace XmlV2Class.Attached_Documents.xs
{
	public class stringType : SimpleElement<string> { public stringType(XmlNode init) : base(init) { } }
	public class base64BinaryType : SimpleElement<byte[]> { public base64BinaryType(XmlNode init) : base(init) { } }
}
namespace XmlV2Class.BillOfMaterials
{
	using T = global::XmlV2Class.BillOfMaterials.BillOfMaterials_TypeInfo;
	partial class Log
	{
		public MemberElement<SimpleElement<string>> LogText { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Log_altova_LogText], n => new SimpleElement<string>(n)); } }
	}
	public class BillOfMaterials2 : DocumentBase
	{
		public BillOfMaterials2(XmlNode init) : base(init) { }
		public MemberElement<BOMType> BOM { get { return new MemberElement<BOMType>(this, T.binder.Members[T._altova_mi_altova_BillOfMaterials2_altova_BOM], n => new BOMType(n)); } }
		public static BillOfMaterials2 LoadFromFile(string filename) { return new BillOfMaterials2(XmlTreeOperations.LoadDocument(filename)); }
		public static BillOfMaterials2 LoadFromString(string xmlstring) { return new BillOfMaterials2(XmlTreeOperations.LoadXml(xmlstring)); }
		public static BillOfMaterials2 CreateDocument() { return CreateDocument("UTF-8"); }
		public static BillOfMaterials2 CreateDocument(string encoding) { return new BillOfMaterials2(NewDocument(encoding)); }
	}
	public partial class BOMType : TypeBase<BOMType>
	{
		public BOMType(XmlNode init) : base(init) { }
		public MemberElement<BomProcessType> BomProcess { get { return new MemberElement<BomProcessType>(this, T.binder.Members[T._altova_mi_altova_BOMType_altova_BomProcess], n => new BomProcessType(n)); } }
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, T.binder.Members[T._altova_mi_altova_BOMType_altova_Log2], n => new Log(n)); } }
	}
	public partial class BomProcessType : TypeBase<BomProcessType>
	{
		public BomProcessType(XmlNode init) : base(init) { }
		public MemberElement<MaterialStructureType> MaterialStructure { get { return new MemberElement<MaterialStructureType>(this, T.binder.Members[T._altova_mi_altova_BomProcessType_altova_MaterialStructure], n => new MaterialStructureType(n)); } }
	}
}
namespace XmlV2Class.CertificateOfOriginHeader
{
	using T = global::XmlV2Class.CertificateOfOriginHeader.CertificateOfOriginHeader_TypeInfo;
	partial class CertificateOfOriginDetailsType2
	{
		public MemberElement<CertificateOfOriginDetail> CertificateOriginDetail { get { return new MemberElement<CertificateOfOriginDetail>(this, T.binder.Members[T._altova_mi_altova_CertificateOfOriginDetailsType2_altova_CertificateOriginDetail], n => new CertificateOfOriginDetail(n)); } }
	}
	public partial class CertificateOfOriginDetail : TypeBase<CertificateOfOriginDetail>
	{
		public CertificateOfOriginDetail(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> CostMethod2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_CertificateOfOriginDetail_altova_CostMethod2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CriteriaPreferentialTreatment { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_CertificateOfOriginDetail_altova_CriteriaPreferentialTreatment], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> EndDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_CertificateOfOriginDetail_altova_EndDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<string>> OriginCountry { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_CertificateOfOriginDetail_altova_OriginCountry], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> OtherInstances2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_CertificateOfOriginDetail_altova_OtherInstances2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Producer { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_CertificateOfOriginDetail_altova_Producer], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> StartDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_CertificateOfOriginDetail_altova_StartDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
	}
	partial class ImportersType
	{
		public MemberElement<Entity> Importer { get { return new MemberElement<Entity>(this, T.binder.Members[T._altova_mi_altova_ImportersType_altova_Importer], n => new Entity(n)); } }
	}
	public partial class Entity : TypeBase<Entity>
	{
		public Entity(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<bool>> Active { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Active], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> Address { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Address], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> BusinessOrderType { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_BusinessOrderType], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CompanyNumber]); } }
		public MemberElement<SimpleElement<string>> ContactName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ContactName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CorporateNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CorporateNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Fax { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Fax], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCity { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOCity], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCountry { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOCountry], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOState { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOState], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> PhoneNumber1 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_PhoneNumber1], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> PhoneNumber2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_PhoneNumber2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ShortName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ShortName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Taxid { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Taxid], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Type2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Url { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Url], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Urllogo { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Urllogo], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ZIPCode { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ZIPCode], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> eMail { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_eMail], n => new SimpleElement<string>(n)); } }
	}
	partial class ProducersType
	{
		public MemberElement<Entity> Producer { get { return new MemberElement<Entity>(this, T.binder.Members[T._altova_mi_altova_ProducersType_altova_Producer], n => new Entity(n)); } }
	}
}
namespace XmlV2Class.Currency
{
	using T = global::XmlV2Class.Currency.Currency_TypeInfo;
	partial class CurrenciesType
	{
		public MemberElement<Currency2> Currency4 { get { return new MemberElement<Currency2>(this, T.binder.Members[T._altova_mi_altova_CurrenciesType_altova_Currency4], n => new Currency2(n)); } }
	}
	public partial class Currency2 : TypeBase<Currency2>
	{
		public Currency2(XmlNode init) : base(init) { }
		public MemberAttribute<bool> Active { get { return new MemberAttribute<bool>(this, T.binder.Members[T._altova_mi_altova_Currency2_altova_Active]); } }
		public MemberElement<Description> Description2 { get { return new MemberElement<Description>(this, T.binder.Members[T._altova_mi_altova_Currency2_altova_Description2], n => new Description(n)); } }
		public MemberAttribute<string> ISOCode { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Currency2_altova_ISOCode]); } }
		public MemberAttribute<string> ISOCodeCountry { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Currency2_altova_ISOCodeCountry]); } }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Currency2_altova_Name]); } }
	}
	public partial class Description : TypeBase<Description>
	{
		public Description(XmlNode init) : base(init) { }
		public MemberAttribute<string> Culture { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Description_altova_Culture]); } }
		public MemberAttribute<string> DisplayDescription { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Description_altova_DisplayDescription]); } }
	}
}
namespace XmlV2Class.DocumentFieldEnable
{
	using T = global::XmlV2Class.DocumentFieldEnable.DocumentFieldEnable_TypeInfo;
	public class DocumentFieldEnable2 : DocumentBase
	{
		public DocumentFieldEnable2(XmlNode init) : base(init) { }
		public MemberElement<DocumentRouleEnabledType> DocumentRouleEnabled { get { return new MemberElement<DocumentRouleEnabledType>(this, T.binder.Members[T._altova_mi_altova_DocumentFieldEnable2_altova_DocumentRouleEnabled], n => new DocumentRouleEnabledType(n)); } }
		public static DocumentFieldEnable2 LoadFromFile(string filename) { return new DocumentFieldEnable2(XmlTreeOperations.LoadDocument(filename)); }
	}
	public partial class DocumentRouleEnabledType : TypeBase<DocumentRouleEnabledType>
	{
		public DocumentRouleEnabledType(XmlNode init) : base(init) { }
		public MemberElement<DocumentType2> Document { get { return new MemberElement<DocumentType2>(this, T.binder.Members[T._altova_mi_altova_DocumentRouleEnabledType_altova_Document], n => new DocumentType2(n)); } }
	}
	public partial class DocumentType2 : TypeBase<DocumentType2>
	{
		public DocumentType2(XmlNode init) : base(init) { }
		public MemberAttribute<string> Type2 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_DocumentType2_altova_Type2]); } }
		public MemberElement<FieldsEnableRoulesType> FieldsEnableRoules { get { return new MemberElement<FieldsEnableRoulesType>(this, T.binder.Members[T._altova_mi_altova_DocumentType2_altova_FieldsEnableRoules], n => new FieldsEnableRoulesType(n)); } }
	}
	public partial class FieldsEnableRoulesType : TypeBase<FieldsEnableRoulesType>
	{
		public FieldsEnableRoulesType(XmlNode init) : base(init) { }
		public MemberElement<FieldEnableRouleType> Field { get { return new MemberElement<FieldEnableRouleType>(this, T.binder.Members[T._altova_mi_altova_FieldsEnableRoulesType_altova_Field], n => new FieldEnableRouleType(n)); } }
	}
}
namespace XmlV2Class.ElectronicPayment
{
	using T = global::XmlV2Class.ElectronicPayment.ElectronicPayment_TypeInfo;
	partial class ElectronicPaymentsResponseType
	{
		public MemberElement<ElectronicPaymentResponse> ElectronicPaymentResponse2 { get { return new MemberElement<ElectronicPaymentResponse>(this, T.binder.Members[T._altova_mi_altova_ElectronicPaymentsResponseType_altova_ElectronicPaymentResponse2], n => new ElectronicPaymentResponse(n)); } }
	}
	partial class ElectronicPaymentResponse
	{
		public MemberElement<BankType> Bank { get { return new MemberElement<BankType>(this, T.binder.Members[T._altova_mi_altova_ElectronicPaymentResponse_altova_Bank], n => new BankType(n)); } }
	}
	partial class BankType
	{
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_BankType_altova_Name]); } }
	}
}
namespace XmlV2Class.Entity
{
	using T = global::XmlV2Class.Entity.Entity_TypeInfo;
	partial class CompanyType
	{
		public MemberElement<Entity2> Entity4 { get { return new MemberElement<Entity2>(this, T.binder.Members[T._altova_mi_altova_CompanyType_altova_Entity4], n => new Entity2(n)); } }
	}
	public partial class Entity2 : TypeBase<Entity2>
	{
		public Entity2(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<bool>> Active { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_Active], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> Address2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_Address2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> BusinessOrderType { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_BusinessOrderType], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CompanyName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_CompanyName], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_CompanyNumber]); } }
		public MemberElement<SimpleElement<string>> CorporateNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_CorporateNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<EntityAddress> EntityAddress { get { return new MemberElement<EntityAddress>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_EntityAddress], n => new EntityAddress(n)); } }
		public MemberElement<SimpleElement<string>> Fax { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_Fax], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCity { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_ISOCity], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCountry { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_ISOCountry], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOState { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_ISOState], n => new SimpleElement<string>(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_Location2], n => new Location(n)); } }
		public MemberElement<SimpleElement<string>> PhoneNumber1 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_PhoneNumber1], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> PhoneNumber2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_PhoneNumber2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ShortName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_ShortName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Taxid { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_Taxid], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_Type2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Url { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_Url], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Urllogo { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_Urllogo], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ZIPCode { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity2_altova_ZIPCode], n => new SimpleElement<string>(n)); } }
	}
	public partial class EntityAddress : TypeBase<EntityAddress>
	{
		public EntityAddress(XmlNode init) : base(init) { }
		public MemberAttribute<string> Ext_No { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_EntityAddress_altova_Ext_No]); } }
		public MemberAttribute<string> Int_No { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_EntityAddress_altova_Int_No]); } }
		public MemberAttribute<string> Neighborhood { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_EntityAddress_altova_Neighborhood]); } }
		public MemberAttribute<string> Street { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_EntityAddress_altova_Street]); } }
	}
}
namespace XmlV2Class.ExchangeRate
{
	partial class ExchangeRatesType
	{
		public class MemberElement_ExchangeRate4 : MemberElement<ExchangeRate2> { public MemberElement_ExchangeRate4(TypeBase owner, Altova.TypeInfo.MemberInfo info) : base(owner, info, n => new ExchangeRate2(n)) { } }
		public MemberElement_ExchangeRate4 ExchangeRate4 { get { return new MemberElement_ExchangeRate4(this, Named.Element("ExchangeRate")); } }
	}
	partial class ExchangeRate2
	{
		public MemberElement<LogType> Log2 { get { return new MemberElement<LogType>(this, Named.Element("Log"), n => new LogType(n)); } }
	}
	public partial class Log : LogType
	{
		public Log(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> LogText { get { return new MemberElement<SimpleElement<string>>(this, Named.Element("LogText"), n => new SimpleElement<string>(n)); } }
	}
	public partial class LogType : TypeBase<LogType>
	{
		public LogType(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> LogText { get { return new MemberElement<SimpleElement<string>>(this, Named.Element("LogText"), n => new SimpleElement<string>(n)); } }
	}
	public partial class DestCurrency : TypeBase<DestCurrency>
	{
		public DestCurrency(XmlNode init) : base(init) { }
		public MemberAttribute<bool> Active { get { return new MemberAttribute<bool>(this, Named.Attribute("Active")); } }
		public MemberElement<Description> Description2 { get { return new MemberElement<Description>(this, Named.Element("Description"), n => new Description(n)); } }
		public MemberAttribute<string> ISOCode { get { return new MemberAttribute<string>(this, Named.Attribute("ISOCode")); } }
		public MemberAttribute<string> ISOCodeCountry { get { return new MemberAttribute<string>(this, Named.Attribute("ISOCodeCountry")); } }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, Named.Attribute("Name")); } }
	}
	public partial class OriginCurrency : TypeBase<OriginCurrency>
	{
		public OriginCurrency(XmlNode init) : base(init) { }
		public MemberAttribute<bool> Active { get { return new MemberAttribute<bool>(this, Named.Attribute("Active")); } }
		public MemberElement<Description> Description2 { get { return new MemberElement<Description>(this, Named.Element("Description"), n => new Description(n)); } }
		public MemberAttribute<string> ISOCode { get { return new MemberAttribute<string>(this, Named.Attribute("ISOCode")); } }
		public MemberAttribute<string> ISOCodeCountry { get { return new MemberAttribute<string>(this, Named.Attribute("ISOCodeCountry")); } }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, Named.Attribute("Name")); } }
	}
	public partial class ExchangeRateType : TypeBase<ExchangeRateType>
	{
		public ExchangeRateType(XmlNode init) : base(init) { }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, Named.Attribute("CompanyNumber")); } }
		public MemberElement<DestCurrency> DestCurrency { get { return new MemberElement<DestCurrency>(this, Named.Element("DestCurrency"), n => new DestCurrency(n)); } }
		public MemberAttribute<Altova.Types.DateTime> EndtDate { get { return new MemberAttribute<Altova.Types.DateTime>(this, Named.Attribute("EndtDate")); } }
		public MemberElement<LogType> Log2 { get { return new MemberElement<LogType>(this, Named.Element("Log"), n => new LogType(n)); } }
		public MemberElement<OriginCurrency> OriginCurrency { get { return new MemberElement<OriginCurrency>(this, Named.Element("OriginCurrency"), n => new OriginCurrency(n)); } }
		public MemberElement<SimpleElement<decimal>> Rate { get { return new MemberElement<SimpleElement<decimal>>(this, Named.Element("Rate"), n => new SimpleElement<decimal>(n)); } }
		public MemberAttribute<Altova.Types.DateTime> StartDate { get { return new MemberAttribute<Altova.Types.DateTime>(this, Named.Attribute("StartDate")); } }
	}
}
namespace XmlV2Class.GoodsTransferProof
{
	using T = global::XmlV2Class.GoodsTransferProof.GoodsTransferProof_TypeInfo;
	partial class Entity
	{
		public MemberElement<SimpleElement<bool>> Active { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Active], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> Address2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Address2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> BusinessOrderType { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_BusinessOrderType], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CompanyName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CompanyName], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CompanyNumber]); } }
		public MemberElement<SimpleElement<string>> ContactName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ContactName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CorporateNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CorporateNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<Address> EntityAddress { get { return new MemberElement<Address>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_EntityAddress], n => new Address(n)); } }
		public MemberElement<SimpleElement<string>> Fax { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Fax], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCity { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOCity], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCountry { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOCountry], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOState { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOState], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> PhoneNumber1 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_PhoneNumber1], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> PhoneNumber2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_PhoneNumber2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ShortName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ShortName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Taxid { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Taxid], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Type2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Url { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Url], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Urllogo { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Urllogo], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ZIPCode { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ZIPCode], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> eMail { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_eMail], n => new SimpleElement<string>(n)); } }
	}
	public partial class Address : TypeBase<Address>
	{
		public Address(XmlNode init) : base(init) { }
		public MemberAttribute<string> Ext_No { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Address_altova_Ext_No]); } }
		public MemberAttribute<string> Int_No { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Address_altova_Int_No]); } }
		public MemberAttribute<string> Neighborhood { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Address_altova_Neighborhood]); } }
		public MemberAttribute<string> Street { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Address_altova_Street]); } }
	}
	partial class PartModel
	{
		public MemberElement<SimpleElement<string>> Active { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_Active], n => new SimpleElement<string>(n)); } }
		public MemberElement<MeasureUnit> CUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_CUM], n => new MeasureUnit(n)); } }
		public MemberElement<SimpleElement<bool>> Commodity { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_Commodity], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> CompanyPartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_CompanyPartNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CriticalLevel { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_CriticalLevel], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ECCN { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_ECCN], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<bool>> EqualToModel { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_EqualToModel], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> FamilyName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_FamilyName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> GroupName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_GroupName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<bool>> LineStopper { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_LineStopper], n => new SimpleElement<bool>(n)); } }
		public MemberElement<MeasureUnit> PUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_PUM], n => new MeasureUnit(n)); } }
		public MemberElement<SimpleElement<string>> ProjectName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_ProjectName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<bool>> Sensitive { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_Sensitive], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> SerialNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_SerialNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<bool>> SerialNumberMandatory { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_SerialNumberMandatory], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<decimal>> Tolerance { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_Tolerance], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<string>> TypeOfMaterial2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_TypeOfMaterial2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<bool>> Vehicle { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_Vehicle], n => new SimpleElement<bool>(n)); } }
	}
}
namespace XmlV2Class.GoodsTransferProof
{
	// The GoodsTransferProof document that TransferProofBLL.GetXML writes: the proofs of transfer of goods, their items and
	// the settlings of each item against sales invoice items.
	using T = global::XmlV2Class.GoodsTransferProof.GoodsTransferProof_TypeInfo;
	public class GoodsTransferProof3 : DocumentBase
	{
		public GoodsTransferProof3(XmlNode init) : base(init) { }
		public MemberElement<GoodsTransferProofsType> GoodsTransferProofs { get { return new MemberElement<GoodsTransferProofsType>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProof3_altova_GoodsTransferProofs], n => new GoodsTransferProofsType(n)); } }
		public static GoodsTransferProof3 LoadFromFile(string filename) { return new GoodsTransferProof3(XmlTreeOperations.LoadDocument(filename)); }
		public static GoodsTransferProof3 LoadFromString(string xmlstring) { return new GoodsTransferProof3(XmlTreeOperations.LoadXml(xmlstring)); }
		public static GoodsTransferProof3 CreateDocument() { return CreateDocument("UTF-8"); }
		public static GoodsTransferProof3 CreateDocument(string encoding) { return new GoodsTransferProof3(NewDocument(encoding)); }
	}
	public partial class GoodsTransferProofsType : TypeBase<GoodsTransferProofsType>
	{
		public GoodsTransferProofsType(XmlNode init) : base(init) { }
		public MemberElement<GoodsTransferProof2> GoodsTransferProof4 { get { return new MemberElement<GoodsTransferProof2>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProofsType_altova_GoodsTransferProof4], n => new GoodsTransferProof2(n)); } }
	}
	public partial class GoodsTransferProof2 : TypeBase<GoodsTransferProof2>
	{
		public GoodsTransferProof2(XmlNode init) : base(init) { }
		public MemberAttribute<string> Number { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProof2_altova_Number]); } }
		public MemberElement<Entity> Customer { get { return new MemberElement<Entity>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProof2_altova_Customer], n => new Entity(n)); } }
		public MemberElement<Entity> Company { get { return new MemberElement<Entity>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProof2_altova_Company], n => new Entity(n)); } }
		public MemberElement<SimpleElement<string>> AdministrationCode { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProof2_altova_AdministrationCode], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> IssueDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProof2_altova_IssueDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> PeriodStartDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProof2_altova_PeriodStartDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> PeriodEndDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProof2_altova_PeriodEndDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<string>> Comments { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProof2_altova_Comments], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<bool>> IsComplementary { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProof2_altova_IsComplementary], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<bool>> Active { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProof2_altova_Active], n => new SimpleElement<bool>(n)); } }
		public MemberElement<ItemsType> Items { get { return new MemberElement<ItemsType>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProof2_altova_Items], n => new ItemsType(n)); } }
	}
	public partial class ItemsType : TypeBase<ItemsType>
	{
		public ItemsType(XmlNode init) : base(init) { }
		public MemberElement<GoodsTransferProofItem> Item { get { return new MemberElement<GoodsTransferProofItem>(this, T.binder.Members[T._altova_mi_altova_ItemsType_altova_Item], n => new GoodsTransferProofItem(n)); } }
	}
	public partial class GoodsTransferProofItem : TypeBase<GoodsTransferProofItem>
	{
		public GoodsTransferProofItem(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> DestinationCode { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProofItem_altova_DestinationCode], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<decimal>> Quantity { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProofItem_altova_Quantity], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<PartModel> Model { get { return new MemberElement<PartModel>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProofItem_altova_Model], n => new PartModel(n)); } }
		public MemberElement<SettlingsType> Settlings { get { return new MemberElement<SettlingsType>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProofItem_altova_Settlings], n => new SettlingsType(n)); } }
	}
	public partial class SettlingsType : TypeBase<SettlingsType>
	{
		public SettlingsType(XmlNode init) : base(init) { }
		public MemberElement<GoodsTransferProofSettling> Settling { get { return new MemberElement<GoodsTransferProofSettling>(this, T.binder.Members[T._altova_mi_altova_SettlingsType_altova_Settling], n => new GoodsTransferProofSettling(n)); } }
	}
	public partial class GoodsTransferProofSettling : TypeBase<GoodsTransferProofSettling>
	{
		public GoodsTransferProofSettling(XmlNode init) : base(init) { }
		public MemberAttribute<decimal> SettledQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProofSettling_altova_SettledQuantity]); } }
		public MemberElement<SalesInvoiceMaterialItemReference> InvoiceItem { get { return new MemberElement<SalesInvoiceMaterialItemReference>(this, T.binder.Members[T._altova_mi_altova_GoodsTransferProofSettling_altova_InvoiceItem], n => new SalesInvoiceMaterialItemReference(n)); } }
	}
	public partial class SalesInvoiceMaterialItemReference : TypeBase<SalesInvoiceMaterialItemReference>
	{
		public SalesInvoiceMaterialItemReference(XmlNode init) : base(init) { }
		public MemberAttribute<string> SalesrInvoiceMaterialNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceMaterialItemReference_altova_SalesrInvoiceMaterialNumber]); } }
		public MemberElement<SalesInvoiceMaterialItem> SalesInvoiceMaterialItem2 { get { return new MemberElement<SalesInvoiceMaterialItem>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceMaterialItemReference_altova_SalesInvoiceMaterialItem2], n => new SalesInvoiceMaterialItem(n)); } }
	}
	public partial class SalesInvoiceMaterialItem : TypeBase<SalesInvoiceMaterialItem>
	{
		public SalesInvoiceMaterialItem(XmlNode init) : base(init) { }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceMaterialItem_altova_Item]); } }
		public MemberAttribute<string> InvoiceNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceMaterialItem_altova_InvoiceNumber]); } }
		public MemberAttribute<string> Description2 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceMaterialItem_altova_Description2]); } }
		public MemberAttribute<decimal> PUMQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceMaterialItem_altova_PUMQuantity]); } }
		public MemberAttribute<decimal> CUMQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceMaterialItem_altova_CUMQuantity]); } }
		public MemberAttribute<decimal> UnitaryPrice { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceMaterialItem_altova_UnitaryPrice]); } }
		public MemberAttribute<decimal> Amount { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceMaterialItem_altova_Amount]); } }
		public MemberAttribute<decimal> Taxes { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceMaterialItem_altova_Taxes]); } }
		public MemberAttribute<decimal> Total { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceMaterialItem_altova_Total]); } }
		public MemberAttribute<string> ReleaseReference { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceMaterialItem_altova_ReleaseReference]); } }
		public MemberElement<MeasureUnit> PUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceMaterialItem_altova_PUM], n => new MeasureUnit(n)); } }
		public MemberElement<MeasureUnit> CUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceMaterialItem_altova_CUM], n => new MeasureUnit(n)); } }
		public MemberElement<PartModel> PartModel2 { get { return new MemberElement<PartModel>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceMaterialItem_altova_PartModel2], n => new PartModel(n)); } }
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	using T = global::XmlV2Class.InventoryAdjustment.InventoryAdjustment_TypeInfo;
	partial class Inventory_AdjustmentsType
	{
		public MemberElement<Inventory_Adjustment> Inventory_Adjustment2 { get { return new MemberElement<Inventory_Adjustment>(this, T.binder.Members[T._altova_mi_altova_Inventory_AdjustmentsType_altova_Inventory_Adjustment2], n => new Inventory_Adjustment(n)); } }
	}
	partial class PartNumberType
	{
		public string Value { get { return new SimpleElement<string>(Node).Value; } set { new SimpleElement<string>(Node).Value = value; } }
	}
}
namespace XmlV2Class.Location
{
	using T = global::XmlV2Class.Location.Location_TypeInfo;
	partial class Location2
	{
		public MemberElement<SimpleElement<bool>> Active { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_Location2_altova_Active], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> Address2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location2_altova_Address2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<bool>> Default2 { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_Location2_altova_Default2], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> Description { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location2_altova_Description], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCity { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location2_altova_ISOCity], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCountry { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location2_altova_ISOCountry], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOState { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location2_altova_ISOState], n => new SimpleElement<string>(n)); } }
		public MemberElement<LocationAddress> LocationAddress { get { return new MemberElement<LocationAddress>(this, T.binder.Members[T._altova_mi_altova_Location2_altova_LocationAddress], n => new LocationAddress(n)); } }
		public MemberAttribute<string> LocationNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Location2_altova_LocationNumber]); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location2_altova_Type2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ZIPCode { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location2_altova_ZIPCode], n => new SimpleElement<string>(n)); } }
	}
	public partial class LocationAddress : TypeBase<LocationAddress>
	{
		public LocationAddress(XmlNode init) : base(init) { }
		public MemberAttribute<string> Ext_No { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LocationAddress_altova_Ext_No]); } }
		public MemberAttribute<string> Int_No { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LocationAddress_altova_Int_No]); } }
		public MemberAttribute<string> Neighborhood { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LocationAddress_altova_Neighborhood]); } }
		public MemberAttribute<string> Street { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LocationAddress_altova_Street]); } }
	}
	partial class LocationsType
	{
		public MemberElement<CompanyType2> Company { get { return new MemberElement<CompanyType2>(this, T.binder.Members[T._altova_mi_altova_LocationsType_altova_Company], n => new CompanyType2(n)); } }
	}
	public partial class LogTextType : TypeBase<LogTextType>
	{
		public LogTextType(XmlNode init) : base(init) { }
		public string Value { get { return new SimpleElement<string>(Node).Value; } set { new SimpleElement<string>(Node).Value = value; } }
	}
	partial class Log
	{
		public MemberElement<LogTextType> LogText { get { return new MemberElement<LogTextType>(this, T.binder.Members[T._altova_mi_altova_Log_altova_LogText], n => new LogTextType(n)); } }
	}
}
namespace XmlV2Class.LogResult
{
	partial class Log
	{
		public MemberElement<SimpleElement<string>> LogText { get { return new MemberElement<SimpleElement<string>>(this, Named.Element("LogText"), n => new SimpleElement<string>(n)); } }
	}
}
namespace XmlV2Class.Logistic_Invoice
{
	using T = global::XmlV2Class.Logistic_Invoice.Logistic_Invoice_TypeInfo;
	partial class Bank
	{
		public MemberElement<Description> Description2 { get { return new MemberElement<Description>(this, T.binder.Members[T._altova_mi_altova_Bank_altova_Description2], n => new Description(n)); } }
		public MemberElement<Description> Name { get { return new MemberElement<Description>(this, T.binder.Members[T._altova_mi_altova_Bank_altova_Name], n => new Description(n)); } }
	}
	partial class CompanyLocation
	{
		public MemberElement<Entity> Company { get { return new MemberElement<Entity>(this, T.binder.Members[T._altova_mi_altova_CompanyLocation_altova_Company], n => new Entity(n)); } }
		public MemberElement<LocationType2> Location2 { get { return new MemberElement<LocationType2>(this, T.binder.Members[T._altova_mi_altova_CompanyLocation_altova_Location2], n => new LocationType2(n)); } }
	}
	partial class Entity
	{
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CompanyNumber]); } }
		public MemberElement<LocationType2> Location2 { get { return new MemberElement<LocationType2>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Location2], n => new LocationType2(n)); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Type2], n => new SimpleElement<string>(n)); } }
	}
	public partial class LocationType2 : TypeBase<LocationType2>
	{
		public LocationType2(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> Description2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_LocationType2_altova_Description2], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> LocationNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LocationType2_altova_LocationNumber]); } }
	}
	partial class Contract
	{
		public MemberElement<User> Buyer { get { return new MemberElement<User>(this, T.binder.Members[T._altova_mi_altova_Contract_altova_Buyer], n => new User(n)); } }
		public MemberAttribute<string> ContractNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Contract_altova_ContractNumber]); } }
		public MemberElement<Currency> Currency2 { get { return new MemberElement<Currency>(this, T.binder.Members[T._altova_mi_altova_Contract_altova_Currency2], n => new Currency(n)); } }
		public MemberAttribute<string> EndDate { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Contract_altova_EndDate]); } }
		public MemberElement<SimpleElement<string>> Incoterm2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Contract_altova_Incoterm2], n => new SimpleElement<string>(n)); } }
		public MemberElement<PaymentTerm> PaymentTerm { get { return new MemberElement<PaymentTerm>(this, T.binder.Members[T._altova_mi_altova_Contract_altova_PaymentTerm], n => new PaymentTerm(n)); } }
		public MemberAttribute<string> StartDate { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Contract_altova_StartDate]); } }
	}
	partial class User
	{
		public MemberAttribute<string> FirstName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_User_altova_FirstName]); } }
		public MemberAttribute<string> LastName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_User_altova_LastName]); } }
		public MemberAttribute<string> eMail { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_User_altova_eMail]); } }
	}
	public partial class PaymentTerm : TypeBase<PaymentTerm>
	{
		public PaymentTerm(XmlNode init) : base(init) { }
		public MemberAttribute<bool> Active { get { return new MemberAttribute<bool>(this, T.binder.Members[T._altova_mi_altova_PaymentTerm_altova_Active]); } }
		public MemberAttribute<int> Days { get { return new MemberAttribute<int>(this, T.binder.Members[T._altova_mi_altova_PaymentTerm_altova_Days]); } }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PaymentTerm_altova_Name]); } }
	}
	partial class ItemsType
	{
		public MemberElement<ItemType2> Item { get { return new MemberElement<ItemType2>(this, T.binder.Members[T._altova_mi_altova_ItemsType_altova_Item], n => new ItemType2(n)); } }
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, T.binder.Members[T._altova_mi_altova_ItemsType_altova_Log2], n => new Log(n)); } }
	}
	public partial class ItemType2 : TypeBase<ItemType2>
	{
		public ItemType2(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> Comments { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ItemType2_altova_Comments], n => new SimpleElement<string>(n)); } }
		public MemberElement<Contract> Contract2 { get { return new MemberElement<Contract>(this, T.binder.Members[T._altova_mi_altova_ItemType2_altova_Contract2], n => new Contract(n)); } }
		public MemberAttribute<decimal> Item { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_ItemType2_altova_Item]); } }
		public MemberElement<LogisticOrderItem> LogisticOrderItem { get { return new MemberElement<LogisticOrderItem>(this, T.binder.Members[T._altova_mi_altova_ItemType2_altova_LogisticOrderItem], n => new LogisticOrderItem(n)); } }
		public MemberElement<SimpleElement<int>> Quantity { get { return new MemberElement<SimpleElement<int>>(this, T.binder.Members[T._altova_mi_altova_ItemType2_altova_Quantity], n => new SimpleElement<int>(n)); } }
		public MemberElement<RelatedDocument> RelatedDocument { get { return new MemberElement<RelatedDocument>(this, T.binder.Members[T._altova_mi_altova_ItemType2_altova_RelatedDocument], n => new RelatedDocument(n)); } }
		public MemberElement<ServiceType2> Service2 { get { return new MemberElement<ServiceType2>(this, T.binder.Members[T._altova_mi_altova_ItemType2_altova_Service2], n => new ServiceType2(n)); } }
		public MemberElement<ServiceBySupplier> ServiceBySupplier2 { get { return new MemberElement<ServiceBySupplier>(this, T.binder.Members[T._altova_mi_altova_ItemType2_altova_ServiceBySupplier2], n => new ServiceBySupplier(n)); } }
		public MemberAttribute<decimal> Taxes { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_ItemType2_altova_Taxes]); } }
		public MemberElement<SimpleElement<int>> UnitaryPrice { get { return new MemberElement<SimpleElement<int>>(this, T.binder.Members[T._altova_mi_altova_ItemType2_altova_UnitaryPrice], n => new SimpleElement<int>(n)); } }
	}
	partial class Log
	{
		public MemberElement<SimpleElement<string>> LogText { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Log_altova_LogText], n => new SimpleElement<string>(n)); } }
	}
	public partial class LogisticOrderItem : TypeBase<LogisticOrderItem>
	{
		public LogisticOrderItem(XmlNode init) : base(init) { }
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, T.binder.Members[T._altova_mi_altova_LogisticOrderItem_altova_Log2], n => new Log(n)); } }
		public MemberAttribute<string> OrderNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LogisticOrderItem_altova_OrderNumber]); } }
		public MemberElement<ServiceItem> ServiceItem { get { return new MemberElement<ServiceItem>(this, T.binder.Members[T._altova_mi_altova_LogisticOrderItem_altova_ServiceItem], n => new ServiceItem(n)); } }
	}
	public partial class RelatedDocument : TypeBase<RelatedDocument>
	{
		public RelatedDocument(XmlNode init) : base(init) { }
		public MemberElement<PurcharseInvoice> PurcharseInvoice { get { return new MemberElement<PurcharseInvoice>(this, T.binder.Members[T._altova_mi_altova_RelatedDocument_altova_PurcharseInvoice], n => new PurcharseInvoice(n)); } }
		public MemberElement<TransportDocumentType> TransportDocument2 { get { return new MemberElement<TransportDocumentType>(this, T.binder.Members[T._altova_mi_altova_RelatedDocument_altova_TransportDocument2], n => new TransportDocumentType(n)); } }
	}
	public partial class ServiceType2 : TypeBase<ServiceType2>
	{
		public ServiceType2(XmlNode init) : base(init) { }
	}
	public partial class ServiceBySupplier : TypeBase<ServiceBySupplier>
	{
		public ServiceBySupplier(XmlNode init) : base(init) { }
		public MemberElement<Description> Description2 { get { return new MemberElement<Description>(this, T.binder.Members[T._altova_mi_altova_ServiceBySupplier_altova_Description2], n => new Description(n)); } }
		public MemberElement<SimpleElement<string>> Number { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ServiceBySupplier_altova_Number], n => new SimpleElement<string>(n)); } }
		public MemberElement<Seller> Seller { get { return new MemberElement<Seller>(this, T.binder.Members[T._altova_mi_altova_ServiceBySupplier_altova_Seller], n => new Seller(n)); } }
	}
	public partial class Seller : TypeBase<Seller>
	{
		public Seller(XmlNode init) : base(init) { }
		public MemberAttribute<string> FirstName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Seller_altova_FirstName]); } }
		public MemberAttribute<string> LastName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Seller_altova_LastName]); } }
		public MemberAttribute<string> eMail { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Seller_altova_eMail]); } }
	}
	public partial class ServiceItem : TypeBase<ServiceItem>
	{
		public ServiceItem(XmlNode init) : base(init) { }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_ServiceItem_altova_Item]); } }
		public MemberElement<SimpleElement<decimal>> Quantity { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_ServiceItem_altova_Quantity], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<bool>> UnitaryPrice { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_ServiceItem_altova_UnitaryPrice], n => new SimpleElement<bool>(n)); } }
	}
	public partial class PurcharseInvoice : TypeBase<PurcharseInvoice>
	{
		public PurcharseInvoice(XmlNode init) : base(init) { }
		public MemberElement<Entity> Company { get { return new MemberElement<Entity>(this, T.binder.Members[T._altova_mi_altova_PurcharseInvoice_altova_Company], n => new Entity(n)); } }
		public MemberAttribute<string> InvoiceNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurcharseInvoice_altova_InvoiceNumber]); } }
		public MemberAttribute<string> Serie { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurcharseInvoice_altova_Serie]); } }
		public MemberElement<CompanyLocation> SupplierLocation { get { return new MemberElement<CompanyLocation>(this, T.binder.Members[T._altova_mi_altova_PurcharseInvoice_altova_SupplierLocation], n => new CompanyLocation(n)); } }
		public MemberAttribute<bool> Temporary { get { return new MemberAttribute<bool>(this, T.binder.Members[T._altova_mi_altova_PurcharseInvoice_altova_Temporary]); } }
	}
	public partial class TransportDocumentType : TypeBase<TransportDocumentType>
	{
		public TransportDocumentType(XmlNode init) : base(init) { }
		public MemberAttribute<string> WayBillNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_TransportDocumentType_altova_WayBillNumber]); } }
	}
}
namespace XmlV2Class.Logistic_Route
{
	using T = global::XmlV2Class.Logistic_Route.Logistic_Route_TypeInfo;
	partial class LogisticRoutesType
	{
		public MemberElement<CompanyType3> Company { get { return new MemberElement<CompanyType3>(this, T.binder.Members[T._altova_mi_altova_LogisticRoutesType_altova_Company], n => new CompanyType3(n)); } }
	}
	public partial class CompanyType3 : TypeBase<CompanyType3>
	{
		public CompanyType3(XmlNode init) : base(init) { }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_CompanyType3_altova_CompanyNumber]); } }
		public MemberElement<LogisticRoute> LogisticRoute2 { get { return new MemberElement<LogisticRoute>(this, T.binder.Members[T._altova_mi_altova_CompanyType3_altova_LogisticRoute2], n => new LogisticRoute(n)); } }
	}
	public partial class LogisticRoute : TypeBase<LogisticRoute>
	{
		public LogisticRoute(XmlNode init) : base(init) { }
		public MemberElement<Destination> Destination { get { return new MemberElement<Destination>(this, T.binder.Members[T._altova_mi_altova_LogisticRoute_altova_Destination], n => new Destination(n)); } }
		public MemberElement<Distance> Distance { get { return new MemberElement<Distance>(this, T.binder.Members[T._altova_mi_altova_LogisticRoute_altova_Distance], n => new Distance(n)); } }
		public MemberAttribute<string> Number { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LogisticRoute_altova_Number]); } }
		public MemberElement<Origin> Origin { get { return new MemberElement<Origin>(this, T.binder.Members[T._altova_mi_altova_LogisticRoute_altova_Origin], n => new Origin(n)); } }
		public MemberElement<TransitTime> TransitTime { get { return new MemberElement<TransitTime>(this, T.binder.Members[T._altova_mi_altova_LogisticRoute_altova_TransitTime], n => new TransitTime(n)); } }
		public MemberAttribute<string> TransportType2 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LogisticRoute_altova_TransportType2]); } }
		public MemberElement<LocationVia> Via { get { return new MemberElement<LocationVia>(this, T.binder.Members[T._altova_mi_altova_LogisticRoute_altova_Via], n => new LocationVia(n)); } }
	}
	public partial class LocationVia : TypeBase<LocationVia>
	{
		public LocationVia(XmlNode init) : base(init) { }
		public MemberElement<Distance> Distance { get { return new MemberElement<Distance>(this, T.binder.Members[T._altova_mi_altova_LocationVia_altova_Distance], n => new Distance(n)); } }
		public MemberElement<Port> Port { get { return new MemberElement<Port>(this, T.binder.Members[T._altova_mi_altova_LocationVia_altova_Port], n => new Port(n)); } }
		public MemberAttribute<string> SequentialNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LocationVia_altova_SequentialNumber]); } }
	}
	public partial class Distance : TypeBase<Distance>
	{
		public Distance(XmlNode init) : base(init) { }
		public MemberElement<MeasureUnit> MeasureUnit2 { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Measure_altova_MeasureUnit2], n => new MeasureUnit(n)); } }
		public MemberAttribute<string> Quantity { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Measure_altova_Quantity]); } }
	}
	public partial class Port : TypeBase<Port>
	{
		public Port(XmlNode init) : base(init) { }
		public MemberAttribute<string> LOCODE { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LocationPort_altova_LOCODE]); } }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LocationPort_altova_Name]); } }
		public MemberAttribute<string> ZIPCode { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LocationPort_altova_ZIPCode]); } }
	}
	public partial class Destination : TypeBase<Destination>
	{
		public Destination(XmlNode init) : base(init) { }
		public MemberAttribute<string> LOCODE { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LocationPort_altova_LOCODE]); } }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LocationPort_altova_Name]); } }
		public MemberAttribute<string> ZIPCode { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LocationPort_altova_ZIPCode]); } }
	}
	public partial class Origin : TypeBase<Origin>
	{
		public Origin(XmlNode init) : base(init) { }
		public MemberAttribute<string> LOCODE { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LocationPort_altova_LOCODE]); } }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LocationPort_altova_Name]); } }
		public MemberAttribute<string> ZIPCode { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_LocationPort_altova_ZIPCode]); } }
	}
	public partial class TransitTime : TypeBase<TransitTime>
	{
		public TransitTime(XmlNode init) : base(init) { }
		public MemberElement<MeasureUnit> MeasureUnit2 { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Measure_altova_MeasureUnit2], n => new MeasureUnit(n)); } }
		public MemberAttribute<string> Quantity { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Measure_altova_Quantity]); } }
	}
}
namespace XmlV2Class.MaterialVariances
{
	partial class Log
	{
		public MemberElement<SimpleElement<string>> LogText { get { return new MemberElement<SimpleElement<string>>(this, Named.Element("LogText"), n => new SimpleElement<string>(n)); } }
	}
	partial class MaterialVariancesType
	{
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, Named.Element("Log"), n => new Log(n)); } }
		public MemberElement<VarianceType> Variance { get { return new MemberElement<VarianceType>(this, Named.Element("Variance"), n => new VarianceType(n)); } }
	}
	partial class MeasureUnit
	{
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, Named.Attribute("Name")); } }
	}
}
namespace XmlV2Class.Package
{
	using T = global::XmlV2Class.Package.Package_TypeInfo;
	partial class PackageSettingsType
	{
		public MemberElement<CompanyType3> Company { get { return new MemberElement<CompanyType3>(this, T.binder.Members[T._altova_mi_altova_PackageSettingsType_altova_Company], n => new CompanyType3(n)); } }
	}
	public partial class CompanyType3 : TypeBase<CompanyType3>
	{
		public CompanyType3(XmlNode init) : base(init) { }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_CompanyType3_altova_CompanyNumber]); } }
		public MemberElement<Package2> Packages { get { return new MemberElement<Package2>(this, T.binder.Members[T._altova_mi_altova_CompanyType3_altova_Packages], n => new Package2(n)); } }
	}
	public partial class Package2 : TypeBase<Package2>
	{
		public Package2(XmlNode init) : base(init) { }
		public MemberElement<ActiveType> Active { get { return new MemberElement<ActiveType>(this, T.binder.Members[T._altova_mi_altova_Package2_altova_Active], n => new ActiveType(n)); } }
		public MemberElement<MeasureUnit> CUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Package2_altova_CUM], n => new MeasureUnit(n)); } }
		public MemberElement<CapacityType> Capacity { get { return new MemberElement<CapacityType>(this, T.binder.Members[T._altova_mi_altova_Package2_altova_Capacity], n => new CapacityType(n)); } }
		public MemberElement<Dimension> Dimension2 { get { return new MemberElement<Dimension>(this, T.binder.Members[T._altova_mi_altova_Package2_altova_Dimension2], n => new Dimension(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> EndDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_Package2_altova_EndDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> InitialDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_Package2_altova_InitialDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<int>> Level { get { return new MemberElement<SimpleElement<int>>(this, T.binder.Members[T._altova_mi_altova_Package2_altova_Level], n => new SimpleElement<int>(n)); } }
		public MemberElement<PartModel> PartModel2 { get { return new MemberElement<PartModel>(this, T.binder.Members[T._altova_mi_altova_Package2_altova_PartModel2], n => new PartModel(n)); } }
		public MemberElement<SimpleElement<string>> SKU { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Package2_altova_SKU], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<int>> SettingNumber { get { return new MemberElement<SimpleElement<int>>(this, T.binder.Members[T._altova_mi_altova_Package2_altova_SettingNumber], n => new SimpleElement<int>(n)); } }
		public MemberElement<SupplierCustomer> SupplierCustomer { get { return new MemberElement<SupplierCustomer>(this, T.binder.Members[T._altova_mi_altova_Package2_altova_SupplierCustomer], n => new SupplierCustomer(n)); } }
		public MemberElement<Type> Type2 { get { return new MemberElement<Type>(this, T.binder.Members[T._altova_mi_altova_Package2_altova_Type2], n => new Type(n)); } }
		public MemberElement<SimpleElement<string>> UseType { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Package2_altova_UseType], n => new SimpleElement<string>(n)); } }
		public MemberElement<Weight> Weight { get { return new MemberElement<Weight>(this, T.binder.Members[T._altova_mi_altova_Package2_altova_Weight], n => new Weight(n)); } }
	}
	public partial class Dimension : TypeBase<Dimension>
	{
		public Dimension(XmlNode init) : base(init) { }
		public MemberElement<Height> Height { get { return new MemberElement<Height>(this, T.binder.Members[T._altova_mi_altova_Dimension_altova_Height], n => new Height(n)); } }
		public MemberElement<Length> Length { get { return new MemberElement<Length>(this, T.binder.Members[T._altova_mi_altova_Dimension_altova_Length], n => new Length(n)); } }
		public MemberElement<Width> Width { get { return new MemberElement<Width>(this, T.binder.Members[T._altova_mi_altova_Dimension_altova_Width], n => new Width(n)); } }
	}
	partial class PartModel
	{
		public MemberElement<SimpleElement<string>> CompanyPartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_CompanyPartNumber], n => new SimpleElement<string>(n)); } }
	}
	public partial class SupplierCustomer : TypeBase<SupplierCustomer>
	{
		public SupplierCustomer(XmlNode init) : base(init) { }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CompanyNumber]); } }
	}
	public partial class Type : TypeBase<Type>
	{
		public Type(XmlNode init) : base(init) { }
		public MemberAttribute<bool> Active { get { return new MemberAttribute<bool>(this, T.binder.Members[T._altova_mi_altova_PackageType_altova_Active]); } }
		public MemberAttribute<string> Code { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PackageType_altova_Code]); } }
		public MemberElement<Name> Name { get { return new MemberElement<Name>(this, T.binder.Members[T._altova_mi_altova_PackageType_altova_Name], n => new Name(n)); } }
	}
	public partial class Weight : TypeBase<Weight>
	{
		public Weight(XmlNode init) : base(init) { }
		public MemberAttribute<decimal> Quantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Measure_altova_Quantity]); } }
	}
	public partial class Height : TypeBase<Height>
	{
		public Height(XmlNode init) : base(init) { }
		public MemberAttribute<decimal> Quantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Measure_altova_Quantity]); } }
	}
	public partial class Length : TypeBase<Length>
	{
		public Length(XmlNode init) : base(init) { }
		public MemberAttribute<decimal> Quantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Measure_altova_Quantity]); } }
	}
	public partial class Width : TypeBase<Width>
	{
		public Width(XmlNode init) : base(init) { }
		public MemberAttribute<decimal> Quantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Measure_altova_Quantity]); } }
	}
	public partial class Name : TypeBase<Name>
	{
		public Name(XmlNode init) : base(init) { }
		public MemberAttribute<string> Culture { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Description_altova_Culture]); } }
		public MemberAttribute<string> DisplayDescription { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Description_altova_DisplayDescription]); } }
	}
}
namespace XmlV2Class.Pre_Packing_List
{
	using T = global::XmlV2Class.Pre_Packing_List.Pre_Packing_List_TypeInfo;
	partial class Release_Item
	{
		public MemberElement<SimpleElement<decimal>> Accumulated { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Release_Item_altova_Accumulated], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> Date { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_Release_Item_altova_Date], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<decimal>> Quantity { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Release_Item_altova_Quantity], n => new SimpleElement<decimal>(n)); } }
	}
	public partial class PrePackingListsType : TypeBase<PrePackingListsType>
	{
		public PrePackingListsType(XmlNode init) : base(init) { }
		public MemberElement<PrePackingList> PrePackingList2 { get { return new MemberElement<PrePackingList>(this, T.binder.Members[T._altova_mi_altova_PrePackingListsType_altova_PrePackingList2], n => new PrePackingList(n)); } }
	}
	public partial class PrePackingList : TypeBase<PrePackingList>
	{
		public PrePackingList(XmlNode init) : base(init) { }
		public MemberAttribute<bool> Closed { get { return new MemberAttribute<bool>(this, T.binder.Members[T._altova_mi_altova_PrePackingList_altova_Closed]); } }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_PrePackingList_altova_Company], n => new CompanyType(n)); } }
		public MemberAttribute<Altova.Types.DateTime> CreatedDate { get { return new MemberAttribute<Altova.Types.DateTime>(this, T.binder.Members[T._altova_mi_altova_PrePackingList_altova_CreatedDate]); } }
		public MemberElement<Items> Items { get { return new MemberElement<Items>(this, T.binder.Members[T._altova_mi_altova_PrePackingList_altova_Items], n => new Items(n)); } }
		public MemberAttribute<string> Number { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PrePackingList_altova_Number]); } }
	}
	public partial class PrePackingListItem : TypeBase<PrePackingListItem>
	{
		public PrePackingListItem(XmlNode init) : base(init) { }
		public MemberAttribute<decimal> PUMQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PrePackingListItem_altova_PUMQuantity]); } }
		public MemberElement<PurchaseInvoiceMaterialItemReference> PurchaseInvoiceItem { get { return new MemberElement<PurchaseInvoiceMaterialItemReference>(this, T.binder.Members[T._altova_mi_altova_PrePackingListItem_altova_PurchaseInvoiceItem], n => new PurchaseInvoiceMaterialItemReference(n)); } }
		public MemberElement<Purchase_Order_Item_Reference> PurchaseOrderItem { get { return new MemberElement<Purchase_Order_Item_Reference>(this, T.binder.Members[T._altova_mi_altova_PrePackingListItem_altova_PurchaseOrderItem], n => new Purchase_Order_Item_Reference(n)); } }
		public MemberElement<Release_ItemReference> ReleaseOrderItem { get { return new MemberElement<Release_ItemReference>(this, T.binder.Members[T._altova_mi_altova_PrePackingListItem_altova_ReleaseOrderItem], n => new Release_ItemReference(n)); } }
		public MemberAttribute<decimal> UnpackagedQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PrePackingListItem_altova_UnpackagedQuantity]); } }
	}
	public partial class Purchase_Order_Item_Reference : TypeBase<Purchase_Order_Item_Reference>
	{
		public Purchase_Order_Item_Reference(XmlNode init) : base(init) { }
		public MemberElement<Purcharse_Order_Item> Purcharse_Order_Item { get { return new MemberElement<Purcharse_Order_Item>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_Reference_altova_Purcharse_Order_Item], n => new Purcharse_Order_Item(n)); } }
	}
	public partial class PurchaseInvoiceMaterialItemReference : TypeBase<PurchaseInvoiceMaterialItemReference>
	{
		public PurchaseInvoiceMaterialItemReference(XmlNode init) : base(init) { }
		public MemberElement<PurchaseInvoiceMaterialItem> PurchaseInvoiceMaterialItem2 { get { return new MemberElement<PurchaseInvoiceMaterialItem>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItemReference_altova_PurchaseInvoiceMaterialItem2], n => new PurchaseInvoiceMaterialItem(n)); } }
	}
	public partial class CompanyType : TypeBase<CompanyType>
	{
		public CompanyType(XmlNode init) : base(init) { }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_CompanyType_altova_CompanyNumber]); } }
	}
	public partial class Items : TypeBase<Items>
	{
		public Items(XmlNode init) : base(init) { }
		public MemberElement<PrePackingListItem> Item { get { return new MemberElement<PrePackingListItem>(this, T.binder.Members[T._altova_mi_altova_Items_altova_Item], n => new PrePackingListItem(n)); } }
	}
	public partial class PurchaseInvoiceItemType : TypeBase<PurchaseInvoiceItemType>
	{
		public PurchaseInvoiceItemType(XmlNode init) : base(init) { }
	}
	public partial class PurchaseInvoiceMaterialItem : TypeBase<PurchaseInvoiceMaterialItem>
	{
		public PurchaseInvoiceMaterialItem(XmlNode init) : base(init) { }
		public MemberAttribute<decimal> Amount { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Amount]); } }
		public MemberElement<MeasureUnit> CUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUM], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> CUMQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUMQuantity]); } }
		public MemberAttribute<string> InvoiceNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_InvoiceNumber]); } }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Item]); } }
		public MemberElement<MeasureUnit> PUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUM], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> PUMQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUMQuantity]); } }
		public MemberElement<PartModel> PartModel2 { get { return new MemberElement<PartModel>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartModel2], n => new PartModel(n)); } }
		public MemberAttribute<decimal> Total { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Total]); } }
		public MemberAttribute<decimal> UnitaryPrice { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_UnitaryPrice]); } }
	}
	public partial class Purcharse_Order_Item : TypeBase<Purcharse_Order_Item>
	{
		public Purcharse_Order_Item(XmlNode init) : base(init) { }
		public MemberElement<MeasureUnit> CUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_CUM], n => new MeasureUnit(n)); } }
		public MemberElement<SimpleElement<decimal>> CUMQuantity { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_CUMQuantity], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<string>> CompanyNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_CompanyNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> DeliveryDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_DeliveryDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_Item]); } }
		public MemberElement<SimpleElement<string>> OrderNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_OrderNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<MeasureUnit> PUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_PUM], n => new MeasureUnit(n)); } }
		public MemberElement<SimpleElement<decimal>> PUMQuantity { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_PUMQuantity], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<PartModel> PartModel2 { get { return new MemberElement<PartModel>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_PartModel2], n => new PartModel(n)); } }
		public MemberElement<SimpleElement<string>> SupplierNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_SupplierNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<decimal>> UnitPrice { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_UnitPrice], n => new SimpleElement<decimal>(n)); } }
	}
	partial class PartModel
	{
		public MemberElement<SimpleElement<string>> CompanyPartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_CompanyPartNumber], n => new SimpleElement<string>(n)); } }
	}
}
namespace XmlV2Class.Prepedimento
{
	using T = global::XmlV2Class.Prepedimento.Prepedimento_TypeInfo;
	partial class BankType
	{
		public MemberAttribute<string> KeyIdentifier { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_BankType_altova_KeyIdentifier]); } }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_BankType_altova_Name]); } }
		public MemberAttribute<string> ShortName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_BankType_altova_ShortName]); } }
	}
	partial class CertificateOfOriginDetail
	{
		public MemberElement<PartModel> PartModel2 { get { return new MemberElement<PartModel>(this, T.binder.Members[T._altova_mi_altova_CertificateOfOriginDetail_altova_PartModel2], n => new PartModel(n)); } }
	}
	partial class CompanyLocation
	{
		public MemberElement<Entity> Company { get { return new MemberElement<Entity>(this, T.binder.Members[T._altova_mi_altova_CompanyLocation_altova_Company], n => new Entity(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_CompanyLocation_altova_Location2], n => new Location(n)); } }
	}
	partial class Entity
	{
		public MemberElement<SimpleElement<bool>> Active { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Active], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> Address2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Address2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> BusinessOrderType { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_BusinessOrderType], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CompanyName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CompanyName], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CompanyNumber]); } }
		public MemberElement<SimpleElement<string>> ContactName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ContactName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CorporateNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CorporateNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<Address> EntityAddress { get { return new MemberElement<Address>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_EntityAddress], n => new Address(n)); } }
		public MemberElement<SimpleElement<string>> Fax { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Fax], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCity { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOCity], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCountry { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOCountry], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOState { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOState], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> PhoneNumber1 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_PhoneNumber1], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> PhoneNumber2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_PhoneNumber2], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<int> RelatedEntity { get { return new MemberAttribute<int>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_RelatedEntity]); } }
		public MemberElement<SimpleElement<string>> ShortName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ShortName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Taxid { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Taxid], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Type2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Url { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Url], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Urllogo { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Urllogo], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ZIPCode { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ZIPCode], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> eMail { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_eMail], n => new SimpleElement<string>(n)); } }
	}
	partial class Location
	{
		public MemberElement<SimpleElement<bool>> Active { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Active], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> Address2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Address2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<bool>> Default2 { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Default2], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> Description2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Description2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCity { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_ISOCity], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCountry { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_ISOCountry], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOState { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_ISOState], n => new SimpleElement<string>(n)); } }
		public MemberElement<Address> LocationAddress { get { return new MemberElement<Address>(this, T.binder.Members[T._altova_mi_altova_Location_altova_LocationAddress], n => new Address(n)); } }
		public MemberAttribute<string> LocationNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Location_altova_LocationNumber]); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Type2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ZIPCode { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_ZIPCode], n => new SimpleElement<string>(n)); } }
	}
	partial class ContributionsType2
	{
		public MemberElement<Contribution> Contribution2 { get { return new MemberElement<Contribution>(this, T.binder.Members[T._altova_mi_altova_ContributionsType2_altova_Contribution2], n => new Contribution(n)); } }
	}
	public partial class Address : TypeBase<Address>
	{
		public Address(XmlNode init) : base(init) { }
		public MemberAttribute<string> Ext_No { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Address_altova_Ext_No]); } }
		public MemberAttribute<string> Int_No { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Address_altova_Int_No]); } }
		public MemberAttribute<string> Neighborhood { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Address_altova_Neighborhood]); } }
		public MemberAttribute<string> Street { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Address_altova_Street]); } }
	}
	partial class FeesType
	{
		public MemberElement<Fee> Fee2 { get { return new MemberElement<Fee>(this, T.binder.Members[T._altova_mi_altova_FeesType_altova_Fee2], n => new Fee(n)); } }
	}
	partial class IdentifiersType2
	{
		public MemberElement<Identifier> Identifier2 { get { return new MemberElement<Identifier>(this, T.binder.Members[T._altova_mi_altova_IdentifiersType2_altova_Identifier2], n => new Identifier(n)); } }
	}
	public partial class Identifier : TypeBase<Identifier>
	{
		public Identifier(XmlNode init) : base(init) { }
		public MemberAttribute<string> Commplement1 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Identifier_altova_Commplement1]); } }
		public MemberAttribute<string> Commplement2 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Identifier_altova_Commplement2]); } }
		public MemberAttribute<string> Identifier2 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Identifier_altova_Identifier2]); } }
	}
	partial class IdentifiersType3
	{
		public MemberElement<Identifier> Identifier2 { get { return new MemberElement<Identifier>(this, T.binder.Members[T._altova_mi_altova_IdentifiersType3_altova_Identifier2], n => new Identifier(n)); } }
	}
	partial class Log
	{
		public MemberElement<SimpleElement<string>> LogText { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Log_altova_LogText], n => new SimpleElement<string>(n)); } }
	}
	partial class MaterialItemsType3
	{
		public MemberElement<SalesInvoiceMaterialItem> MaterialItem { get { return new MemberElement<SalesInvoiceMaterialItem>(this, T.binder.Members[T._altova_mi_altova_MaterialItemsType3_altova_MaterialItem], n => new SalesInvoiceMaterialItem(n)); } }
	}
	partial class MeasureUnit
	{
		public MemberAttribute<int> CustomCode { get { return new MemberAttribute<int>(this, T.binder.Members[T._altova_mi_altova_MeasureUnit_altova_CustomCode]); } }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_MeasureUnit_altova_Name]); } }
		public MemberAttribute<string> Type2 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_MeasureUnit_altova_Type2]); } }
	}
	partial class ModelByCustomer
	{
		public MemberElement<SimpleElement<string>> CompanyModelNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_CompanyModelNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CompanyNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_CompanyNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<Currency> Currency2 { get { return new MemberElement<Currency>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_Currency2], n => new Currency(n)); } }
		public MemberElement<SimpleElement<string>> CustomerModelNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_CustomerModelNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CustomerNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_CustomerNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<User> CustomerServiceUserName { get { return new MemberElement<User>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_CustomerServiceUserName], n => new User(n)); } }
		public MemberElement<SimpleElement<string>> Description2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_Description2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCountry { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_ISOCountry], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> MethodOfValuation2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_MethodOfValuation2], n => new SimpleElement<string>(n)); } }
		public MemberElement<User> SellerUserName { get { return new MemberElement<User>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_SellerUserName], n => new User(n)); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_Type2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> UnitPrice { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_UnitPrice], n => new SimpleElement<string>(n)); } }
	}
	partial class NotesType2
	{
		public MemberElement<NoteType3> Note { get { return new MemberElement<NoteType3>(this, T.binder.Members[T._altova_mi_altova_NotesType2_altova_Note], n => new NoteType3(n)); } }
	}
	partial class PartBySupplier
	{
		public MemberElement<User> BuyerUserName { get { return new MemberElement<User>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_BuyerUserName], n => new User(n)); } }
		public MemberElement<SimpleElement<string>> CompanyNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_CompanyNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CompanyPartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_CompanyPartNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<Currency> Currency2 { get { return new MemberElement<Currency>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_Currency2], n => new Currency(n)); } }
		public MemberElement<SimpleElement<string>> Description2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_Description2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCountry { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_ISOCountry], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> MethodOfValuation2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_MethodOfValuation2], n => new SimpleElement<string>(n)); } }
		public MemberElement<User> PlannerUserName { get { return new MemberElement<User>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_PlannerUserName], n => new User(n)); } }
		public MemberElement<SimpleElement<string>> SupplierNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_SupplierNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> SupplierPartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_SupplierPartNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_Type2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> UnitPrice { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_UnitPrice], n => new SimpleElement<string>(n)); } }
	}
	partial class PedimentosType
	{
		public MemberElement<Pedimento> Pedimento2 { get { return new MemberElement<Pedimento>(this, T.binder.Members[T._altova_mi_altova_PedimentosType_altova_Pedimento2], n => new Pedimento(n)); } }
	}
	public partial class Pedimento : TypeBase<Pedimento>
	{
		public Pedimento(XmlNode init) : base(init) { }
		public MemberAttribute<int> ActorSign { get { return new MemberAttribute<int>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_ActorSign]); } }
		public MemberAttribute<string> AdvancedElectronicSign { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_AdvancedElectronicSign]); } }
		public MemberElement<BankPayment> BankPayment2 { get { return new MemberElement<BankPayment>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_BankPayment2], n => new BankPayment(n)); } }
		public MemberAttribute<string> CertificateSerieNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_CertificateSerieNumber]); } }
		public MemberAttribute<string> Code { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Code]); } }
		public MemberAttribute<decimal> CodeTransport_Arrival { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_CodeTransport_Arrival]); } }
		public MemberAttribute<decimal> CodeTransport_In { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_CodeTransport_In]); } }
		public MemberAttribute<decimal> CodeTransport_Out { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_CodeTransport_Out]); } }
		public MemberAttribute<decimal> ComercialTotalValueForeign { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_ComercialTotalValueForeign]); } }
		public MemberAttribute<bool> Consolidated { get { return new MemberAttribute<bool>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Consolidated]); } }
		public MemberElement<ContributionsType> Contributions { get { return new MemberElement<ContributionsType>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Contributions], n => new ContributionsType(n)); } }
		public MemberAttribute<decimal> CurrencyFactor { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_CurrencyFactor]); } }
		public MemberElement<Entity> CustomBrokerCompany { get { return new MemberElement<Entity>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_CustomBrokerCompany], n => new Entity(n)); } }
		public MemberAttribute<string> CustomsCode { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_CustomsCode]); } }
		public MemberAttribute<decimal> CustomsTotalValue { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_CustomsTotalValue]); } }
		public MemberAttribute<string> ElectronicAcknowledge { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_ElectronicAcknowledge]); } }
		public MemberElement<ElectronicPaymentResponse> ElectronicPayment { get { return new MemberElement<ElectronicPaymentResponse>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_ElectronicPayment], n => new ElectronicPaymentResponse(n)); } }
		public MemberAttribute<Altova.Types.DateTime> EntryDate { get { return new MemberAttribute<Altova.Types.DateTime>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_EntryDate]); } }
		public MemberAttribute<decimal> ExchangeRate { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_ExchangeRate]); } }
		public MemberAttribute<Altova.Types.DateTime> ExpiryDate { get { return new MemberAttribute<Altova.Types.DateTime>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_ExpiryDate]); } }
		public MemberAttribute<Altova.Types.DateTime> ExtractionDate { get { return new MemberAttribute<Altova.Types.DateTime>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_ExtractionDate]); } }
		public MemberElement<AttachedDocument> File { get { return new MemberElement<AttachedDocument>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_File], n => new AttachedDocument(n)); } }
		public MemberAttribute<decimal> Freight { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Freight]); } }
		public MemberAttribute<string> GoodsDestination2 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_GoodsDestination2]); } }
		public MemberAttribute<decimal> GrossWeight { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_GrossWeight]); } }
		public MemberElement<IdentifiersType> Identifiers { get { return new MemberElement<IdentifiersType>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Identifiers], n => new IdentifiersType(n)); } }
		public MemberElement<Entity> ImpoExpoCompany { get { return new MemberElement<Entity>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_ImpoExpoCompany], n => new Entity(n)); } }
		public MemberAttribute<decimal> Incremental2 { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Incremental2]); } }
		public MemberElement<Incremental> Incrementals { get { return new MemberElement<Incremental>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Incrementals], n => new Incremental(n)); } }
		public MemberAttribute<decimal> Insurance { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Insurance]); } }
		public MemberElement<InvoicesType> Invoices { get { return new MemberElement<InvoicesType>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Invoices], n => new InvoicesType(n)); } }
		public MemberElement<ItemsType> Items { get { return new MemberElement<ItemsType>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Items], n => new ItemsType(n)); } }
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Log2], n => new Log(n)); } }
		public MemberElement<NotesType> Notes { get { return new MemberElement<NotesType>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Notes], n => new NotesType(n)); } }
		public MemberAttribute<string> Number { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Number]); } }
		public MemberAttribute<decimal> OperationType2 { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_OperationType2]); } }
		public MemberAttribute<decimal> OtherIncremental { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_OtherIncremental]); } }
		public MemberAttribute<int> PackagesQty { get { return new MemberAttribute<int>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_PackagesQty]); } }
		public MemberAttribute<decimal> Packaging { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Packaging]); } }
		public MemberAttribute<string> Patent { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Patent]); } }
		public MemberAttribute<Altova.Types.DateTime> PaymentDate { get { return new MemberAttribute<Altova.Types.DateTime>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_PaymentDate]); } }
		public MemberElement<Pedimento> PreviousPedimento { get { return new MemberElement<Pedimento>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_PreviousPedimento], n => new Pedimento(n)); } }
		public MemberAttribute<string> ReasonRectification { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_ReasonRectification]); } }
		public MemberAttribute<bool> Rectification { get { return new MemberAttribute<bool>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Rectification]); } }
		public MemberAttribute<string> Reference { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Reference]); } }
		public MemberAttribute<string> Regimen { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Regimen]); } }
		public MemberElement<SAAI> SAAI { get { return new MemberElement<SAAI>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_SAAI], n => new SAAI(n)); } }
		public MemberAttribute<string> Section { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_Section]); } }
		public MemberAttribute<decimal> TotalValue { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_TotalValue]); } }
		public MemberAttribute<decimal> TotalValueForeign { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_TotalValueForeign]); } }
		public MemberElement<TrackingNumbersType> TrackingNumbers { get { return new MemberElement<TrackingNumbersType>(this, T.binder.Members[T._altova_mi_altova_Pedimento_altova_TrackingNumbers], n => new TrackingNumbersType(n)); } }
	}
	partial class Prepedimento2
	{
		public MemberElement<PedimentosRemesasType> PedimentosRemesas { get { return new MemberElement<PedimentosRemesasType>(this, T.binder.Members[T._altova_mi_altova_Prepedimento2_altova_PedimentosRemesas], n => new PedimentosRemesasType(n)); } }
		public MemberElement<PedimentosStatusType> PedimentosStatus { get { return new MemberElement<PedimentosStatusType>(this, T.binder.Members[T._altova_mi_altova_Prepedimento2_altova_PedimentosStatus], n => new PedimentosStatusType(n)); } }
	}
	public partial class PedimentosRemesasType : TypeBase<PedimentosRemesasType>
	{
		public PedimentosRemesasType(XmlNode init) : base(init) { }
		public MemberElement<PedimentoRemesa> PedimentoRemesas { get { return new MemberElement<PedimentoRemesa>(this, T.binder.Members[T._altova_mi_altova_PedimentosRemesasType_altova_PedimentoRemesas], n => new PedimentoRemesa(n)); } }
	}
	public partial class PedimentosStatusType : TypeBase<PedimentosStatusType>
	{
		public PedimentosStatusType(XmlNode init) : base(init) { }
		public MemberElement<PedimentoStatusType2> PedimentoStatus2 { get { return new MemberElement<PedimentoStatusType2>(this, T.binder.Members[T._altova_mi_altova_PedimentosStatusType_altova_PedimentoStatus2], n => new PedimentoStatusType2(n)); } }
	}
	partial class PurchaseInvoice
	{
		public MemberAttribute<string> ApprovalNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_ApprovalNumber]); } }
		public MemberAttribute<decimal> ApprovalYear { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_ApprovalYear]); } }
		public MemberAttribute<Altova.Types.DateTime> AuthorizedDate { get { return new MemberAttribute<Altova.Types.DateTime>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_AuthorizedDate]); } }
		public MemberAttribute<string> AuthorizedStatus { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_AuthorizedStatus]); } }
		public MemberElement<User> Buyer { get { return new MemberElement<User>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_Buyer], n => new User(n)); } }
		public MemberElement<Entity> Carrier { get { return new MemberElement<Entity>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_Carrier], n => new Entity(n)); } }
		public MemberElement<Entity> Company { get { return new MemberElement<Entity>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_Company], n => new Entity(n)); } }
		public MemberAttribute<string> ControlNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_ControlNumber]); } }
		public MemberElement<Currency> Currency2 { get { return new MemberElement<Currency>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_Currency2], n => new Currency(n)); } }
		public MemberAttribute<decimal> CurrencyConversion { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_CurrencyConversion]); } }
		public MemberElement<CompanyLocation> CustomerLocation { get { return new MemberElement<CompanyLocation>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_CustomerLocation], n => new CompanyLocation(n)); } }
		public MemberElement<CompanyLocation> DestinationLocation { get { return new MemberElement<CompanyLocation>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_DestinationLocation], n => new CompanyLocation(n)); } }
		public MemberAttribute<Altova.Types.DateTime> EstimatePaymentDate { get { return new MemberAttribute<Altova.Types.DateTime>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_EstimatePaymentDate]); } }
		public MemberAttribute<decimal> ExchangeRate { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_ExchangeRate]); } }
		public MemberElement<SimpleElement<string>> Incoterm2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_Incoterm2], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<Altova.Types.DateTime> InvoiceDate { get { return new MemberAttribute<Altova.Types.DateTime>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_InvoiceDate]); } }
		public MemberAttribute<string> InvoiceNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_InvoiceNumber]); } }
		public MemberAttribute<string> InvoiceStatus2 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_InvoiceStatus2]); } }
		public MemberAttribute<string> InvoiceType3 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_InvoiceType3]); } }
		public MemberElement<MaterialItemsType> MaterialItems { get { return new MemberElement<MaterialItemsType>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_MaterialItems], n => new MaterialItemsType(n)); } }
		public MemberAttribute<Altova.Types.DateTime> PaymentDate { get { return new MemberAttribute<Altova.Types.DateTime>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_PaymentDate]); } }
		public MemberAttribute<decimal> Retentions { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_Retentions]); } }
		public MemberAttribute<string> Serie { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_Serie]); } }
		public MemberAttribute<decimal> Subtotal { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_Subtotal]); } }
		public MemberElement<CompanyLocation> SupplierLocation { get { return new MemberElement<CompanyLocation>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_SupplierLocation], n => new CompanyLocation(n)); } }
		public MemberAttribute<decimal> Taxes { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_Taxes]); } }
		public MemberAttribute<bool> Temporary { get { return new MemberAttribute<bool>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_Temporary]); } }
		public MemberAttribute<decimal> Total { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_Total]); } }
		public MemberAttribute<string> eDocument { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_eDocument]); } }
	}
	public partial class MaterialItemsType : TypeBase<MaterialItemsType>
	{
		public MaterialItemsType(XmlNode init) : base(init) { }
		public MemberElement<PurchaseInvoiceMaterialItem> MaterialItem { get { return new MemberElement<PurchaseInvoiceMaterialItem>(this, T.binder.Members[T._altova_mi_altova_MaterialItemsType_altova_MaterialItem], n => new PurchaseInvoiceMaterialItem(n)); } }
	}
	partial class PurchaseInvoiceItemType
	{
		public MemberElement<MeasureUnit> CUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType_altova_CUM], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> CUMQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType_altova_CUMQuantity]); } }
		public MemberAttribute<string> InvoiceNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType_altova_InvoiceNumber]); } }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType_altova_Item]); } }
		public MemberElement<MeasureUnit> PUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType_altova_PUM], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> PUMQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType_altova_PUMQuantity]); } }
		public MemberElement<PartModel> PartModel2 { get { return new MemberElement<PartModel>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType_altova_PartModel2], n => new PartModel(n)); } }
		public MemberElement<PedimentoInvoiceDetail> PurchaseInvoiceItemDetail { get { return new MemberElement<PedimentoInvoiceDetail>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType_altova_PurchaseInvoiceItemDetail], n => new PedimentoInvoiceDetail(n)); } }
		public MemberAttribute<decimal> UnitaryPrice { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType_altova_UnitaryPrice]); } }
	}
	public partial class PedimentoInvoiceDetail : TypeBase<PedimentoInvoiceDetail>
	{
		public PedimentoInvoiceDetail(XmlNode init) : base(init) { }
		public MemberElement<CertificateOfOriginDetailReference> CertificateOfOriginDetail2 { get { return new MemberElement<CertificateOfOriginDetailReference>(this, T.binder.Members[T._altova_mi_altova_PedimentoInvoiceDetail_altova_CertificateOfOriginDetail2], n => new CertificateOfOriginDetailReference(n)); } }
		public MemberAttribute<decimal> CurrencyFactor { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PedimentoInvoiceDetail_altova_CurrencyFactor]); } }
	}
	partial class PurchaseInvoiceItemType2
	{
		public MemberAttribute<decimal> Amount { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType2_altova_Amount]); } }
		public MemberElement<MeasureUnit> CUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType2_altova_CUM], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> CUMQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType2_altova_CUMQuantity]); } }
		public MemberAttribute<string> InvoiceNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType2_altova_InvoiceNumber]); } }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType2_altova_Item]); } }
		public MemberElement<MeasureUnit> PUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType2_altova_PUM], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> PUMQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType2_altova_PUMQuantity]); } }
		public MemberElement<PartBySupplier> PartBySupplier2 { get { return new MemberElement<PartBySupplier>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType2_altova_PartBySupplier2], n => new PartBySupplier(n)); } }
		public MemberElement<PartModel> PartModel2 { get { return new MemberElement<PartModel>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType2_altova_PartModel2], n => new PartModel(n)); } }
		public MemberElement<PedimentoInvoiceDetail> PurchaseInvoiceItemDetail { get { return new MemberElement<PedimentoInvoiceDetail>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType2_altova_PurchaseInvoiceItemDetail], n => new PedimentoInvoiceDetail(n)); } }
		public MemberAttribute<decimal> Total { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType2_altova_Total]); } }
		public MemberAttribute<decimal> UnitaryPrice { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItemType2_altova_UnitaryPrice]); } }
	}
	partial class Purchase_Order_Item
	{
		public MemberElement<SimpleElement<bool>> Blocked { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_Blocked], n => new SimpleElement<bool>(n)); } }
		public MemberElement<MeasureUnit> CUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_CUM], n => new MeasureUnit(n)); } }
		public MemberElement<SimpleElement<decimal>> CUMQuantity { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_CUMQuantity], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<string>> CompanyNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_CompanyNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> DeliveryDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_DeliveryDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_Item]); } }
		public MemberElement<SimpleElement<string>> OrderNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_OrderNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<MeasureUnit> PUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_PUM], n => new MeasureUnit(n)); } }
		public MemberElement<SimpleElement<decimal>> PUMQuantity { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_PUMQuantity], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<PartModel> PartModel2 { get { return new MemberElement<PartModel>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_PartModel2], n => new PartModel(n)); } }
		public MemberElement<SimpleElement<string>> SupplierNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_SupplierNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<decimal>> UnitPrice { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_UnitPrice], n => new SimpleElement<decimal>(n)); } }
	}
	partial class RemesasType
	{
		public MemberElement<Remesa> Remesa2 { get { return new MemberElement<Remesa>(this, T.binder.Members[T._altova_mi_altova_RemesasType_altova_Remesa2], n => new Remesa(n)); } }
	}
	public partial class Remesa : TypeBase<Remesa>
	{
		public Remesa(XmlNode init) : base(init) { }
		public MemberElement<InvoicesType2> Invoices { get { return new MemberElement<InvoicesType2>(this, T.binder.Members[T._altova_mi_altova_Remesa_altova_Invoices], n => new InvoicesType2(n)); } }
		public MemberAttribute<int> Number { get { return new MemberAttribute<int>(this, T.binder.Members[T._altova_mi_altova_Remesa_altova_Number]); } }
		public MemberAttribute<string> Seal { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Remesa_altova_Seal]); } }
		public MemberAttribute<string> Vehicle { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Remesa_altova_Vehicle]); } }
		public MemberAttribute<string> VehicleNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Remesa_altova_VehicleNumber]); } }
	}
	partial class SalesInvoiceItemType
	{
		public MemberElement<MeasureUnit> CUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType_altova_CUM], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> CUMQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType_altova_CUMQuantity]); } }
		public MemberAttribute<string> InvoiceNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType_altova_InvoiceNumber]); } }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType_altova_Item]); } }
		public MemberElement<MeasureUnit> PUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType_altova_PUM], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> PUMQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType_altova_PUMQuantity]); } }
		public MemberElement<PartModel> PartModel2 { get { return new MemberElement<PartModel>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType_altova_PartModel2], n => new PartModel(n)); } }
		public MemberElement<PedimentoInvoiceDetail> SalesInvoiceItemDetail { get { return new MemberElement<PedimentoInvoiceDetail>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType_altova_SalesInvoiceItemDetail], n => new PedimentoInvoiceDetail(n)); } }
		public MemberAttribute<decimal> UnitaryPrice { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType_altova_UnitaryPrice]); } }
	}
	partial class SalesInvoiceItemType2
	{
		public MemberAttribute<decimal> Amount { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType2_altova_Amount]); } }
		public MemberElement<MeasureUnit> CUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType2_altova_CUM], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> CUMQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType2_altova_CUMQuantity]); } }
		public MemberAttribute<string> InvoiceNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType2_altova_InvoiceNumber]); } }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType2_altova_Item]); } }
		public MemberElement<ModelByCustomer> ModelByCustomer2 { get { return new MemberElement<ModelByCustomer>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType2_altova_ModelByCustomer2], n => new ModelByCustomer(n)); } }
		public MemberElement<MeasureUnit> PUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType2_altova_PUM], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> PUMQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType2_altova_PUMQuantity]); } }
		public MemberElement<PartModel> PartModel2 { get { return new MemberElement<PartModel>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType2_altova_PartModel2], n => new PartModel(n)); } }
		public MemberElement<PedimentoInvoiceDetail> SalesInvoiceItemDetail { get { return new MemberElement<PedimentoInvoiceDetail>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType2_altova_SalesInvoiceItemDetail], n => new PedimentoInvoiceDetail(n)); } }
		public MemberAttribute<decimal> Total { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType2_altova_Total]); } }
		public MemberAttribute<decimal> UnitaryPrice { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_SalesInvoiceItemType2_altova_UnitaryPrice]); } }
	}
	partial class Sales_Order_Item
	{
		public MemberElement<SimpleElement<bool>> Blocked { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_Blocked], n => new SimpleElement<bool>(n)); } }
		public MemberElement<MeasureUnit> CUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_CUM], n => new MeasureUnit(n)); } }
		public MemberElement<SimpleElement<decimal>> CUMQuantity { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_CUMQuantity], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<string>> CompanyNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_CompanyNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CustomerNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_CustomerNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> DeliveryDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_DeliveryDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_Item]); } }
		public MemberElement<SimpleElement<string>> OrderNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_OrderNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<MeasureUnit> PUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_PUM], n => new MeasureUnit(n)); } }
		public MemberElement<SimpleElement<decimal>> PUMQuantity { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_PUMQuantity], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<PartModel> PartModel2 { get { return new MemberElement<PartModel>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_PartModel2], n => new PartModel(n)); } }
		public MemberElement<SimpleElement<decimal>> UnitPrice { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_UnitPrice], n => new SimpleElement<decimal>(n)); } }
	}
	partial class Service
	{
		public MemberElement<xs.booleanType> Active { get { return new MemberElement<xs.booleanType>(this, T.binder.Members[T._altova_mi_altova_Service_altova_Active], n => new xs.booleanType(n)); } }
		public MemberElement<ServiceClassificationType> Classification { get { return new MemberElement<ServiceClassificationType>(this, T.binder.Members[T._altova_mi_altova_Service_altova_Classification], n => new ServiceClassificationType(n)); } }
		public MemberElement<Description> Description2 { get { return new MemberElement<Description>(this, T.binder.Members[T._altova_mi_altova_Service_altova_Description2], n => new Description(n)); } }
		public MemberElement<xs.stringType> Name { get { return new MemberElement<xs.stringType>(this, T.binder.Members[T._altova_mi_altova_Service_altova_Name], n => new xs.stringType(n)); } }
		public MemberElement<xs.stringType> Number { get { return new MemberElement<xs.stringType>(this, T.binder.Members[T._altova_mi_altova_Service_altova_Number], n => new xs.stringType(n)); } }
		public MemberElement<ServiceTypeType> Type2 { get { return new MemberElement<ServiceTypeType>(this, T.binder.Members[T._altova_mi_altova_Service_altova_Type2], n => new ServiceTypeType(n)); } }
	}
	public partial class BankPayment : TypeBase<BankPayment>
	{
		public BankPayment(XmlNode init) : base(init) { }
		public MemberAttribute<string> AccountNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_BankPayment_altova_AccountNumber]); } }
		public MemberAttribute<decimal> Amount { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_BankPayment_altova_Amount]); } }
		public MemberElement<BankType> Bank { get { return new MemberElement<BankType>(this, T.binder.Members[T._altova_mi_altova_BankPayment_altova_Bank], n => new BankType(n)); } }
		public MemberAttribute<decimal> CashAmount { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_BankPayment_altova_CashAmount]); } }
		public MemberAttribute<string> CashBank { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_BankPayment_altova_CashBank]); } }
		public MemberAttribute<string> ElectronicTransactionNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_BankPayment_altova_ElectronicTransactionNumber]); } }
		public MemberAttribute<Altova.Types.DateTime> PaymentDate { get { return new MemberAttribute<Altova.Types.DateTime>(this, T.binder.Members[T._altova_mi_altova_BankPayment_altova_PaymentDate]); } }
		public MemberAttribute<string> Shift { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_BankPayment_altova_Shift]); } }
		public MemberAttribute<string> TransactionNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_BankPayment_altova_TransactionNumber]); } }
	}
	public partial class ContributionsType : TypeBase<ContributionsType>
	{
		public ContributionsType(XmlNode init) : base(init) { }
		public MemberElement<Contribution> Contribution2 { get { return new MemberElement<Contribution>(this, T.binder.Members[T._altova_mi_altova_ContributionsType_altova_Contribution2], n => new Contribution(n)); } }
	}
	// the electronic payment of a pedimento (record 30 of the SAAI file), as PedimentoBLL writes it
	public partial class ElectronicPaymentResponse : TypeBase<ElectronicPaymentResponse>
	{
		public ElectronicPaymentResponse(XmlNode init) : base(init) { }
		public MemberAttribute<string> RegisterType { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_ElectronicPaymentResponse_altova_RegisterType]); } }
		public MemberAttribute<decimal> Customs { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_ElectronicPaymentResponse_altova_Customs]); } }
		public MemberAttribute<decimal> Patente { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_ElectronicPaymentResponse_altova_Patente]); } }
		public MemberAttribute<decimal> DocumentNumber { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_ElectronicPaymentResponse_altova_DocumentNumber]); } }
		public MemberAttribute<string> TAXID { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_ElectronicPaymentResponse_altova_TAXID]); } }
		public MemberAttribute<decimal> Origin { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_ElectronicPaymentResponse_altova_Origin]); } }
		public MemberAttribute<string> BankTransaction { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_ElectronicPaymentResponse_altova_BankTransaction]); } }
		public MemberAttribute<string> ElectronicSign { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_ElectronicPaymentResponse_altova_ElectronicSign]); } }
		public MemberAttribute<Altova.Types.DateTime> PaymentDate { get { return new MemberAttribute<Altova.Types.DateTime>(this, T.binder.Members[T._altova_mi_altova_ElectronicPaymentResponse_altova_PaymentDate]); } }
		public MemberAttribute<string> PaymentHour { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_ElectronicPaymentResponse_altova_PaymentHour]); } }
		public MemberAttribute<string> Shift { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_ElectronicPaymentResponse_altova_Shift]); } }
	}
	public partial class IdentifiersType : TypeBase<IdentifiersType>
	{
		public IdentifiersType(XmlNode init) : base(init) { }
		public MemberElement<Identifier> Identifier2 { get { return new MemberElement<Identifier>(this, T.binder.Members[T._altova_mi_altova_IdentifiersType_altova_Identifier2], n => new Identifier(n)); } }
	}
	public partial class Incremental : TypeBase<Incremental>
	{
		public Incremental(XmlNode init) : base(init) { }
		public MemberElement<IncrementalType> Incremental2 { get { return new MemberElement<IncrementalType>(this, T.binder.Members[T._altova_mi_altova_Incremental_altova_Incremental2], n => new IncrementalType(n)); } }
	}
	public partial class InvoicesType2 : TypeBase<InvoicesType2>
	{
		public InvoicesType2(XmlNode init) : base(init) { }
		public MemberElement<InvoiceRemesaType> InvoiceRemesa { get { return new MemberElement<InvoiceRemesaType>(this, T.binder.Members[T._altova_mi_altova_InvoicesType2_altova_InvoiceRemesa], n => new InvoiceRemesaType(n)); } }
	}
	public partial class ItemsType : TypeBase<ItemsType>
	{
		public ItemsType(XmlNode init) : base(init) { }
		public MemberElement<PedimentoItem> Item { get { return new MemberElement<PedimentoItem>(this, T.binder.Members[T._altova_mi_altova_ItemsType_altova_Item], n => new PedimentoItem(n)); } }
	}
	public partial class NotesType : TypeBase<NotesType>
	{
		public NotesType(XmlNode init) : base(init) { }
		public MemberElement<NoteType> Note { get { return new MemberElement<NoteType>(this, T.binder.Members[T._altova_mi_altova_NotesType_altova_Note], n => new NoteType(n)); } }
	}
	public partial class SAAI : TypeBase<SAAI>
	{
		public SAAI(XmlNode init) : base(init) { }
	}
	public partial class TrackingNumbersType : TypeBase<TrackingNumbersType>
	{
		public TrackingNumbersType(XmlNode init) : base(init) { }
		public MemberElement<TrackingNumber> TrackingNumber2 { get { return new MemberElement<TrackingNumber>(this, T.binder.Members[T._altova_mi_altova_TrackingNumbersType_altova_TrackingNumber2], n => new TrackingNumber(n)); } }
	}
	public partial class InvoiceRemesaType : TypeBase<InvoiceRemesaType>
	{
		public InvoiceRemesaType(XmlNode init) : base(init) { }
		public MemberElement<Currency> Currency2 { get { return new MemberElement<Currency>(this, T.binder.Members[T._altova_mi_altova_InvoiceRemesaType_altova_Currency2], n => new Currency(n)); } }
		public MemberElement<InvoiceType2> Invoice { get { return new MemberElement<InvoiceType2>(this, T.binder.Members[T._altova_mi_altova_InvoiceRemesaType_altova_Invoice], n => new InvoiceType2(n)); } }
	}
	public partial class InvoicesType : TypeBase<InvoicesType>
	{
		public InvoicesType(XmlNode init) : base(init) { }
		public MemberElement<PurchaseInvoice> PurchaseInvoice2 { get { return new MemberElement<PurchaseInvoice>(this, T.binder.Members[T._altova_mi_altova_InvoicesType_altova_PurchaseInvoice2], n => new PurchaseInvoice(n)); } }
		public MemberElement<SalesInvoice> SalesInvoice2 { get { return new MemberElement<SalesInvoice>(this, T.binder.Members[T._altova_mi_altova_InvoicesType_altova_SalesInvoice2], n => new SalesInvoice(n)); } }
	}
	public partial class PedimentoStatusType2 : TypeBase<PedimentoStatusType2>
	{
		public PedimentoStatusType2(XmlNode init) : base(init) { }
		public MemberAttribute<string> Code { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PedimentoStatusType2_altova_Code]); } }
		public MemberAttribute<decimal> CodeTransport_Arrival { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PedimentoStatusType2_altova_CodeTransport_Arrival]); } }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PedimentoStatusType2_altova_CompanyNumber]); } }
		public MemberAttribute<bool> Consolidated { get { return new MemberAttribute<bool>(this, T.binder.Members[T._altova_mi_altova_PedimentoStatusType2_altova_Consolidated]); } }
		public MemberAttribute<string> CustomsCode { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PedimentoStatusType2_altova_CustomsCode]); } }
		public MemberElement<Identifier> Identifiers { get { return new MemberElement<Identifier>(this, T.binder.Members[T._altova_mi_altova_PedimentoStatusType2_altova_Identifiers], n => new Identifier(n)); } }
		public MemberElement<xs.anyType> Log2 { get { return new MemberElement<xs.anyType>(this, T.binder.Members[T._altova_mi_altova_PedimentoStatusType2_altova_Log2], n => new xs.anyType(n)); } }
		public MemberAttribute<string> Number { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PedimentoStatusType2_altova_Number]); } }
		public MemberAttribute<decimal> OperationType2 { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PedimentoStatusType2_altova_OperationType2]); } }
		public MemberAttribute<string> Patent { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PedimentoStatusType2_altova_Patent]); } }
		public MemberAttribute<string> Reference { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PedimentoStatusType2_altova_Reference]); } }
		public MemberAttribute<string> Regimen { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PedimentoStatusType2_altova_Regimen]); } }
		public MemberAttribute<string> Section { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PedimentoStatusType2_altova_Section]); } }
		public MemberAttribute<int> Status { get { return new MemberAttribute<int>(this, T.binder.Members[T._altova_mi_altova_PedimentoStatusType2_altova_Status]); } }
	}
	public partial class TrackingNumber : TypeBase<TrackingNumber>
	{
		public TrackingNumber(XmlNode init) : base(init) { }
		public MemberAttribute<string> Identifier2 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_TrackingNumber_altova_Identifier2]); } }
		public MemberAttribute<string> Number { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_TrackingNumber_altova_Number]); } }
	}
}
namespace XmlV2Class.Purchase_Order
{
	using T = global::XmlV2Class.Purchase_Order.Purchase_Order_TypeInfo;
	partial class ContainerType
	{
		public MemberElement<SimpleElement<string>> Code { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ContainerType_altova_Code], n => new SimpleElement<string>(n)); } }
		public MemberElement<Description> Description2 { get { return new MemberElement<Description>(this, T.binder.Members[T._altova_mi_altova_ContainerType_altova_Description2], n => new Description(n)); } }
	}
	partial class Entity
	{
		public MemberElement<SimpleElement<string>> ISOCity { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOCity], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCountry { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOCountry], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOState { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOState], n => new SimpleElement<string>(n)); } }
	}
	partial class Location
	{
		public MemberElement<SimpleElement<bool>> Default2 { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Default2], n => new SimpleElement<bool>(n)); } }
	}
	partial class PartBySupplier
	{
		public MemberElement<SimpleElement<decimal>> AssignedPercentage { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_AssignedPercentage], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<string>> CompanyNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_CompanyNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CompanyPartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_CompanyPartNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<decimal>> DedicatedTime { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_DedicatedTime], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<DefaultCarrier> DefaultCarrier { get { return new MemberElement<DefaultCarrier>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_DefaultCarrier], n => new DefaultCarrier(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> DefaultCarrierExpiration { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_DefaultCarrierExpiration], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> DefaultCustomBrokerExpiration { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_DefaultCustomBrokerExpiration], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<string>> Description2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartBySupplier_altova_Description2], n => new SimpleElement<string>(n)); } }
	}
	public partial class DefaultCarrier : TypeBase<DefaultCarrier>
	{
		public DefaultCarrier(XmlNode init) : base(init) { }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_DefaultCarrier_altova_CompanyNumber]); } }
	}
	partial class Payment_Term
	{
		public MemberAttribute<bool> Active { get { return new MemberAttribute<bool>(this, T.binder.Members[T._altova_mi_altova_Payment_Term_altova_Active]); } }
	}
	partial class Release_Item
	{
		public MemberElement<SimpleElement<decimal>> Accumulated { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Release_Item_altova_Accumulated], n => new SimpleElement<decimal>(n)); } }
	}
}
namespace XmlV2Class.Quotation
{
	using T = global::XmlV2Class.Quotation.Quotation_TypeInfo;
	partial class Log
	{
		public MemberElement<SimpleElement<string>> LogText { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Log_altova_LogText], n => new SimpleElement<string>(n)); } }
	}
	public class Quotation2 : DocumentBase
	{
		public Quotation2(XmlNode init) : base(init) { }
		public MemberElement<QuotationsType> Quotations { get { return new MemberElement<QuotationsType>(this, T.binder.Members[T._altova_mi_altova_Quotation2_altova_Quotations], n => new QuotationsType(n)); } }
		public static Quotation2 LoadFromFile(string filename) { return new Quotation2(XmlTreeOperations.LoadDocument(filename)); }
		public static Quotation2 LoadFromString(string xmlstring) { return new Quotation2(XmlTreeOperations.LoadXml(xmlstring)); }
		public static Quotation2 CreateDocument() { return CreateDocument("UTF-8"); }
		public static Quotation2 CreateDocument(string encoding) { return new Quotation2(NewDocument(encoding)); }
	}
	public partial class QuotationsType : TypeBase<QuotationsType>
	{
		public QuotationsType(XmlNode init) : base(init) { }
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, T.binder.Members[T._altova_mi_altova_QuotationsType_altova_Log2], n => new Log(n)); } }
		public MemberElement<QuotationHeader> Quotation3 { get { return new MemberElement<QuotationHeader>(this, T.binder.Members[T._altova_mi_altova_QuotationsType_altova_Quotation3], n => new QuotationHeader(n)); } }
	}
	public partial class QuotationHeader : TypeBase<QuotationHeader>
	{
		public QuotationHeader(XmlNode init) : base(init) { }
		public MemberElement<User> Buyer { get { return new MemberElement<User>(this, T.binder.Members[T._altova_mi_altova_QuotationHeader_altova_Buyer], n => new User(n)); } }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_QuotationHeader_altova_Company], n => new CompanyType(n)); } }
		public MemberElement<Currency> Currency2 { get { return new MemberElement<Currency>(this, T.binder.Members[T._altova_mi_altova_QuotationHeader_altova_Currency2], n => new Currency(n)); } }
		public MemberElement<CustomerLocation> CustomerLocation { get { return new MemberElement<CustomerLocation>(this, T.binder.Members[T._altova_mi_altova_QuotationHeader_altova_CustomerLocation], n => new CustomerLocation(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> Date { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_QuotationHeader_altova_Date], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> DateEnd { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_QuotationHeader_altova_DateEnd], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> DateStart { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_QuotationHeader_altova_DateStart], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<AttachedDocument> File { get { return new MemberElement<AttachedDocument>(this, T.binder.Members[T._altova_mi_altova_QuotationHeader_altova_File], n => new AttachedDocument(n)); } }
		public MemberElement<ItemsType> Items { get { return new MemberElement<ItemsType>(this, T.binder.Members[T._altova_mi_altova_QuotationHeader_altova_Items], n => new ItemsType(n)); } }
		public MemberElement<SimpleElement<string>> Notes { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_QuotationHeader_altova_Notes], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> QuoteNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_QuotationHeader_altova_QuoteNumber]); } }
		public MemberElement<SupplierLocationType> SupplierLocation { get { return new MemberElement<SupplierLocationType>(this, T.binder.Members[T._altova_mi_altova_QuotationHeader_altova_SupplierLocation], n => new SupplierLocationType(n)); } }
		public MemberElement<SimpleElement<string>> SupplierQuoteNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_QuotationHeader_altova_SupplierQuoteNumber], n => new SimpleElement<string>(n)); } }
	}
	public partial class AttachedDocument : TypeBase<AttachedDocument>
	{
		public AttachedDocument(XmlNode init) : base(init) { }
	}
	public partial class ItemsType : TypeBase<ItemsType>
	{
		public ItemsType(XmlNode init) : base(init) { }
		public MemberElement<QuotationItem> Item { get { return new MemberElement<QuotationItem>(this, T.binder.Members[T._altova_mi_altova_ItemsType_altova_Item], n => new QuotationItem(n)); } }
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, T.binder.Members[T._altova_mi_altova_ItemsType_altova_Log2], n => new Log(n)); } }
	}
	public partial class QuotationItem : TypeBase<QuotationItem>
	{
		public QuotationItem(XmlNode init) : base(init) { }
		public MemberElement<ContainerType> Container { get { return new MemberElement<ContainerType>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_Container], n => new ContainerType(n)); } }
		public MemberElement<SimpleElement<decimal>> Cost { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_Cost], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<string>> CostType2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_CostType2], n => new SimpleElement<string>(n)); } }
		public MemberElement<Destination> Destination { get { return new MemberElement<Destination>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_Destination], n => new Destination(n)); } }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_Item]); } }
		public MemberElement<SimpleElement<string>> Line_Navy { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_Line_Navy], n => new SimpleElement<string>(n)); } }
		public MemberElement<LogisticRoute> LogisticRoute2 { get { return new MemberElement<LogisticRoute>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_LogisticRoute2], n => new LogisticRoute(n)); } }
		public MemberElement<SimpleElement<decimal>> Minimum { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_Minimum], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<string>> MinimumType2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_MinimumType2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> NumberLibrary { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_NumberLibrary], n => new SimpleElement<string>(n)); } }
		public MemberElement<Origin> Origin { get { return new MemberElement<Origin>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_Origin], n => new Origin(n)); } }
		public MemberElement<SimpleElement<bool>> Premium { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_Premium], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<decimal>> RangeFinal { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_RangeFinal], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<decimal>> RangeIni { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_RangeIni], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<ServiceType> Service2 { get { return new MemberElement<ServiceType>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_Service2], n => new ServiceType(n)); } }
		public MemberElement<TransitTimeType3> TransitTime { get { return new MemberElement<TransitTimeType3>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_TransitTime], n => new TransitTimeType3(n)); } }
		public MemberElement<SimpleElement<string>> TransportType2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_TransportType2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> TypeCharge { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_TypeCharge], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> TypeRoute { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_TypeRoute], n => new SimpleElement<string>(n)); } }
		public MemberElement<UnitOfMeasure> UnitOfMeasure { get { return new MemberElement<UnitOfMeasure>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_UnitOfMeasure], n => new UnitOfMeasure(n)); } }
		public MemberElement<UnitOfMeasureforMinimum> UnitOfMeasureforMinimum { get { return new MemberElement<UnitOfMeasureforMinimum>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_UnitOfMeasureforMinimum], n => new UnitOfMeasureforMinimum(n)); } }
		public MemberElement<UnitOfMeasureforRange> UnitOfMeasureforRange { get { return new MemberElement<UnitOfMeasureforRange>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_UnitOfMeasureforRange], n => new UnitOfMeasureforRange(n)); } }
		public MemberElement<SimpleElement<string>> UsageType2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_QuotationItem_altova_UsageType2], n => new SimpleElement<string>(n)); } }
	}
	public partial class CompanyType : TypeBase<CompanyType>
	{
		public CompanyType(XmlNode init) : base(init) { }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_CompanyType_altova_CompanyNumber]); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_CompanyType_altova_Type2], n => new SimpleElement<string>(n)); } }
	}
	public partial class Currency : TypeBase<Currency>
	{
		public Currency(XmlNode init) : base(init) { }
	}
	public partial class CustomerLocation : TypeBase<CustomerLocation>
	{
		public CustomerLocation(XmlNode init) : base(init) { }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_CustomerLocation_altova_Company], n => new CompanyType(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_CustomerLocation_altova_Location2], n => new Location(n)); } }
	}
	public partial class SupplierLocationType : TypeBase<SupplierLocationType>
	{
		public SupplierLocationType(XmlNode init) : base(init) { }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_SupplierLocationType_altova_Company], n => new CompanyType(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_SupplierLocationType_altova_Location2], n => new Location(n)); } }
	}
	public partial class ContainerType : TypeBase<ContainerType>
	{
		public ContainerType(XmlNode init) : base(init) { }
	}
	public partial class Destination : TypeBase<Destination>
	{
		public Destination(XmlNode init) : base(init) { }
		public MemberAttribute<string> LOCODE { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Destination_altova_LOCODE]); } }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Destination_altova_Name]); } }
	}
	public partial class LogisticRoute : TypeBase<LogisticRoute>
	{
		public LogisticRoute(XmlNode init) : base(init) { }
	}
	public partial class Origin : TypeBase<Origin>
	{
		public Origin(XmlNode init) : base(init) { }
		public MemberAttribute<string> LOCODE { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Origin_altova_LOCODE]); } }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Origin_altova_Name]); } }
	}
	public partial class TransitTimeType3 : TypeBase<TransitTimeType3>
	{
		public TransitTimeType3(XmlNode init) : base(init) { }
		public MemberElement<MeasureUnit> MeasureUnit2 { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_TransitTimeType3_altova_MeasureUnit2], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> Quantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_TransitTimeType3_altova_Quantity]); } }
	}
	public partial class UnitOfMeasure : TypeBase<UnitOfMeasure>
	{
		public UnitOfMeasure(XmlNode init) : base(init) { }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_UnitOfMeasure_altova_Name]); } }
	}
	public partial class UnitOfMeasureforMinimum : TypeBase<UnitOfMeasureforMinimum>
	{
		public UnitOfMeasureforMinimum(XmlNode init) : base(init) { }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_UnitOfMeasureforMinimum_altova_Name]); } }
	}
	public partial class UnitOfMeasureforRange : TypeBase<UnitOfMeasureforRange>
	{
		public UnitOfMeasureforRange(XmlNode init) : base(init) { }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_UnitOfMeasureforRange_altova_Name]); } }
	}
}
namespace XmlV2Class.Release_Confirmation
{
	using T = global::XmlV2Class.Release_Confirmation.Release_Confirmation_TypeInfo;
	partial class EventReleaseConfirmationsType
	{
		public MemberElement<EventConfirmation> EventReleaseConfirmation { get { return new MemberElement<EventConfirmation>(this, T.binder.Members[T._altova_mi_altova_EventReleaseConfirmationsType_altova_EventReleaseConfirmation], n => new EventConfirmation(n)); } }
	}
	public partial class EventConfirmation : TypeBase<EventConfirmation>
	{
		public EventConfirmation(XmlNode init) : base(init) { }
		public MemberElement<Release_ItemReference> ReleaseEvent { get { return new MemberElement<Release_ItemReference>(this, T.binder.Members[T._altova_mi_altova_EventConfirmation_altova_ReleaseEvent], n => new Release_ItemReference(n)); } }
		public MemberElement<FinalAuthorization> FinalAuthorization { get { return new MemberElement<FinalAuthorization>(this, T.binder.Members[T._altova_mi_altova_EventConfirmation_altova_FinalAuthorization], n => new FinalAuthorization(n)); } }
		public MemberElement<Confirmation> FinalConfirmation { get { return new MemberElement<Confirmation>(this, T.binder.Members[T._altova_mi_altova_EventConfirmation_altova_FinalConfirmation], n => new Confirmation(n)); } }
		public MemberElement<FirstAuthorization> FirstAuthorization { get { return new MemberElement<FirstAuthorization>(this, T.binder.Members[T._altova_mi_altova_EventConfirmation_altova_FirstAuthorization], n => new FirstAuthorization(n)); } }
		public MemberElement<FirstConfirmation> FirstConfirmation { get { return new MemberElement<FirstConfirmation>(this, T.binder.Members[T._altova_mi_altova_EventConfirmation_altova_FirstConfirmation], n => new FirstConfirmation(n)); } }
	}
	public partial class Release_ItemReference : TypeBase<Release_ItemReference>
	{
		public Release_ItemReference(XmlNode init) : base(init) { }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Release_ItemReference_altova_Item]); } }
		public MemberAttribute<string> OrderNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Release_ItemReference_altova_OrderNumber]); } }
		public MemberAttribute<string> ReleaseNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]); } }
		public MemberElement<Release_Item> Release_Item2 { get { return new MemberElement<Release_Item>(this, T.binder.Members[T._altova_mi_altova_Release_ItemReference_altova_Release_Item2], n => new Release_Item(n)); } }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]); } }
	}
	public partial class Release_Item : TypeBase<Release_Item>
	{
		public Release_Item(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<decimal>> Accumulated { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Release_Item_altova_Accumulated], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> Date { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_Release_Item_altova_Date], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<decimal>> Quantity { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Release_Item_altova_Quantity], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Release_Item_altova_Type2], n => new SimpleElement<string>(n)); } }
	}
	public partial class Confirmation : TypeBase<Confirmation>
	{
		public Confirmation(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> ConfirmationDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_Confirmation_altova_ConfirmationDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<decimal>> ConfirmationQuantity { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Confirmation_altova_ConfirmationQuantity], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<User> UserConfirmation { get { return new MemberElement<User>(this, T.binder.Members[T._altova_mi_altova_Confirmation_altova_UserConfirmation], n => new User(n)); } }
	}
	public partial class User : TypeBase<User>
	{
		public User(XmlNode init) : base(init) { }
		public MemberAttribute<string> FirstName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_User_altova_FirstName]); } }
		public MemberAttribute<string> LastName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_User_altova_LastName]); } }
		public MemberAttribute<string> eMail { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_User_altova_eMail]); } }
	}
	public partial class FinalAuthorization : TypeBase<FinalAuthorization>
	{
		public FinalAuthorization(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> AuthorizationDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_FinalAuthorization_altova_AuthorizationDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<UserAuthorization> UserAuthorization { get { return new MemberElement<UserAuthorization>(this, T.binder.Members[T._altova_mi_altova_FinalAuthorization_altova_UserAuthorization], n => new UserAuthorization(n)); } }
	}
	public partial class FirstAuthorization : TypeBase<FirstAuthorization>
	{
		public FirstAuthorization(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> AuthorizationDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_FirstAuthorization_altova_AuthorizationDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<UserAuthorization> UserAuthorization { get { return new MemberElement<UserAuthorization>(this, T.binder.Members[T._altova_mi_altova_FirstAuthorization_altova_UserAuthorization], n => new UserAuthorization(n)); } }
	}
	public partial class FirstConfirmation : TypeBase<FirstConfirmation>
	{
		public FirstConfirmation(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> ConfirmationDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_FirstConfirmation_altova_ConfirmationDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<decimal>> ConfirmationQuantity { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_FirstConfirmation_altova_ConfirmationQuantity], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<User> UserConfirmation { get { return new MemberElement<User>(this, T.binder.Members[T._altova_mi_altova_FirstConfirmation_altova_UserConfirmation], n => new User(n)); } }
	}
	public partial class UserAuthorization : TypeBase<UserAuthorization>
	{
		public UserAuthorization(XmlNode init) : base(init) { }
		public MemberAttribute<string> eMail { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_UserAuthorization_altova_eMail]); } }
	}
}
namespace XmlV2Class.Release_Order
{
	using T = global::XmlV2Class.Release_Order.Release_Order_TypeInfo;
	partial class Location
	{
		public MemberElement<SimpleElement<bool>> Active { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Active], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> Address { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Address], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<bool>> Default2 { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Default2], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> Description2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Description2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCity { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_ISOCity], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCountry { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_ISOCountry], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOState { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_ISOState], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> LocationNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Location_altova_LocationNumber]); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Type2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ZIPCode { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_ZIPCode], n => new SimpleElement<string>(n)); } }
	}
	partial class Log
	{
		public MemberElement<SimpleElement<string>> LogText { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Log_altova_LogText], n => new SimpleElement<string>(n)); } }
	}
	partial class Release_Order
	{
		public MemberElement<ReleaseOrdersType> ReleaseOrders { get { return new MemberElement<ReleaseOrdersType>(this, T.binder.Members[T._altova_mi_altova_Release_Order_altova_ReleaseOrders], n => new ReleaseOrdersType(n)); } }
		public static Release_Order LoadFromString(string xmlstring) { return new Release_Order(XmlTreeOperations.LoadXml(xmlstring)); }
	}
	public partial class ReleaseOrdersType : TypeBase<ReleaseOrdersType>
	{
		public ReleaseOrdersType(XmlNode init) : base(init) { }
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrdersType_altova_Log2], n => new Log(n)); } }
		public MemberElement<ReleaseOrderHeader> ReleaseOrder { get { return new MemberElement<ReleaseOrderHeader>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrdersType_altova_ReleaseOrder], n => new ReleaseOrderHeader(n)); } }
	}
	public partial class ReleaseOrderHeader : TypeBase<ReleaseOrderHeader>
	{
		public ReleaseOrderHeader(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<decimal>> Accumulated { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderHeader_altova_Accumulated], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderHeader_altova_Company], n => new CompanyType(n)); } }
		public MemberElement<CustomerLocation> CustomerLocation { get { return new MemberElement<CustomerLocation>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderHeader_altova_CustomerLocation], n => new CustomerLocation(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> Date { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderHeader_altova_Date], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<DestinationLocation> DestinationLocation { get { return new MemberElement<DestinationLocation>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderHeader_altova_DestinationLocation], n => new DestinationLocation(n)); } }
		public MemberElement<EventsType> Events { get { return new MemberElement<EventsType>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderHeader_altova_Events], n => new EventsType(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> MaximumDateSchedule { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderHeader_altova_MaximumDateSchedule], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<Purchase_Order_Item_Reference> OrderItem { get { return new MemberElement<Purchase_Order_Item_Reference>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderHeader_altova_OrderItem], n => new Purchase_Order_Item_Reference(n)); } }
		public MemberElement<OriginLocation> OriginLocation { get { return new MemberElement<OriginLocation>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderHeader_altova_OriginLocation], n => new OriginLocation(n)); } }
		public MemberElement<SimpleElement<string>> PreviousReleaseNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderHeader_altova_PreviousReleaseNumber], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> ReleaseNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderHeader_altova_ReleaseNumber]); } }
		public MemberElement<SupplierLocationType> SupplierLocation { get { return new MemberElement<SupplierLocationType>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderHeader_altova_SupplierLocation], n => new SupplierLocationType(n)); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderHeader_altova_Type2], n => new SimpleElement<string>(n)); } }
	}
	public partial class Purchase_Order_Item_Reference : TypeBase<Purchase_Order_Item_Reference>
	{
		public Purchase_Order_Item_Reference(XmlNode init) : base(init) { }
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_Reference_altova_Log2], n => new Log(n)); } }
		public MemberElement<Purchase_Order_Item> Purcharse_Order_Item { get { return new MemberElement<Purchase_Order_Item>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_Reference_altova_Purcharse_Order_Item], n => new Purchase_Order_Item(n)); } }
		public MemberAttribute<string> OrderNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_Reference_altova_OrderNumber]); } }
	}
	public partial class Purchase_Order_Item : TypeBase<Purchase_Order_Item>
	{
		public Purchase_Order_Item(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<bool>> Blocked { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_Blocked], n => new SimpleElement<bool>(n)); } }
		public MemberElement<MeasureUnit> CUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_CUM], n => new MeasureUnit(n)); } }
		public MemberElement<SimpleElement<string>> CUMQuantity { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_CUMQuantity], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Comments { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_Comments], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CompanyNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_CompanyNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> DeliveryDate { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_DeliveryDate], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_Item]); } }
		public MemberElement<SimpleElement<string>> OrderNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_OrderNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<MeasureUnit> PUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_PUM], n => new MeasureUnit(n)); } }
		public MemberElement<SimpleElement<string>> PUMQuantity { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_PUMQuantity], n => new SimpleElement<string>(n)); } }
		public MemberElement<PartModel> PartModel2 { get { return new MemberElement<PartModel>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_PartModel2], n => new PartModel(n)); } }
		public MemberElement<SimpleElement<string>> SupplierNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_SupplierNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> UnitPrice { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_UnitPrice], n => new SimpleElement<string>(n)); } }
	}
	public partial class Entity : TypeBase<Entity>
	{
		public Entity(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<bool>> Active { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Active], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> Address { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Address], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> BusinessOrderType { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_BusinessOrderType], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CompanyName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CompanyName], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CompanyNumber]); } }
		public MemberElement<SimpleElement<string>> CorporateNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CorporateNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Fax { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Fax], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCity { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOCity], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCountry { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOCountry], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOState { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOState], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> PhoneNumber1 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_PhoneNumber1], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> PhoneNumber2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_PhoneNumber2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ShortName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ShortName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Taxid { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Taxid], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Type2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Url { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Url], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Urllogo { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Urllogo], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ZIPCode { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ZIPCode], n => new SimpleElement<string>(n)); } }
	}
	partial class PartModel
	{
		public MemberElement<SimpleElement<string>> CompanyPartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_CompanyPartNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<Description> Description2 { get { return new MemberElement<Description>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_Description2], n => new Description(n)); } }
	}
	public partial class CompanyType : TypeBase<CompanyType>
	{
		public CompanyType(XmlNode init) : base(init) { }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_CompanyType_altova_CompanyNumber]); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_CompanyType_altova_Type2], n => new SimpleElement<string>(n)); } }
	}
	public partial class CustomerLocation : TypeBase<CustomerLocation>
	{
		public CustomerLocation(XmlNode init) : base(init) { }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_CustomerLocation_altova_Company], n => new CompanyType(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_CustomerLocation_altova_Location2], n => new Location(n)); } }
	}
	public partial class DestinationLocation : TypeBase<DestinationLocation>
	{
		public DestinationLocation(XmlNode init) : base(init) { }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_DestinationLocation_altova_Company], n => new CompanyType(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_DestinationLocation_altova_Location2], n => new Location(n)); } }
	}
	public partial class EventsType : TypeBase<EventsType>
	{
		public EventsType(XmlNode init) : base(init) { }
		public MemberElement<XmlV2Class.Purchase_Order.Release_Item> Event2 { get { return new MemberElement<XmlV2Class.Purchase_Order.Release_Item>(this, T.binder.Members[T._altova_mi_altova_EventsType_altova_Event2], n => new XmlV2Class.Purchase_Order.Release_Item(n)); } }
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, T.binder.Members[T._altova_mi_altova_EventsType_altova_Log2], n => new Log(n)); } }
	}
	public partial class Events : TypeBase<Events>
	{
		public Events(XmlNode init) : base(init) { }
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, T.binder.Members[T._altova_mi_altova_Events_altova_Log2], n => new Log(n)); } }
	}
	public partial class OriginLocation : TypeBase<OriginLocation>
	{
		public OriginLocation(XmlNode init) : base(init) { }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_OriginLocation_altova_Company], n => new CompanyType(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_OriginLocation_altova_Location2], n => new Location(n)); } }
	}
	public partial class SupplierLocationType : TypeBase<SupplierLocationType>
	{
		public SupplierLocationType(XmlNode init) : base(init) { }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_SupplierLocationType_altova_Company], n => new CompanyType(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_SupplierLocationType_altova_Location2], n => new Location(n)); } }
	}
}
namespace XmlV2Class.SAAI
{
	using T = global::XmlV2Class.SAAI.SAAI_TypeInfo;
	partial class SAAIValuesType3
	{
		public MemberElement<SAAIValue> SAAIValue2 { get { return new MemberElement<SAAIValue>(this, T.binder.Members[T._altova_mi_altova_SAAIValuesType3_altova_SAAIValue2], n => new SAAIValue(n)); } }
	}
	public partial class SAAIValue : TypeBase<SAAIValue>
	{
		public SAAIValue(XmlNode init) : base(init) { }
		public MemberAttribute<int> FieldNumber { get { return new MemberAttribute<int>(this, T.binder.Members[T._altova_mi_altova_SAAIValue_altova_FieldNumber]); } }
		public MemberAttribute<string> Value2 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_SAAIValue_altova_Value2]); } }
	}
	public class SAAI2 : DocumentBase
	{
		public SAAI2(XmlNode init) : base(init) { }
		// the root SAAIValues elements (of the schema's local type SAAIValuesType2: pedimento number, patent, customs, ...),
		// enumerated typed as PedimentoBLL reads them (foreach (var data in saai2.SAAIValues))
		public class MemberElement_SAAIValues : MemberElement<SAAIValuesType2>
		{
			public MemberElement_SAAIValues(TypeBase owner, Altova.TypeInfo.MemberInfo info) : base(owner, info, n => new SAAIValuesType2(n)) { }
			public new System.Collections.Generic.IEnumerator<SAAIValuesType2> GetEnumerator() { foreach (SAAIValuesType2 v in (System.Collections.IEnumerable)this) yield return v; }
		}
		public MemberElement_SAAIValues SAAIValues { get { return new MemberElement_SAAIValues(this, T.binder.Members[T._altova_mi_altova_SAAI2_altova_SAAIValues]); } }
		public static SAAI2 LoadFromFile(string filename) { return new SAAI2(XmlTreeOperations.LoadDocument(filename)); }
		public static SAAI2 LoadFromString(string xmlstring) { return new SAAI2(XmlTreeOperations.LoadXml(xmlstring)); }
		public static SAAI2 CreateDocument() { return CreateDocument("UTF-8"); }
		public static SAAI2 CreateDocument(string encoding) { return new SAAI2(NewDocument(encoding)); }
	}
}
namespace XmlV2Class.Sales_Invoice
{
	using T = global::XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo;
	partial class Entity
	{
		public MemberElement<SimpleElement<bool>> Active { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Active], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> Address2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Address2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> BusinessOrderType { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_BusinessOrderType], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CompanyName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CompanyName], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CompanyNumber]); } }
		public MemberElement<SimpleElement<string>> ContactName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ContactName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CorporateNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CorporateNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Fax { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Fax], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCity { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOCity], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCountry { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOCountry], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ISOState { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ISOState], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> PhoneNumber1 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_PhoneNumber1], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> PhoneNumber2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_PhoneNumber2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ShortName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ShortName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Taxid { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Taxid], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Type2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Url { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Url], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Urllogo { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Urllogo], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ZIPCode { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_ZIPCode], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> eMail { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_eMail], n => new SimpleElement<string>(n)); } }
	}
}
namespace XmlV2Class.Sales_Order
{
	using T = global::XmlV2Class.Sales_Order.Sales_Order_TypeInfo;
	partial class Log
	{
		public MemberElement<SimpleElement<string>> LogText { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Log_altova_LogText], n => new SimpleElement<string>(n)); } }
	}
	partial class SalesOrdersType
	{
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, T.binder.Members[T._altova_mi_altova_SalesOrdersType_altova_Log2], n => new Log(n)); } }
		public MemberElement<SalesOrderHeader> SalesOrder { get { return new MemberElement<SalesOrderHeader>(this, T.binder.Members[T._altova_mi_altova_SalesOrdersType_altova_SalesOrder], n => new SalesOrderHeader(n)); } }
	}
	public partial class SalesOrderHeader : TypeBase<SalesOrderHeader>
	{
		public SalesOrderHeader(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<bool>> Active { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_Active], n => new SimpleElement<bool>(n)); } }
		public MemberElement<AreaType> Area { get { return new MemberElement<AreaType>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_Area], n => new AreaType(n)); } }
		public MemberElement<SimpleElement<string>> Classification { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_Classification], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Comments { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_Comments], n => new SimpleElement<string>(n)); } }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_Company], n => new CompanyType(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> CreationDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_CreationDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<Currency> Currency2 { get { return new MemberElement<Currency>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_Currency2], n => new Currency(n)); } }
		public MemberElement<CustomerLocation> CustomerLocation { get { return new MemberElement<CustomerLocation>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_CustomerLocation], n => new CustomerLocation(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> DeliveryDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_DeliveryDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<DestinationLocation> DestinationLocation { get { return new MemberElement<DestinationLocation>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_DestinationLocation], n => new DestinationLocation(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> EndDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_EndDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<AttachedDocument> File { get { return new MemberElement<AttachedDocument>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_File], n => new AttachedDocument(n)); } }
		public MemberAttribute<string> FlexField1 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_FlexField1]); } }
		public MemberElement<SimpleElement<string>> Incoterm2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_Incoterm2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> InitialDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_InitialDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<MaterialItemsType2> MaterialItems { get { return new MemberElement<MaterialItemsType2>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_MaterialItems], n => new MaterialItemsType2(n)); } }
		public MemberAttribute<string> OrderNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_OrderNumber]); } }
		public MemberElement<PaymentTerm> PaymentTerm { get { return new MemberElement<PaymentTerm>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_PaymentTerm], n => new PaymentTerm(n)); } }
		public MemberElement<PetitionerCode> PetitionerCode { get { return new MemberElement<PetitionerCode>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_PetitionerCode], n => new PetitionerCode(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> PrintingDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_PrintingDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<string>> RequisitionNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_RequisitionNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> RevisionDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_RevisionDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<Seller> Seller { get { return new MemberElement<Seller>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_Seller], n => new Seller(n)); } }
		public MemberElement<ServiceItemsType2> ServiceItems { get { return new MemberElement<ServiceItemsType2>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_ServiceItems], n => new ServiceItemsType2(n)); } }
		public MemberElement<SupplierLocationType> SupplierLocation { get { return new MemberElement<SupplierLocationType>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_SupplierLocation], n => new SupplierLocationType(n)); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_Type2], n => new SimpleElement<string>(n)); } }
		public MemberElement<UserNameAuthorization> UserNameAuthorization { get { return new MemberElement<UserNameAuthorization>(this, T.binder.Members[T._altova_mi_altova_SalesOrderHeader_altova_UserNameAuthorization], n => new UserNameAuthorization(n)); } }
	}
	public partial class AttachedDocument : TypeBase<AttachedDocument>
	{
		public AttachedDocument(XmlNode init) : base(init) { }
	}
	public partial class MaterialItemsType2 : TypeBase<MaterialItemsType2>
	{
		public MaterialItemsType2(XmlNode init) : base(init) { }
		public MemberElement<Sales_Order_Item> MaterialItem { get { return new MemberElement<Sales_Order_Item>(this, T.binder.Members[T._altova_mi_altova_MaterialItemsType2_altova_MaterialItem], n => new Sales_Order_Item(n)); } }
	}
	public partial class Sales_Order_Item : TypeBase<Sales_Order_Item>
	{
		public Sales_Order_Item(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<bool>> Blocked { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_Blocked], n => new SimpleElement<bool>(n)); } }
		public MemberElement<MeasureUnit> CUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_CUM], n => new MeasureUnit(n)); } }
		public MemberElement<SimpleElement<decimal>> CUMQuantity { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_CUMQuantity], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<CommentsType> Comments { get { return new MemberElement<CommentsType>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_Comments], n => new CommentsType(n)); } }
		public MemberElement<SimpleElement<string>> CompanyNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_CompanyNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CustomerNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_CustomerNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> DeliveryDate { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_DeliveryDate], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_Item]); } }
		public MemberElement<ModelByCustomer> ModelByCustomer2 { get { return new MemberElement<ModelByCustomer>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_ModelByCustomer2], n => new ModelByCustomer(n)); } }
		public MemberElement<SimpleElement<string>> OrderNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_OrderNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<MeasureUnit> PUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_PUM], n => new MeasureUnit(n)); } }
		public MemberElement<SimpleElement<string>> PUMQuantity { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_PUMQuantity], n => new SimpleElement<string>(n)); } }
		public MemberElement<PartModel> PartModel2 { get { return new MemberElement<PartModel>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_PartModel2], n => new PartModel(n)); } }
		public MemberElement<SimpleElement<string>> UnitPrice { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Sales_Order_Item_altova_UnitPrice], n => new SimpleElement<string>(n)); } }
	}
	public partial class ServiceItemsType2 : TypeBase<ServiceItemsType2>
	{
		public ServiceItemsType2(XmlNode init) : base(init) { }
		public MemberElement<Service_Item> ServiceItem { get { return new MemberElement<Service_Item>(this, T.binder.Members[T._altova_mi_altova_ServiceItemsType2_altova_ServiceItem], n => new Service_Item(n)); } }
	}
	public partial class Service_Item : TypeBase<Service_Item>
	{
		public Service_Item(XmlNode init) : base(init) { }
		public MemberElement<CommentsType> Comments { get { return new MemberElement<CommentsType>(this, T.binder.Members[T._altova_mi_altova_Service_Item_altova_Comments], n => new CommentsType(n)); } }
		public MemberAttribute<int> Item { get { return new MemberAttribute<int>(this, T.binder.Members[T._altova_mi_altova_Service_Item_altova_Item]); } }
		public MemberElement<ServiceType2> Service2 { get { return new MemberElement<ServiceType2>(this, T.binder.Members[T._altova_mi_altova_Service_Item_altova_Service2], n => new ServiceType2(n)); } }
		public MemberElement<SimpleElement<string>> UnitaryPrice { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Service_Item_altova_UnitaryPrice], n => new SimpleElement<string>(n)); } }
	}
	public partial class ModelByCustomer : TypeBase<ModelByCustomer>
	{
		public ModelByCustomer(XmlNode init) : base(init) { }
		public MemberElement<MeasureUnit> CUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_CUM], n => new MeasureUnit(n)); } }
		public MemberElement<SimpleElement<string>> CompanyModelNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_CompanyModelNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CompanyNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_CompanyNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CustomerModelNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_CustomerModelNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CustomerNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_CustomerNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<CustomerServiceUserName> CustomerServiceUserName { get { return new MemberElement<CustomerServiceUserName>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_CustomerServiceUserName], n => new CustomerServiceUserName(n)); } }
		public MemberElement<SimpleElement<decimal>> DedicatedTime { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_DedicatedTime], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<DefaultCarrier> DefaultCarrier { get { return new MemberElement<DefaultCarrier>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_DefaultCarrier], n => new DefaultCarrier(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> DefaultCarrierExpiration { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_DefaultCarrierExpiration], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> DefaultCustomBrokerExpiration { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_DefaultCustomBrokerExpiration], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<string>> Description2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_Description2], n => new SimpleElement<string>(n)); } }
		public MemberElement<Dimension> Dimension2 { get { return new MemberElement<Dimension>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_Dimension2], n => new Dimension(n)); } }
		public MemberElement<ContainerType> EquipmentType { get { return new MemberElement<ContainerType>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_EquipmentType], n => new ContainerType(n)); } }
		public MemberElement<SimpleElement<string>> ExtraCustomerData { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_ExtraCustomerData], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<decimal>> HandlingTime { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_HandlingTime], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<string>> ISOCountry { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_ISOCountry], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> MethodOfValuation2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_MethodOfValuation2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Rev { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_Rev], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> SOLMERENCode { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_SOLMERENCode], n => new SimpleElement<string>(n)); } }
		public MemberElement<SellerUserName> SellerUserName { get { return new MemberElement<SellerUserName>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_SellerUserName], n => new SellerUserName(n)); } }
		public MemberElement<SimpleElement<int>> ShipingAdvice { get { return new MemberElement<SimpleElement<int>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_ShipingAdvice], n => new SimpleElement<int>(n)); } }
		public MemberElement<SimpleElement<string>> Status { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_Status], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<decimal>> Tolerance { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_Tolerance], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<decimal>> TransitTime { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_TransitTime], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<string>> TransportType2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_TransportType2], n => new SimpleElement<string>(n)); } }
		public MemberElement<Weight> Weight { get { return new MemberElement<Weight>(this, T.binder.Members[T._altova_mi_altova_ModelByCustomer_altova_Weight], n => new Weight(n)); } }
	}
	public partial class ContainerType : TypeBase<ContainerType>
	{
		public ContainerType(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> Code { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ContainerType_altova_Code], n => new SimpleElement<string>(n)); } }
		public MemberElement<Description> Description2 { get { return new MemberElement<Description>(this, T.binder.Members[T._altova_mi_altova_ContainerType_altova_Description2], n => new Description(n)); } }
		public MemberElement<Diameter> Diameter { get { return new MemberElement<Diameter>(this, T.binder.Members[T._altova_mi_altova_ContainerType_altova_Diameter], n => new Diameter(n)); } }
		public MemberElement<Dimension> Dimension2 { get { return new MemberElement<Dimension>(this, T.binder.Members[T._altova_mi_altova_ContainerType_altova_Dimension2], n => new Dimension(n)); } }
		public MemberElement<MAXWeight> MAXWeight { get { return new MemberElement<MAXWeight>(this, T.binder.Members[T._altova_mi_altova_ContainerType_altova_MAXWeight], n => new MAXWeight(n)); } }
		public MemberElement<SimpleElement<string>> Name { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ContainerType_altova_Name], n => new SimpleElement<string>(n)); } }
		public MemberElement<TareWeight> TareWeight { get { return new MemberElement<TareWeight>(this, T.binder.Members[T._altova_mi_altova_ContainerType_altova_TareWeight], n => new TareWeight(n)); } }
		public MemberElement<Volumen> Volumen { get { return new MemberElement<Volumen>(this, T.binder.Members[T._altova_mi_altova_ContainerType_altova_Volumen], n => new Volumen(n)); } }
	}
	public partial class Measure : TypeBase<Measure>
	{
		public Measure(XmlNode init) : base(init) { }
		public MemberElement<MeasureUnit> MeasureUnit2 { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Measure_altova_MeasureUnit2], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> Quantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Measure_altova_Quantity]); } }
	}
	partial class Description
	{
		public MemberAttribute<string> Culture { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Description_altova_Culture]); } }
		public MemberAttribute<string> DisplayDescription { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Description_altova_DisplayDescription]); } }
	}
	public partial class Diameter : TypeBase<Diameter>
	{
		public Diameter(XmlNode init) : base(init) { }
		public MemberElement<MeasureUnit> MeasureUnit2 { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Diameter_altova_MeasureUnit2], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> Quantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Diameter_altova_Quantity]); } }
	}
	public partial class Dimension : TypeBase<Dimension>
	{
		public Dimension(XmlNode init) : base(init) { }
		public MemberElement<Measure> Height { get { return new MemberElement<Measure>(this, T.binder.Members[T._altova_mi_altova_Dimension_altova_Height], n => new Measure(n)); } }
		public MemberElement<Measure> Length { get { return new MemberElement<Measure>(this, T.binder.Members[T._altova_mi_altova_Dimension_altova_Length], n => new Measure(n)); } }
		public MemberElement<Measure> Width { get { return new MemberElement<Measure>(this, T.binder.Members[T._altova_mi_altova_Dimension_altova_Width], n => new Measure(n)); } }
	}
	public partial class MAXWeight : TypeBase<MAXWeight>
	{
		public MAXWeight(XmlNode init) : base(init) { }
		public MemberElement<MeasureUnit> MeasureUnit2 { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_MAXWeight_altova_MeasureUnit2], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> Quantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_MAXWeight_altova_Quantity]); } }
	}
	public partial class TareWeight : TypeBase<TareWeight>
	{
		public TareWeight(XmlNode init) : base(init) { }
		public MemberElement<MeasureUnit> MeasureUnit2 { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_TareWeight_altova_MeasureUnit2], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> Quantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_TareWeight_altova_Quantity]); } }
	}
	public partial class Volumen : TypeBase<Volumen>
	{
		public Volumen(XmlNode init) : base(init) { }
		public MemberElement<MeasureUnit> MeasureUnit2 { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Volumen_altova_MeasureUnit2], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> Quantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Volumen_altova_Quantity]); } }
	}
	public partial class CustomerServiceUserName : TypeBase<CustomerServiceUserName>
	{
		public CustomerServiceUserName(XmlNode init) : base(init) { }
		public MemberAttribute<string> FirstName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_CustomerServiceUserName_altova_FirstName]); } }
		public MemberAttribute<string> LastName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_CustomerServiceUserName_altova_LastName]); } }
		public MemberAttribute<string> eMail { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_CustomerServiceUserName_altova_eMail]); } }
	}
	public partial class DefaultCarrier : TypeBase<DefaultCarrier>
	{
		public DefaultCarrier(XmlNode init) : base(init) { }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_DefaultCarrier_altova_CompanyNumber]); } }
	}
	public partial class SellerUserName : TypeBase<SellerUserName>
	{
		public SellerUserName(XmlNode init) : base(init) { }
		public MemberAttribute<string> FirstName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_SellerUserName_altova_FirstName]); } }
		public MemberAttribute<string> LastName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_SellerUserName_altova_LastName]); } }
		public MemberAttribute<string> eMail { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_SellerUserName_altova_eMail]); } }
	}
	public partial class Weight : TypeBase<Weight>
	{
		public Weight(XmlNode init) : base(init) { }
		public MemberElement<MeasureUnit> MeasureUnit2 { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Weight_altova_MeasureUnit2], n => new MeasureUnit(n)); } }
		public MemberAttribute<string> Quantity { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Weight_altova_Quantity]); } }
	}
	public partial class CompanyType : TypeBase<CompanyType>
	{
		public CompanyType(XmlNode init) : base(init) { }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_CompanyType_altova_CompanyNumber]); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_CompanyType_altova_Location2], n => new Location(n)); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_CompanyType_altova_Type2], n => new SimpleElement<string>(n)); } }
	}
	public partial class Currency : TypeBase<Currency>
	{
		public Currency(XmlNode init) : base(init) { }
		public MemberAttribute<string> ISOCode { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Currency_altova_ISOCode]); } }
	}
	public partial class CustomerLocation : TypeBase<CustomerLocation>
	{
		public CustomerLocation(XmlNode init) : base(init) { }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_CustomerLocation_altova_Company], n => new CompanyType(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_CustomerLocation_altova_Location2], n => new Location(n)); } }
	}
	public partial class DestinationLocation : TypeBase<DestinationLocation>
	{
		public DestinationLocation(XmlNode init) : base(init) { }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_DestinationLocation_altova_Company], n => new CompanyType(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_DestinationLocation_altova_Location2], n => new Location(n)); } }
	}
	public partial class PaymentTerm : TypeBase<PaymentTerm>
	{
		public PaymentTerm(XmlNode init) : base(init) { }
		public MemberAttribute<int> Days { get { return new MemberAttribute<int>(this, T.binder.Members[T._altova_mi_altova_PaymentTerm_altova_Days]); } }
		public MemberElement<Description> Description2 { get { return new MemberElement<Description>(this, T.binder.Members[T._altova_mi_altova_PaymentTerm_altova_Description2], n => new Description(n)); } }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PaymentTerm_altova_Name]); } }
	}
	public partial class PetitionerCode : TypeBase<PetitionerCode>
	{
		public PetitionerCode(XmlNode init) : base(init) { }
		public MemberAttribute<string> FirstName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PetitionerCode_altova_FirstName]); } }
		public MemberAttribute<string> LastName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PetitionerCode_altova_LastName]); } }
		public MemberAttribute<string> eMail { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PetitionerCode_altova_eMail]); } }
	}
	public partial class Seller : TypeBase<Seller>
	{
		public Seller(XmlNode init) : base(init) { }
		public MemberAttribute<string> FirstName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Seller_altova_FirstName]); } }
		public MemberAttribute<string> LastName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Seller_altova_LastName]); } }
		public MemberAttribute<string> eMail { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Seller_altova_eMail]); } }
	}
	public partial class SupplierLocationType : TypeBase<SupplierLocationType>
	{
		public SupplierLocationType(XmlNode init) : base(init) { }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_SupplierLocationType_altova_Company], n => new CompanyType(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_SupplierLocationType_altova_Location2], n => new Location(n)); } }
	}
	public partial class UserNameAuthorization : TypeBase<UserNameAuthorization>
	{
		public UserNameAuthorization(XmlNode init) : base(init) { }
		public MemberAttribute<string> FirstName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_UserNameAuthorization_altova_FirstName]); } }
		public MemberAttribute<string> LastName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_UserNameAuthorization_altova_LastName]); } }
		public MemberAttribute<string> eMail { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_UserNameAuthorization_altova_eMail]); } }
	}
	public partial class PartModel : TypeBase<PartModel>
	{
		public PartModel(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> CompanyPartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_CompanyPartNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<Description> Description2 { get { return new MemberElement<Description>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_Description2], n => new Description(n)); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_Type2], n => new SimpleElement<string>(n)); } }
	}
	public partial class ServiceType2 : TypeBase<ServiceType2>
	{
		public ServiceType2(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> Number { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ServiceType2_altova_Number], n => new SimpleElement<string>(n)); } }
	}
	public partial class Location : TypeBase<Location>
	{
		public Location(XmlNode init) : base(init) { }
		public MemberAttribute<string> LocationNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Location_altova_LocationNumber]); } }
	}
	public partial class PartBySupplier : TypeBase<PartBySupplier>
	{
		public PartBySupplier(XmlNode init) : base(init) { }
	}
}
namespace XmlV2Class.Service
{
	partial class ServicesType
	{
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, Named.Element("Company"), n => new CompanyType(n)); } }
	}
	public partial class CompanyType : TypeBase<CompanyType>
	{
		public CompanyType(XmlNode init) : base(init) { }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, Named.Attribute("CompanyNumber")); } }
		public MemberElement<Service> Service3 { get { return new MemberElement<Service>(this, Named.Element("Service"), n => new Service(n)); } }
	}
	public partial class Service : TypeBase<Service>
	{
		public Service(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<bool>> Active { get { return new MemberElement<SimpleElement<bool>>(this, Named.Element("Active"), n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> Classification { get { return new MemberElement<SimpleElement<string>>(this, Named.Element("Classification"), n => new SimpleElement<string>(n)); } }
		public MemberElement<Description> Description2 { get { return new MemberElement<Description>(this, Named.Element("Description"), n => new Description(n)); } }
		public MemberElement<SimpleElement<string>> Name { get { return new MemberElement<SimpleElement<string>>(this, Named.Element("Name"), n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Number { get { return new MemberElement<SimpleElement<string>>(this, Named.Element("Number"), n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, Named.Element("Type"), n => new SimpleElement<string>(n)); } }
	}
}
namespace XmlV2Class.ShippingNotice
{
	using T = global::XmlV2Class.ShippingNotice.ShippingNotice_TypeInfo;
	partial class Log
	{
		public MemberElement<SimpleElement<string>> LogText { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Log_altova_LogText], n => new SimpleElement<string>(n)); } }
	}
	public class ShippingNotice3 : DocumentBase
	{
		public ShippingNotice3(XmlNode init) : base(init) { }
		public MemberElement<ShippingNoticesType> ShippingNotices { get { return new MemberElement<ShippingNoticesType>(this, T.binder.Members[T._altova_mi_altova_ShippingNotice3_altova_ShippingNotices], n => new ShippingNoticesType(n)); } }
		public static ShippingNotice3 LoadFromFile(string filename) { return new ShippingNotice3(XmlTreeOperations.LoadDocument(filename)); }
		public static ShippingNotice3 LoadFromString(string xmlstring) { return new ShippingNotice3(XmlTreeOperations.LoadXml(xmlstring)); }
		public static ShippingNotice3 CreateDocument() { return CreateDocument("UTF-8"); }
		public static ShippingNotice3 CreateDocument(string encoding) { return new ShippingNotice3(NewDocument(encoding)); }
	}
	public partial class ShippingNoticesType : TypeBase<ShippingNoticesType>
	{
		public ShippingNoticesType(XmlNode init) : base(init) { }
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticesType_altova_Log2], n => new Log(n)); } }
		public class MemberElement_ShippingNotice4 : MemberElement<ShippingNotice2> { public MemberElement_ShippingNotice4(TypeBase owner, Altova.TypeInfo.MemberInfo info) : base(owner, info, n => new ShippingNotice2(n)) { } }
		public MemberElement_ShippingNotice4 ShippingNotice4 { get { return new MemberElement_ShippingNotice4(this, T.binder.Members[T._altova_mi_altova_ShippingNoticesType_altova_ShippingNotice4]); } }
	}
	public class ShippingNotice2 : DocumentBase
	{
		public ShippingNotice2(XmlNode init) : base(init) { }
		public MemberAttribute<bool> Closed { get { return new MemberAttribute<bool>(this, T.binder.Members[T._altova_mi_altova_ShippingNotice2_altova_Closed]); } }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_ShippingNotice2_altova_CompanyNumber]); } }
		public MemberAttribute<string> Confirmed { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_ShippingNotice2_altova_Confirmed]); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> Date { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_ShippingNotice2_altova_Date], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<DestinationLocation> DestinationLocation { get { return new MemberElement<DestinationLocation>(this, T.binder.Members[T._altova_mi_altova_ShippingNotice2_altova_DestinationLocation], n => new DestinationLocation(n)); } }
		public MemberElement<ShippingNoticeDetail> Details { get { return new MemberElement<ShippingNoticeDetail>(this, T.binder.Members[T._altova_mi_altova_ShippingNotice2_altova_Details], n => new ShippingNoticeDetail(n)); } }
		public MemberElement<SimpleElement<string>> DriverName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ShippingNotice2_altova_DriverName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> EntryNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ShippingNotice2_altova_EntryNumber], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> Folio { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_ShippingNotice2_altova_Folio]); } }
		public MemberElement<SimpleElement<string>> SealNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ShippingNotice2_altova_SealNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> TrailerNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ShippingNotice2_altova_TrailerNumber], n => new SimpleElement<string>(n)); } }
		public static ShippingNotice2 LoadFromFile(string filename) { return new ShippingNotice2(XmlTreeOperations.LoadDocument(filename)); }
		public static ShippingNotice2 LoadFromString(string xmlstring) { return new ShippingNotice2(XmlTreeOperations.LoadXml(xmlstring)); }
		public static ShippingNotice2 CreateDocument() { return CreateDocument("UTF-8"); }
		public static ShippingNotice2 CreateDocument(string encoding) { return new ShippingNotice2(NewDocument(encoding)); }
	}
	public partial class ShippingNoticeDetail : TypeBase<ShippingNoticeDetail>
	{
		public ShippingNoticeDetail(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> CarriersShippingInstructions { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_CarriersShippingInstructions], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CustomerNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_CustomerNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CustomerPurchaseOrderNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_CustomerPurchaseOrderNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> DeliveryTime { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_DeliveryTime], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<int>> LineNumber { get { return new MemberElement<SimpleElement<int>>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_LineNumber], n => new SimpleElement<int>(n)); } }
		public MemberElement<SimpleElement<string>> PackingListNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_PackingListNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Project { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_Project], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<decimal>> QuantityBoxesPerSKID { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_QuantityBoxesPerSKID], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<decimal>> QuantityOfBundles { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_QuantityOfBundles], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<decimal>> QuantityPiecesPerBox { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_QuantityPiecesPerBox], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<decimal>> QuantityShipped { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_QuantityShipped], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<bool>> SKID { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_SKID], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> SKIDNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_SKIDNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> SalesOrderNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_SalesOrderNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<decimal>> TotalWeight { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_TotalWeight], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<string>> TrackingNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_TrackingNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<UnitOfMeasure> UnitOfMeasure { get { return new MemberElement<UnitOfMeasure>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_UnitOfMeasure], n => new UnitOfMeasure(n)); } }
		public MemberElement<SimpleElement<decimal>> WeightPerBox { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_ShippingNoticeDetail_altova_WeightPerBox], n => new SimpleElement<decimal>(n)); } }
	}
	public partial class DestinationLocation : TypeBase<DestinationLocation>
	{
		public DestinationLocation(XmlNode init) : base(init) { }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_DestinationLocation_altova_Company], n => new CompanyType(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_DestinationLocation_altova_Location2], n => new Location(n)); } }
	}
	public partial class UnitOfMeasure : TypeBase<UnitOfMeasure>
	{
		public UnitOfMeasure(XmlNode init) : base(init) { }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_UnitOfMeasure_altova_Name]); } }
		public MemberAttribute<string> Type2 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_UnitOfMeasure_altova_Type2]); } }
	}
	public partial class CompanyType : TypeBase<CompanyType>
	{
		public CompanyType(XmlNode init) : base(init) { }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_CompanyType_altova_CompanyNumber]); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_CompanyType_altova_Type2], n => new SimpleElement<string>(n)); } }
	}
	partial class Location
	{
		public MemberAttribute<string> LocationNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Location_altova_LocationNumber]); } }
	}
}
namespace XmlV2Class.Transaction
{
	using T = global::XmlV2Class.Transaction.Transaction_TypeInfo;
	partial class Company
	{
		public MemberElement<SimpleElement<string>> CompanyNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Company_altova_CompanyNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> TAXID { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Company_altova_TAXID], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> SupplierNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Company_altova_SupplierNumber], n => new SimpleElement<string>(n)); } }
	}
	partial class TransactionsType
	{
		public MemberElement<CompaniesType> Companies { get { return new MemberElement<CompaniesType>(this, T.binder.Members[T._altova_mi_altova_TransactionsType_altova_Companies], n => new CompaniesType(n)); } }
		public class MemberElement_Transaction4 : MemberElement<Transaction2> { public MemberElement_Transaction4(TypeBase owner, Altova.TypeInfo.MemberInfo info) : base(owner, info, n => new Transaction2(n)) { } }
		public MemberElement_Transaction4 Transaction4 { get { return new MemberElement_Transaction4(this, T.binder.Members[T._altova_mi_altova_TransactionsType_altova_Transaction4]); } }
	}
	public partial class CompaniesType : TypeBase<CompaniesType>
	{
		public CompaniesType(XmlNode init) : base(init) { }
		public MemberElement<Company> Company2 { get { return new MemberElement<Company>(this, T.binder.Members[T._altova_mi_altova_CompaniesType_altova_Company2], n => new Company(n)); } }
	}
	public partial class Transaction2 : TypeBase<Transaction2>
	{
		public Transaction2(XmlNode init) : base(init) { }
		public MemberElement<Company> Company2 { get { return new MemberElement<Company>(this, T.binder.Members[T._altova_mi_altova_Transaction2_altova_Company2], n => new Company(n)); } }
		public MemberElement<EventMilestone> EventMilestone2 { get { return new MemberElement<EventMilestone>(this, T.binder.Members[T._altova_mi_altova_Transaction2_altova_EventMilestone2], n => new EventMilestone(n)); } }
		public MemberElement<SimpleElement<string>> GUIDItem { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Transaction2_altova_GUIDItem], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> MilestoneCode { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Transaction2_altova_MilestoneCode], n => new SimpleElement<string>(n)); } }
		public MemberElement<PurchaseInvoice> PurchaseInvoice2 { get { return new MemberElement<PurchaseInvoice>(this, T.binder.Members[T._altova_mi_altova_Transaction2_altova_PurchaseInvoice2], n => new PurchaseInvoice(n)); } }
		public MemberElement<PurchaseOrder> PurchaseOrder2 { get { return new MemberElement<PurchaseOrder>(this, T.binder.Members[T._altova_mi_altova_Transaction2_altova_PurchaseOrder2], n => new PurchaseOrder(n)); } }
		public MemberElement<ReleaseOrder> ReleaseOrder2 { get { return new MemberElement<ReleaseOrder>(this, T.binder.Members[T._altova_mi_altova_Transaction2_altova_ReleaseOrder2], n => new ReleaseOrder(n)); } }
		public MemberElement<SimpleElement<string>> Status { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Transaction2_altova_Status], n => new SimpleElement<string>(n)); } }
		public MemberElement<TransportDocument> TransportDocument2 { get { return new MemberElement<TransportDocument>(this, T.binder.Members[T._altova_mi_altova_Transaction2_altova_TransportDocument2], n => new TransportDocument(n)); } }
	}
	public partial class PurchaseInvoice : TypeBase<PurchaseInvoice>
	{
		public PurchaseInvoice(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<bool>> Active { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_Active], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<bool>> Authorized { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_Authorized], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> Buyer { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_Buyer], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CustomerLocationName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_CustomerLocationName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CustomerLocationNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_CustomerLocationNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> INCOTERM2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_INCOTERM2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> InvoiceDateEnd { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_InvoiceDateEnd], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> InvoiceDateIni { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_InvoiceDateIni], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<string>> PaymentTerm { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_PaymentTerm], n => new SimpleElement<string>(n)); } }
		public MemberElement<PurchaseInvoiceItem> PurchaseInvoiceItem2 { get { return new MemberElement<PurchaseInvoiceItem>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_PurchaseInvoiceItem2], n => new PurchaseInvoiceItem(n)); } }
		public MemberElement<SimpleElement<string>> PurchaseInvoiceNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_PurchaseInvoiceNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> SerieNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_SerieNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> SupplierName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_SupplierName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> SupplierNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoice_altova_SupplierNumber], n => new SimpleElement<string>(n)); } }
	}
	public partial class PurchaseInvoiceItem : TypeBase<PurchaseInvoiceItem>
	{
		public PurchaseInvoiceItem(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> PartDescription { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItem_altova_PartDescription], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> PartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItem_altova_PartNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> SupplierPartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceItem_altova_SupplierPartNumber], n => new SimpleElement<string>(n)); } }
	}
	public partial class PurchaseOrder : TypeBase<PurchaseOrder>
	{
		public PurchaseOrder(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> Buyer { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrder_altova_Buyer], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> INCOTERM2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrder_altova_INCOTERM2], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> OrderDateEnd { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrder_altova_OrderDateEnd], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> OrderDateIni { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrder_altova_OrderDateIni], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<string>> PaymentTerm { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrder_altova_PaymentTerm], n => new SimpleElement<string>(n)); } }
		public MemberElement<PurchaseOrderItem> PurchaseOrderDetail { get { return new MemberElement<PurchaseOrderItem>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrder_altova_PurchaseOrderDetail], n => new PurchaseOrderItem(n)); } }
		public MemberElement<SimpleElement<string>> PurchaseOrderNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrder_altova_PurchaseOrderNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> SupplierName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrder_altova_SupplierName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> SupplierNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrder_altova_SupplierNumber], n => new SimpleElement<string>(n)); } }
	}
	public partial class PurchaseOrderItem : TypeBase<PurchaseOrderItem>
	{
		public PurchaseOrderItem(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> PartDescription { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderItem_altova_PartDescription], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> PartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderItem_altova_PartNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> SupplierPartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PurchaseOrderItem_altova_SupplierPartNumber], n => new SimpleElement<string>(n)); } }
	}
	public partial class ReleaseOrder : TypeBase<ReleaseOrder>
	{
		public ReleaseOrder(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> CustomerLocationName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrder_altova_CustomerLocationName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CustomerLocationNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrder_altova_CustomerLocationNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CustomerNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrder_altova_CustomerNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> DateEnd { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrder_altova_DateEnd], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> DateIni { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrder_altova_DateIni], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<string>> ERPTransmisionNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrder_altova_ERPTransmisionNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> PartDescription { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrder_altova_PartDescription], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> PartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrder_altova_PartNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ReleaseNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrder_altova_ReleaseNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<ReleaseOrderEvent> ReleaseOrderEvent2 { get { return new MemberElement<ReleaseOrderEvent>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrder_altova_ReleaseOrderEvent2], n => new ReleaseOrderEvent(n)); } }
		public MemberElement<SimpleElement<string>> SupplierName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrder_altova_SupplierName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> SupplierNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrder_altova_SupplierNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> SupplierPartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrder_altova_SupplierPartNumber], n => new SimpleElement<string>(n)); } }
	}
	public partial class ReleaseOrderEvent : TypeBase<ReleaseOrderEvent>
	{
		public ReleaseOrderEvent(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> EventDateEnd { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderEvent_altova_EventDateEnd], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> EventDateIni { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderEvent_altova_EventDateIni], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<bool>> OrderAuthorization { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderEvent_altova_OrderAuthorization], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<bool>> OrderConfirmation { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderEvent_altova_OrderConfirmation], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<bool>> ShipmentAuthorization { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderEvent_altova_ShipmentAuthorization], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<bool>> ShipmentConfirmation { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_ReleaseOrderEvent_altova_ShipmentConfirmation], n => new SimpleElement<bool>(n)); } }
	}
	public partial class TransportDocument : TypeBase<TransportDocument>
	{
		public TransportDocument(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> BLHouse { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_BLHouse], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> BLMaster { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_BLMaster], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CarrierName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_CarrierName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CarrierNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_CarrierNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CityDestination { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_CityDestination], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CityOrigin { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_CityOrigin], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ContainerType { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_ContainerType], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CountryDestination { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_CountryDestination], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> CountryOrigin { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_CountryOrigin], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> DestinationLocationNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_DestinationLocationNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> DestinationNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_DestinationNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> LOCODEDestination { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_LOCODEDestination], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> LOCODEOrigin { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_LOCODEOrigin], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ShipperName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_ShipperName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> ShipperNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_ShipperNumber], n => new SimpleElement<string>(n)); } }
		public class MemberElement_TypeOfTransport : MemberElement<TransportTypeType> { public MemberElement_TypeOfTransport(TypeBase owner, Altova.TypeInfo.MemberInfo info) : base(owner, info, n => new TransportTypeType(n)) { } }
		public MemberElement_TypeOfTransport TypeOfTransport { get { return new MemberElement_TypeOfTransport(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_TypeOfTransport]); } }
		public MemberElement<SimpleElement<string>> TypeOperation { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_TypeOperation], n => new SimpleElement<string>(n)); } }
	}
	public partial class EventMilestone : TypeBase<EventMilestone>
	{
		public EventMilestone(XmlNode init) : base(init) { }
		public MemberAttribute<decimal> AdvancedPercentage { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_EventMilestone_altova_AdvancedPercentage]); } }
		public MemberElement<DocumentType2> Document { get { return new MemberElement<DocumentType2>(this, T.binder.Members[T._altova_mi_altova_EventMilestone_altova_Document], n => new DocumentType2(n)); } }
	}
}
namespace XmlV2Class.Transport_Document
{
	using T = global::XmlV2Class.Transport_Document.Transport_Document_TypeInfo;
	partial class Log
	{
		public MemberElement<SimpleElement<string>> LogText { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Log_altova_LogText], n => new SimpleElement<string>(n)); } }
	}
	partial class Release_Item
	{
		public MemberElement<SimpleElement<decimal>> Accumulated { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Release_Item_altova_Accumulated], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> Date { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_Release_Item_altova_Date], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<decimal>> Quantity { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Release_Item_altova_Quantity], n => new SimpleElement<decimal>(n)); } }
	}
	public partial class TransportDocument : TypeBase<TransportDocument>
	{
		public TransportDocument(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> BLMaster { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_BLMaster], n => new SimpleElement<string>(n)); } }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_Company], n => new CompanyType(n)); } }
		public MemberElement<Currency> Currency2 { get { return new MemberElement<Currency>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_Currency2], n => new Currency(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> DepartureDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_DepartureDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<Equipments> Equipments { get { return new MemberElement<Equipments>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_Equipments], n => new Equipments(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> EstimatedPickupDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_EstimatedPickupDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> EstimatedTimeArrival { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_EstimatedTimeArrival], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<File> File { get { return new MemberElement<File>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_File], n => new File(n)); } }
		public MemberElement<FinalDestination> FinalDestination { get { return new MemberElement<FinalDestination>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_FinalDestination], n => new FinalDestination(n)); } }
		public MemberElement<LogisticRoute> LogisticRoute2 { get { return new MemberElement<LogisticRoute>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_LogisticRoute2], n => new LogisticRoute(n)); } }
		public MemberElement<SimpleElement<string>> OperationType2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_OperationType2], n => new SimpleElement<string>(n)); } }
		public MemberElement<Origin> Origin { get { return new MemberElement<Origin>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_Origin], n => new Origin(n)); } }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> RealTimeArrival { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_RealTimeArrival], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<Receiver> Receiver { get { return new MemberElement<Receiver>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_Receiver], n => new Receiver(n)); } }
		public MemberElement<ServicesQuoted> ServicesQuoted { get { return new MemberElement<ServicesQuoted>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_ServicesQuoted], n => new ServicesQuoted(n)); } }
		public MemberElement<SimpleElement<string>> ShipmentData { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_ShipmentData], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> TransportReference { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_TransportReference], n => new SimpleElement<string>(n)); } }
		public MemberElement<TransportSupplier> TransportSupplier { get { return new MemberElement<TransportSupplier>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_TransportSupplier], n => new TransportSupplier(n)); } }
		public MemberElement<SimpleElement<string>> TransportType2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_TransportType2], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> WayBillNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_TransportDocument_altova_WayBillNumber]); } }
	}
	public partial class Purchase_Order_Item_Reference : TypeBase<Purchase_Order_Item_Reference>
	{
		public Purchase_Order_Item_Reference(XmlNode init) : base(init) { }
		public MemberAttribute<string> OrderNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_Reference_altova_OrderNumber]); } }
		public MemberElement<Purcharse_Order_Item> Purcharse_Order_Item { get { return new MemberElement<Purcharse_Order_Item>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_Reference_altova_Purcharse_Order_Item], n => new Purcharse_Order_Item(n)); } }
	}
	public partial class PurchaseInvoiceMaterialItemReference : TypeBase<PurchaseInvoiceMaterialItemReference>
	{
		public PurchaseInvoiceMaterialItemReference(XmlNode init) : base(init) { }
		public MemberElement<PurchaseInvoiceMaterialItem> PurchaseInvoiceMaterialItem2 { get { return new MemberElement<PurchaseInvoiceMaterialItem>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItemReference_altova_PurchaseInvoiceMaterialItem2], n => new PurchaseInvoiceMaterialItem(n)); } }
	}
	public class Transport_Document2 : DocumentBase
	{
		public Transport_Document2(XmlNode init) : base(init) { }
		public MemberElement<TransportDocumentsType> TransportDocuments { get { return new MemberElement<TransportDocumentsType>(this, Named.Element("TransportDocuments"), n => new TransportDocumentsType(n)); } }
		public static Transport_Document2 LoadFromFile(string filename) { return new Transport_Document2(XmlTreeOperations.LoadDocument(filename)); }
		public static Transport_Document2 LoadFromString(string xmlstring) { return new Transport_Document2(XmlTreeOperations.LoadXml(xmlstring)); }
		public static Transport_Document2 CreateDocument() { return CreateDocument("UTF-8"); }
		public static Transport_Document2 CreateDocument(string encoding) { return new Transport_Document2(NewDocument(encoding)); }
	}
	public partial class Purcharse_Order_Item : TypeBase<Purcharse_Order_Item>
	{
		public Purcharse_Order_Item(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<decimal>> CUMQuantity { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_CUMQuantity], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<string>> CompanyNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_CompanyNumber], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_Item]); } }
		public MemberElement<SimpleElement<string>> OrderNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_OrderNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<decimal>> PUMQuantity { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_PUMQuantity], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<PartModel> PartModel2 { get { return new MemberElement<PartModel>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_PartModel2], n => new PartModel(n)); } }
		public MemberElement<SimpleElement<string>> SupplierNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_SupplierNumber], n => new SimpleElement<string>(n)); } }
	}
	partial class CompanyType
	{
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_CompanyType_altova_CompanyNumber]); } }
	}
	public partial class Currency : TypeBase<Currency>
	{
		public Currency(XmlNode init) : base(init) { }
	}
	public partial class Equipments : TypeBase<Equipments>
	{
		public Equipments(XmlNode init) : base(init) { }
		public MemberElement<EquipmentType> Equipment { get { return new MemberElement<EquipmentType>(this, T.binder.Members[T._altova_mi_altova_Equipments_altova_Equipment], n => new EquipmentType(n)); } }
	}
	public partial class File : AttachedDocument
	{
		public File(XmlNode init) : base(init) { }
	}
	public partial class FinalDestination : TypeBase<FinalDestination>
	{
		public FinalDestination(XmlNode init) : base(init) { }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_FinalDestination_altova_Company], n => new CompanyType(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_FinalDestination_altova_Location2], n => new Location(n)); } }
	}
	public partial class LogisticRoute : TypeBase<LogisticRoute>
	{
		public LogisticRoute(XmlNode init) : base(init) { }
	}
	public partial class Origin : TypeBase<Origin>
	{
		public Origin(XmlNode init) : base(init) { }
		public MemberElement<CompanyType> Company { get { return new MemberElement<CompanyType>(this, T.binder.Members[T._altova_mi_altova_Origin_altova_Company], n => new CompanyType(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_Origin_altova_Location2], n => new Location(n)); } }
	}
	public partial class Receiver : CompanyLocation
	{
		public Receiver(XmlNode init) : base(init) { }
	}
	public partial class ServicesQuoted : ServicesQuotedType
	{
		public ServicesQuoted(XmlNode init) : base(init) { }
	}
	public partial class TransportSupplier : TypeBase<TransportSupplier>
	{
		public TransportSupplier(XmlNode init) : base(init) { }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_TransportSupplier_altova_CompanyNumber]); } }
	}
	public partial class EquipmentType : TransportDocumentContainer
	{
		public EquipmentType(XmlNode init) : base(init) { }
	}
	partial class PartModel
	{
		public MemberElement<SimpleElement<string>> CompanyPartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_CompanyPartNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_Type2], n => new SimpleElement<string>(n)); } }
	}
}
namespace XmlV2Class.WMS_Reception
{
	using T = global::XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo;
	partial class CompanyLocation
	{
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_CompanyLocation_altova_Location2], n => new Location(n)); } }
	}
	partial class Location
	{
		public MemberElement<SimpleElement<string>> Description2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Description2], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> LocationNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Location_altova_LocationNumber]); } }
		public MemberElement<Entity> Company { get { return new MemberElement<Entity>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Company], n => new Entity(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Location2], n => new Location(n)); } }
	}
	partial class Entity
	{
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CompanyNumber]); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Type2], n => new SimpleElement<string>(n)); } }
	}
	partial class PartModel
	{
		public MemberElement<SimpleElement<string>> CompanyPartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_CompanyPartNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartModel_altova_Type2], n => new SimpleElement<string>(n)); } }
	}
	partial class Release_Item
	{
		public MemberElement<SimpleElement<string>> Date { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Release_Item_altova_Date], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> Quantity { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Release_Item_altova_Quantity], n => new SimpleElement<string>(n)); } }
	}
	public partial class PurchaseInvoiceMaterialItemReference : TypeBase<PurchaseInvoiceMaterialItemReference>
	{
		public PurchaseInvoiceMaterialItemReference(XmlNode init) : base(init) { }
		public MemberElement<PurchaseInvoiceMaterialItem> PurchaseInvoiceMaterialItem2 { get { return new MemberElement<PurchaseInvoiceMaterialItem>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItemReference_altova_PurchaseInvoiceMaterialItem2], n => new PurchaseInvoiceMaterialItem(n)); } }
	}
	public partial class PurchaseInvoiceMaterialItem : TypeBase<PurchaseInvoiceMaterialItem>
	{
		public PurchaseInvoiceMaterialItem(XmlNode init) : base(init) { }
		public MemberElement<MeasureUnit> CUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUM], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> CUMQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUMQuantity]); } }
		public MemberAttribute<string> InvoiceNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_InvoiceNumber]); } }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Item]); } }
		public MemberElement<MeasureUnit> PUM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUM], n => new MeasureUnit(n)); } }
		public MemberAttribute<decimal> PUMQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUMQuantity]); } }
		public MemberElement<PartModel> PartModel2 { get { return new MemberElement<PartModel>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartModel2], n => new PartModel(n)); } }
		public MemberAttribute<decimal> Taxes { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Taxes]); } }
		public MemberAttribute<decimal> UnitaryPrice { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_UnitaryPrice]); } }
	}
	public class WMS_Reception2 : DocumentBase
	{
		public WMS_Reception2(XmlNode init) : base(init) { }
		public MemberElement<WMSReceptionsType> WMSReceptions { get { return new MemberElement<WMSReceptionsType>(this, T.binder.Members[T._altova_mi_altova_WMS_Reception2_altova_WMSReceptions], n => new WMSReceptionsType(n)); } }
		public static WMS_Reception2 LoadFromFile(string filename) { return new WMS_Reception2(XmlTreeOperations.LoadDocument(filename)); }
		public static WMS_Reception2 LoadFromString(string xmlstring) { return new WMS_Reception2(XmlTreeOperations.LoadXml(xmlstring)); }
		public static WMS_Reception2 CreateDocument() { return CreateDocument("UTF-8"); }
		public static WMS_Reception2 CreateDocument(string encoding) { return new WMS_Reception2(NewDocument(encoding)); }
	}
	public partial class WMSReceptionsType : TypeBase<WMSReceptionsType>
	{
		public WMSReceptionsType(XmlNode init) : base(init) { }
		public MemberElement<WMSReceptionHeader> WMSReception { get { return new MemberElement<WMSReceptionHeader>(this, T.binder.Members[T._altova_mi_altova_WMSReceptionsType_altova_WMSReception], n => new WMSReceptionHeader(n)); } }
	}
	public partial class WMSReceptionHeader : TypeBase<WMSReceptionHeader>
	{
		public WMSReceptionHeader(XmlNode init) : base(init) { }
		public MemberElement<Entity> Company { get { return new MemberElement<Entity>(this, T.binder.Members[T._altova_mi_altova_WMSReceptionHeader_altova_Company], n => new Entity(n)); } }
		public MemberAttribute<Altova.Types.DateTime> Date { get { return new MemberAttribute<Altova.Types.DateTime>(this, T.binder.Members[T._altova_mi_altova_WMSReceptionHeader_altova_Date]); } }
		public MemberElement<ItemsType3> Items { get { return new MemberElement<ItemsType3>(this, T.binder.Members[T._altova_mi_altova_WMSReceptionHeader_altova_Items], n => new ItemsType3(n)); } }
		public MemberElement<CompanyLocation> ReceptionLocation { get { return new MemberElement<CompanyLocation>(this, T.binder.Members[T._altova_mi_altova_WMSReceptionHeader_altova_ReceptionLocation], n => new CompanyLocation(n)); } }
	}
	public partial class ItemsType3 : TypeBase<ItemsType3>
	{
		public ItemsType3(XmlNode init) : base(init) { }
		public MemberElement<WMSReceptionItem> Item { get { return new MemberElement<WMSReceptionItem>(this, T.binder.Members[T._altova_mi_altova_ItemsType3_altova_Item], n => new WMSReceptionItem(n)); } }
	}
	public partial class WMSReceptionItem : TypeBase<WMSReceptionItem>
	{
		public WMSReceptionItem(XmlNode init) : base(init) { }
		public MemberElement<PackingListItemReference> PackingListItem2 { get { return new MemberElement<PackingListItemReference>(this, T.binder.Members[T._altova_mi_altova_WMSReceptionItem_altova_PackingListItem2], n => new PackingListItemReference(n)); } }
	}
	public partial class PackingListItemReference : TypeBase<PackingListItemReference>
	{
		public PackingListItemReference(XmlNode init) : base(init) { }
		public MemberElement<PurchaseInvoiceMaterialItemReference> InvoiceItem { get { return new MemberElement<PurchaseInvoiceMaterialItemReference>(this, T.binder.Members[T._altova_mi_altova_PackingListItemReference_altova_InvoiceItem], n => new PurchaseInvoiceMaterialItemReference(n)); } }
		public MemberElement<Purchase_Order_Item_Reference> OrderItem { get { return new MemberElement<Purchase_Order_Item_Reference>(this, T.binder.Members[T._altova_mi_altova_PackingListItemReference_altova_OrderItem], n => new Purchase_Order_Item_Reference(n)); } }
		public MemberElement<Release_ItemReference> ReleaseItem { get { return new MemberElement<Release_ItemReference>(this, T.binder.Members[T._altova_mi_altova_PackingListItemReference_altova_ReleaseItem], n => new Release_ItemReference(n)); } }
		public MemberElement<PackingListItem> PackingListItem2 { get { return new MemberElement<PackingListItem>(this, T.binder.Members[T._altova_mi_altova_PackingListItemReference_altova_PackingListItem2], n => new PackingListItem(n)); } }
	}
	public partial class Purchase_Order_Item_Reference : TypeBase<Purchase_Order_Item_Reference>
	{
		public Purchase_Order_Item_Reference(XmlNode init) : base(init) { }
		public MemberAttribute<string> OrderNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_Reference_altova_OrderNumber]); } }
		public MemberElement<Purchase_Order_Item> Purcharse_Order_Item { get { return new MemberElement<Purchase_Order_Item>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_Reference_altova_Purcharse_Order_Item], n => new Purchase_Order_Item(n)); } }
	}
	public partial class Purchase_Order_Item : TypeBase<Purchase_Order_Item>
	{
		public Purchase_Order_Item(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> CompanyNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_CompanyNumber], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_Item]); } }
		public MemberElement<SimpleElement<string>> SupplierNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_altova_SupplierNumber], n => new SimpleElement<string>(n)); } }
	}
	public partial class StatusWMS : TypeBase<StatusWMS>
	{
		public StatusWMS(XmlNode init) : base(init) { }
		public MemberAttribute<string> Code { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_StatusWMS_altova_Code]); } }
		public MemberElement<Description> Description2 { get { return new MemberElement<Description>(this, T.binder.Members[T._altova_mi_altova_StatusWMS_altova_Description2], n => new Description(n)); } }
		public MemberElement<Name> Name { get { return new MemberElement<Name>(this, T.binder.Members[T._altova_mi_altova_StatusWMS_altova_Name], n => new Name(n)); } }
	}
	public partial class StoreHouse : TypeBase<StoreHouse>
	{
		public StoreHouse(XmlNode init) : base(init) { }
		public MemberAttribute<bool> IsStoreHouseDefault { get { return new MemberAttribute<bool>(this, T.binder.Members[T._altova_mi_altova_StoreHouse_altova_IsStoreHouseDefault]); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_StoreHouse_altova_Location2], n => new Location(n)); } }
		public MemberAttribute<string> StoreHouseName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_StoreHouse_altova_StoreHouseName]); } }
		public MemberElement<StatusWMS> Type2 { get { return new MemberElement<StatusWMS>(this, T.binder.Members[T._altova_mi_altova_StoreHouse_altova_Type2], n => new StatusWMS(n)); } }
	}
	public partial class PackingListItem : TypeBase<PackingListItem>
	{
		public PackingListItem(XmlNode init) : base(init) { }
		public MemberElement<PurchaseInvoiceMaterialItemReference> InvoiceItem { get { return new MemberElement<PurchaseInvoiceMaterialItemReference>(this, T.binder.Members[T._altova_mi_altova_PackingListItem_altova_InvoiceItem], n => new PurchaseInvoiceMaterialItemReference(n)); } }
		public MemberElement<Purchase_Order_Item_Reference> OrderItem { get { return new MemberElement<Purchase_Order_Item_Reference>(this, T.binder.Members[T._altova_mi_altova_PackingListItem_altova_OrderItem], n => new Purchase_Order_Item_Reference(n)); } }
		public MemberElement<Release_ItemReference> ReleaseItem { get { return new MemberElement<Release_ItemReference>(this, T.binder.Members[T._altova_mi_altova_PackingListItem_altova_ReleaseItem], n => new Release_ItemReference(n)); } }
	}
	public partial class Name : TypeBase<Name>
	{
		public Name(XmlNode init) : base(init) { }
		public MemberAttribute<string> Culture { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Name_altova_Culture]); } }
		public MemberAttribute<string> DisplayDescription { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Name_altova_DisplayDescription]); } }
	}
}
namespace XmlV2Class.WMS_Reception_Item
{
	using T = global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo;
	partial class Log
	{
		public MemberElement<SimpleElement<string>> LogText { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Log_altova_LogText], n => new SimpleElement<string>(n)); } }
	}
	public partial class WMSReceptionItem : TypeBase<WMSReceptionItem>
	{
		public WMSReceptionItem(XmlNode init) : base(init) { }
		public MemberElement<PackingListItemType> PackingListItem2 { get { return new MemberElement<PackingListItemType>(this, T.binder.Members[T._altova_mi_altova_WMSReceptionItem_altova_PackingListItem2], n => new PackingListItemType(n)); } }
		public MemberAttribute<decimal> QuantityCUM { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_WMSReceptionItem_altova_QuantityCUM]); } }
		public MemberElement<StoreHouseType> StoreHouse2 { get { return new MemberElement<StoreHouseType>(this, T.binder.Members[T._altova_mi_altova_WMSReceptionItem_altova_StoreHouse2], n => new StoreHouseType(n)); } }
		public MemberAttribute<bool> WithoutInspection { get { return new MemberAttribute<bool>(this, T.binder.Members[T._altova_mi_altova_WMSReceptionItem_altova_WithoutInspection]); } }
		public MemberAttribute<bool> WithoutPackage { get { return new MemberAttribute<bool>(this, T.binder.Members[T._altova_mi_altova_WMSReceptionItem_altova_WithoutPackage]); } }
		public MemberElement<YMSLocationType> YMSLocation { get { return new MemberElement<YMSLocationType>(this, T.binder.Members[T._altova_mi_altova_WMSReceptionItem_altova_YMSLocation], n => new YMSLocationType(n)); } }
	}
	public partial class Purchase_Order_Item_Reference : TypeBase<Purchase_Order_Item_Reference>
	{
		public Purchase_Order_Item_Reference(XmlNode init) : base(init) { }
		public MemberElement<Purcharse_Order_Item> Purcharse_Order_Item { get { return new MemberElement<Purcharse_Order_Item>(this, T.binder.Members[T._altova_mi_altova_Purchase_Order_Item_Reference_altova_Purcharse_Order_Item], n => new Purcharse_Order_Item(n)); } }
	}
	public partial class Purcharse_Order_Item : TypeBase<Purcharse_Order_Item>
	{
		public Purcharse_Order_Item(XmlNode init) : base(init) { }
		public MemberAttribute<string> Item { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_Item]); } }
		public MemberElement<SimpleElement<string>> OrderNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Purcharse_Order_Item_altova_OrderNumber], n => new SimpleElement<string>(n)); } }
	}
	public partial class PackingListItemType : TypeBase<PackingListItemType>
	{
		public PackingListItemType(XmlNode init) : base(init) { }
		public MemberElement<PackingListItemType> PackingListItem2 { get { return new MemberElement<PackingListItemType>(this, T.binder.Members[T._altova_mi_altova_PackingListItemType_altova_PackingListItem2], n => new PackingListItemType(n)); } }
		public MemberElement<InvoiceItem> InvoiceItem { get { return new MemberElement<InvoiceItem>(this, T.binder.Members[T._altova_mi_altova_PackingListItemType_altova_InvoiceItem], n => new InvoiceItem(n)); } }
		public MemberElement<Purchase_Order_Item_Reference> OrderItem { get { return new MemberElement<Purchase_Order_Item_Reference>(this, T.binder.Members[T._altova_mi_altova_PackingListItemType_altova_OrderItem], n => new Purchase_Order_Item_Reference(n)); } }
		public MemberAttribute<int> Quantity { get { return new MemberAttribute<int>(this, T.binder.Members[T._altova_mi_altova_PackingListItemType_altova_Quantity]); } }
		public MemberElement<Release_ItemReference> ReleaseItem { get { return new MemberElement<Release_ItemReference>(this, T.binder.Members[T._altova_mi_altova_PackingListItemType_altova_ReleaseItem], n => new Release_ItemReference(n)); } }
	}
	public partial class StoreHouseType : TypeBase<StoreHouseType>
	{
		public StoreHouseType(XmlNode init) : base(init) { }
		public MemberAttribute<string> StoreHouseName { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_StoreHouseType_altova_StoreHouseName]); } }
	}
	public partial class YMSLocationType : TypeBase<YMSLocationType>
	{
		public YMSLocationType(XmlNode init) : base(init) { }
	}
	public partial class InvoiceItem : TypeBase<InvoiceItem>
	{
		public InvoiceItem(XmlNode init) : base(init) { }
		public MemberElement<PurchaseInvoiceMaterialItem> PurchaseInvoiceMaterialItem2 { get { return new MemberElement<PurchaseInvoiceMaterialItem>(this, T.binder.Members[T._altova_mi_altova_InvoiceItem_altova_PurchaseInvoiceMaterialItem2], n => new PurchaseInvoiceMaterialItem(n)); } }
	}
}
namespace XmlV2Class.Inbox
{
	public class Inbox : DocumentBase
	{
		public Inbox(XmlNode init) : base(init) { }
		public MemberElement<InboxType> Inbox2 { get { return new MemberElement<InboxType>(this, Named.Element("Inbox"), n => new InboxType(n)); } }
		public static Inbox LoadFromFile(string filename) { return new Inbox(XmlTreeOperations.LoadDocument(filename)); }
		public static Inbox LoadFromString(string xmlstring) { return new Inbox(XmlTreeOperations.LoadXml(xmlstring)); }
		public static Inbox CreateDocument() { return CreateDocument("UTF-8"); }
		public static Inbox CreateDocument(string encoding) { return new Inbox(NewDocument(encoding)); }
	}
	public partial class InboxType : TypeBase<InboxType>
	{
		public InboxType(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> Message { get { return new MemberElement<SimpleElement<string>>(this, Named.Element("Message"), n => new SimpleElement<string>(n)); } }
		public MemberElement<User> Receiver { get { return new MemberElement<User>(this, Named.Element("Receiver"), n => new User(n)); } }
		public MemberElement<SimpleElement<string>> Subject { get { return new MemberElement<SimpleElement<string>>(this, Named.Element("Subject"), n => new SimpleElement<string>(n)); } }
		public MemberElement<User> User2 { get { return new MemberElement<User>(this, Named.Element("User"), n => new User(n)); } }
	}
	public partial class User : TypeBase<User>
	{
		public User(XmlNode init) : base(init) { }
		public MemberAttribute<string> eMail { get { return new MemberAttribute<string>(this, Named.Attribute("eMail")); } }
	}
}
namespace XmlV2Class.PartUnitMeasureConversion
{
	using T = global::XmlV2Class.PartUnitMeasureConversion.PartUnitMeasureConversion_TypeInfo;
	public class PartUnitMeasureConversion2 : DocumentBase
	{
		public PartUnitMeasureConversion2(XmlNode init) : base(init) { }
		public MemberElement<PartConversionsType> PartConversions { get { return new MemberElement<PartConversionsType>(this, T.binder.Members[T._altova_mi_altova_PartUnitMeasureConversion2_altova_PartConversions], n => new PartConversionsType(n)); } }
		public static PartUnitMeasureConversion2 LoadFromFile(string filename) { return new PartUnitMeasureConversion2(XmlTreeOperations.LoadDocument(filename)); }
		public static PartUnitMeasureConversion2 LoadFromString(string xmlstring) { return new PartUnitMeasureConversion2(XmlTreeOperations.LoadXml(xmlstring)); }
		public static PartUnitMeasureConversion2 CreateDocument() { return CreateDocument("UTF-8"); }
		public static PartUnitMeasureConversion2 CreateDocument(string encoding) { return new PartUnitMeasureConversion2(NewDocument(encoding)); }
	}
	public partial class PartConversionsType : TypeBase<PartConversionsType>
	{
		public PartConversionsType(XmlNode init) : base(init) { }
		public MemberElement<PartConversion> PartConversion2 { get { return new MemberElement<PartConversion>(this, T.binder.Members[T._altova_mi_altova_PartConversionsType_altova_PartConversion2], n => new PartConversion(n)); } }
	}
	public partial class PartConversion : TypeBase<PartConversion>
	{
		public PartConversion(XmlNode init) : base(init) { }
		public MemberAttribute<bool> Active { get { return new MemberAttribute<bool>(this, T.binder.Members[T._altova_mi_altova_PartConversion_altova_Active]); } }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_PartConversion_altova_CompanyNumber]); } }
		public MemberElement<SimpleElement<string>> CompanyPartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartConversion_altova_CompanyPartNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<decimal>> ConversionFactor { get { return new MemberElement<SimpleElement<decimal>>(this, T.binder.Members[T._altova_mi_altova_PartConversion_altova_ConversionFactor], n => new SimpleElement<decimal>(n)); } }
		public MemberElement<SimpleElement<string>> SupplierNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_PartConversion_altova_SupplierNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<UnitMesaureConversion> UnitMesaureConversion { get { return new MemberElement<UnitMesaureConversion>(this, T.binder.Members[T._altova_mi_altova_PartConversion_altova_UnitMesaureConversion], n => new UnitMesaureConversion(n)); } }
		public MemberElement<UnitMesaurePart> UnitMesaurePart { get { return new MemberElement<UnitMesaurePart>(this, T.binder.Members[T._altova_mi_altova_PartConversion_altova_UnitMesaurePart], n => new UnitMesaurePart(n)); } }
	}
	public partial class UnitMesaureConversion : TypeBase<UnitMesaureConversion>
	{
		public UnitMesaureConversion(XmlNode init) : base(init) { }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_UnitMesaureConversion_altova_Name]); } }
		public MemberAttribute<string> Type2 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_UnitMesaureConversion_altova_Type2]); } }
	}
	public partial class UnitMesaurePart : TypeBase<UnitMesaurePart>
	{
		public UnitMesaurePart(XmlNode init) : base(init) { }
		public MemberAttribute<string> Name { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_UnitMesaurePart_altova_Name]); } }
		public MemberAttribute<string> Type2 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_UnitMesaurePart_altova_Type2]); } }
	}
}
namespace XmlV2Class.Yard_Reception
{
	using T = global::XmlV2Class.Yard_Reception.Yard_Reception_TypeInfo;
	public partial class YardLocation : TypeBase<YardLocation>
	{
		public YardLocation(XmlNode init) : base(init) { }
		public MemberAttribute<bool> CanReceive { get { return new MemberAttribute<bool>(this, T.binder.Members[T._altova_mi_altova_YardLocation_altova_CanReceive]); } }
		public MemberAttribute<string> Code { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_YardLocation_altova_Code]); } }
		public MemberElement<SimpleElement<string>> Description2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_YardLocation_altova_Description2], n => new SimpleElement<string>(n)); } }
		public MemberAttribute<string> ERPCode { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_YardLocation_altova_ERPCode]); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_YardLocation_altova_Location2], n => new Location(n)); } }
		public MemberElement<ParentYardLocation> ParentYardLocation { get { return new MemberElement<ParentYardLocation>(this, T.binder.Members[T._altova_mi_altova_YardLocation_altova_ParentYardLocation], n => new ParentYardLocation(n)); } }
	}
	partial class Location
	{
		public MemberElement<Entity> Company { get { return new MemberElement<Entity>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Company], n => new Entity(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_Location_altova_Location2], n => new Location(n)); } }
		public MemberAttribute<string> LocationNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Location_altova_LocationNumber]); } }
	}
	public partial class ParentYardLocation : TypeBase<ParentYardLocation>
	{
		public ParentYardLocation(XmlNode init) : base(init) { }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, T.binder.Members[T._altova_mi_altova_ParentYardLocation_altova_Location2], n => new Location(n)); } }
	}
	partial class Entity
	{
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_CompanyNumber]); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Entity_altova_Type2], n => new SimpleElement<string>(n)); } }
	}
}
namespace XmlV2Class.GenericLayout
{
	public partial class GenericLayout2 : DocumentBase
	{
		public GenericLayout2(XmlNode init) : base(init) { }
		public static GenericLayout2 LoadFromFile(string filename) { return new GenericLayout2(XmlTreeOperations.LoadDocument(filename)); }
		public static GenericLayout2 LoadFromString(string xmlstring) { return new GenericLayout2(XmlTreeOperations.LoadXml(xmlstring)); }
		public static GenericLayout2 CreateDocument() { return CreateDocument("UTF-8"); }
		public static GenericLayout2 CreateDocument(string encoding) { return new GenericLayout2(NewDocument(encoding)); }
	}
}
namespace XmlV2Class.OperationDataStatus
{
	using T = global::XmlV2Class.OperationDataStatus.OperationDataStatus_TypeInfo;
	public class OperationDataStatus2 : DocumentBase
	{
		public OperationDataStatus2(XmlNode init) : base(init) { }
		public MemberElement<OperationDataListType> OperationDataList { get { return new MemberElement<OperationDataListType>(this, T.binder.Members[T._altova_mi_altova_OperationDataStatus2_altova_OperationDataList], n => new OperationDataListType(n)); } }
		public static OperationDataStatus2 LoadFromFile(string filename) { return new OperationDataStatus2(XmlTreeOperations.LoadDocument(filename)); }
		public static OperationDataStatus2 LoadFromString(string xmlstring) { return new OperationDataStatus2(XmlTreeOperations.LoadXml(xmlstring)); }
		public static OperationDataStatus2 CreateDocument() { return CreateDocument("UTF-8"); }
		public static OperationDataStatus2 CreateDocument(string encoding) { return new OperationDataStatus2(NewDocument(encoding)); }
	}
	public partial class OperationDataListType : TypeBase<OperationDataListType>
	{
		public OperationDataListType(XmlNode init) : base(init) { }
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, T.binder.Members[T._altova_mi_altova_OperationDataListType_altova_Log2], n => new Log(n)); } }
		public class MemberElement_OperationDataElement : MemberElement<OperationData> { public MemberElement_OperationDataElement(TypeBase owner, Altova.TypeInfo.MemberInfo info) : base(owner, info, n => new OperationData(n)) { } }
		public MemberElement_OperationDataElement OperationDataElement { get { return new MemberElement_OperationDataElement(this, T.binder.Members[T._altova_mi_altova_OperationDataListType_altova_OperationDataElement]); } }
	}
	public partial class OperationData : TypeBase<OperationData>
	{
		public OperationData(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<bool>> Blocked { get { return new MemberElement<SimpleElement<bool>>(this, T.binder.Members[T._altova_mi_altova_OperationData_altova_Blocked], n => new SimpleElement<bool>(n)); } }
		public MemberElement<SimpleElement<string>> CompanyName { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_OperationData_altova_CompanyName], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> DocumentNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_OperationData_altova_DocumentNumber], n => new SimpleElement<string>(n)); } }
		public MemberElement<SimpleElement<string>> DocumentType2 { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_OperationData_altova_DocumentType2], n => new SimpleElement<string>(n)); } }
		public MemberElement<OperationDetail> OperationDetail2 { get { return new MemberElement<OperationDetail>(this, T.binder.Members[T._altova_mi_altova_OperationData_altova_OperationDetail2], n => new OperationDetail(n)); } }
	}
	public partial class OperationDetail : TypeBase<OperationDetail>
	{
		public OperationDetail(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<Altova.Types.DateTime>> EventDate { get { return new MemberElement<SimpleElement<Altova.Types.DateTime>>(this, T.binder.Members[T._altova_mi_altova_OperationDetail_altova_EventDate], n => new SimpleElement<Altova.Types.DateTime>(n)); } }
		public MemberElement<SimpleElement<string>> PartNumber { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_OperationDetail_altova_PartNumber], n => new SimpleElement<string>(n)); } }
	}
	public partial class Log : TypeBase<Log>
	{
		public Log(XmlNode init) : base(init) { }
		public MemberElement<SimpleElement<string>> LogText { get { return new MemberElement<SimpleElement<string>>(this, T.binder.Members[T._altova_mi_altova_Log_altova_LogText], n => new SimpleElement<string>(n)); } }
	}
}
namespace XmlV2Class.MaterialStructureActual
{
	using T = global::XmlV2Class.MaterialStructureActual.MaterialStructureActual_TypeInfo;
	public class MaterialStructureActual2 : DocumentBase
	{
		public MaterialStructureActual2(XmlNode init) : base(init) { }
		public MemberElement<BOM_ActualType> BOM_Actual { get { return new MemberElement<BOM_ActualType>(this, T.binder.Members[T._altova_mi_altova_MaterialStructureActual2_altova_BOM_Actual], n => new BOM_ActualType(n)); } }
		public static MaterialStructureActual2 LoadFromFile(string filename) { return new MaterialStructureActual2(XmlTreeOperations.LoadDocument(filename)); }
		public static MaterialStructureActual2 LoadFromString(string xmlstring) { return new MaterialStructureActual2(XmlTreeOperations.LoadXml(xmlstring)); }
		public static MaterialStructureActual2 CreateDocument() { return CreateDocument("UTF-8"); }
		public static MaterialStructureActual2 CreateDocument(string encoding) { return new MaterialStructureActual2(NewDocument(encoding)); }
	}
	public partial class BOM_ActualType : TypeBase<BOM_ActualType>
	{
		public BOM_ActualType(XmlNode init) : base(init) { }
		public MemberElement<Material_StructureActualType> Material_StructureActual2 { get { return new MemberElement<Material_StructureActualType>(this, T.binder.Members[T._altova_mi_altova_BOM_ActualType_altova_Material_StructureActual2], n => new Material_StructureActualType(n)); } }
	}
	public partial class Material_StructureActualType : TypeBase<Material_StructureActualType>
	{
		public Material_StructureActualType(XmlNode init) : base(init) { }
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Material_StructureActualType_altova_CompanyNumber]); } }
		public MemberAttribute<string> FlexField1 { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Material_StructureActualType_altova_FlexField1]); } }
		public MemberAttribute<string> Identifier { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Material_StructureActualType_altova_Identifier]); } }
		public MemberAttribute<string> ModelNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Material_StructureActualType_altova_ModelNumber]); } }
		public MemberAttribute<string> PartNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Material_StructureActualType_altova_PartNumber]); } }
		public MemberAttribute<string> REV { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Material_StructureActualType_altova_REV]); } }
		public MemberAttribute<string> SalesOrderNumber { get { return new MemberAttribute<string>(this, T.binder.Members[T._altova_mi_altova_Material_StructureActualType_altova_SalesOrderNumber]); } }
		public MemberAttribute<decimal> Item { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Material_StructureActualType_altova_Item]); } }
		public MemberAttribute<decimal> RequiredQuantity { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Material_StructureActualType_altova_RequiredQuantity]); } }
		public MemberAttribute<decimal> Scrap { get { return new MemberAttribute<decimal>(this, T.binder.Members[T._altova_mi_altova_Material_StructureActualType_altova_Scrap]); } }
		public MemberAttribute<bool> Subassembly { get { return new MemberAttribute<bool>(this, T.binder.Members[T._altova_mi_altova_Material_StructureActualType_altova_Subassembly]); } }
		public MemberAttribute<Altova.Types.DateTime> DateStart { get { return new MemberAttribute<Altova.Types.DateTime>(this, T.binder.Members[T._altova_mi_altova_Material_StructureActualType_altova_DateStart]); } }
		public MemberAttribute<Altova.Types.DateTime> DateEnd { get { return new MemberAttribute<Altova.Types.DateTime>(this, T.binder.Members[T._altova_mi_altova_Material_StructureActualType_altova_DateEnd]); } }
		public MemberElement<MeasureUnit> UOM { get { return new MemberElement<MeasureUnit>(this, T.binder.Members[T._altova_mi_altova_Material_StructureActualType_altova_UOM], n => new MeasureUnit(n)); } }
	}
}
namespace XmlV2Class.Prepedimento.xs
{
	partial class anyType
	{
		public string Value { get { return new SimpleElement<string>(Node).Value; } set { new SimpleElement<string>(Node).Value = value; } }
	}
	public partial class booleanType : TypeBase<booleanType>
	{
		public booleanType(XmlNode init) : base(init) { }
		public bool Value { get { return new SimpleElement<bool>(Node).Value; } set { new SimpleElement<bool>(Node).Value = value; } }
	}
}
namespace XmlV2Class.WMS_Reception.xs
{
	public partial class anyType : TypeBase<anyType>
	{
		public anyType(XmlNode init) : base(init) { }
	}
}
namespace XmlV2Class.WMS_Reception_Item
{
	// the document of the WMS-Reception-Item schema: 013 loads it when the web service receives WMS receptions
	// (ReceptionBLL.LoadXML) and reads their headers, locations and items; members found by their XML name.
	public class WMS_Reception_Item : DocumentBase
	{
		public MemberElement<WMSReceptionsType> WMSReceptions;
		public WMS_Reception_Item(XmlNode init) : base(init) { WMSReceptions = new MemberElement<WMSReceptionsType>(this, Named.Element("WMSReceptions"), n => new WMSReceptionsType(n)); }
		public static WMS_Reception_Item LoadFromFile(string filename) { return new WMS_Reception_Item(XmlTreeOperations.LoadDocument(filename)); }
		public static WMS_Reception_Item LoadFromString(string xmlstring) { return new WMS_Reception_Item(XmlTreeOperations.LoadXml(xmlstring)); }
		public static WMS_Reception_Item CreateDocument() { return CreateDocument("UTF-8"); }
		public static WMS_Reception_Item CreateDocument(string encoding) { return new WMS_Reception_Item(NewDocument(encoding)); }
		// the generated classes of this schema name the type info WMS_Reception_Item.WMS_Reception_Item_TypeInfo, which inside
		// this namespace now resolves through this class: it is the schema's WMS_Reception_Item_TypeInfo.
		public class WMS_Reception_Item_TypeInfo : global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo { }
	}
	public partial class WMSReceptionsType : TypeBase<WMSReceptionsType>
	{
		public WMSReceptionsType(XmlNode init) : base(init) { }
		public MemberElement<Log> Log2 { get { return new MemberElement<Log>(this, Named.Element("Log"), n => new Log(n)); } }
		public MemberElement<WMSReceptionHeader> WMSReception { get { return new MemberElement<WMSReceptionHeader>(this, Named.Element("WMSReception"), n => new WMSReceptionHeader(n)); } }
	}
	// a reception: its number, dates and customs data, the company and location receiving, its items and attached files
	public partial class WMSReceptionHeader : TypeBase<WMSReceptionHeader>
	{
		public WMSReceptionHeader(XmlNode init) : base(init) { }
		public MemberAttribute<string> WMSReceptionNumber { get { return new MemberAttribute<string>(this, Named.Attribute("WMSReceptionNumber")); } }
		public MemberAttribute<Altova.Types.DateTime> Date { get { return new MemberAttribute<Altova.Types.DateTime>(this, Named.Attribute("Date")); } }
		public MemberAttribute<string> CustomsBroker { get { return new MemberAttribute<string>(this, Named.Attribute("CustomsBroker")); } }
		public MemberAttribute<string> ImportExportNumber { get { return new MemberAttribute<string>(this, Named.Attribute("ImportExportNumber")); } }
		public MemberAttribute<Altova.Types.DateTime> PaymentDate { get { return new MemberAttribute<Altova.Types.DateTime>(this, Named.Attribute("PaymentDate")); } }
		public MemberAttribute<string> Comments { get { return new MemberAttribute<string>(this, Named.Attribute("Comments")); } }
		public MemberElement<Entity> Company { get { return new MemberElement<Entity>(this, Named.Element("Company"), n => new Entity(n)); } }
		public MemberElement<CompanyLocation> ReceptionLocation { get { return new MemberElement<CompanyLocation>(this, Named.Element("ReceptionLocation"), n => new CompanyLocation(n)); } }
		public MemberElement<WMSReceptionItemsType> Items { get { return new MemberElement<WMSReceptionItemsType>(this, Named.Element("Items"), n => new WMSReceptionItemsType(n)); } }
		public MemberElement<global::XmlV2Class.WMS_Reception.AttachedDocument> File { get { return new MemberElement<global::XmlV2Class.WMS_Reception.AttachedDocument>(this, Named.Element("File"), n => new global::XmlV2Class.WMS_Reception.AttachedDocument(n)); } }
	}
	public partial class WMSReceptionItemsType : TypeBase<WMSReceptionItemsType>
	{
		public WMSReceptionItemsType(XmlNode init) : base(init) { }
		public MemberElement<WMSReceptionItem> Item { get { return new MemberElement<WMSReceptionItem>(this, Named.Element("Item"), n => new WMSReceptionItem(n)); } }
	}
	partial class Entity
	{
		public MemberAttribute<string> CompanyNumber { get { return new MemberAttribute<string>(this, Named.Attribute("CompanyNumber")); } }
		public MemberElement<SimpleElement<string>> Type2 { get { return new MemberElement<SimpleElement<string>>(this, Named.Element("Type"), n => new SimpleElement<string>(n)); } }
	}
	partial class CompanyLocation
	{
		public MemberElement<Entity> Company { get { return new MemberElement<Entity>(this, Named.Element("Company"), n => new Entity(n)); } }
		public MemberElement<Location> Location2 { get { return new MemberElement<Location>(this, Named.Element("Location"), n => new Location(n)); } }
	}
	partial class Location
	{
		public MemberAttribute<string> LocationNumber { get { return new MemberAttribute<string>(this, Named.Attribute("LocationNumber")); } }
		public MemberElement<SimpleElement<string>> Description2 { get { return new MemberElement<SimpleElement<string>>(this, Named.Element("Description"), n => new SimpleElement<string>(n)); } }
	}
}

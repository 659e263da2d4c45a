/*
 * Builds one static description of an XML schema for bank data. It covers two namespaces, the
 * types each one holds, the attributes and child elements of the complex types, and the facets
 * that restrict the simple ones. The static constructor first fixes integer positions in fields,
 * then creates three arrays whose element order must match those positions. Each namespace covers
 * a half-open range of types, each type names a base type and a half-open range of members, and
 * each member names its owning type and its own type. Adding or removing any entry shifts every
 * later position, so all of them must be renumbered together.
 */
using Altova.TypeInfo;
using Altova.Xml;

namespace XmlV2Class.Bank
{
	public partial class Bank_TypeInfo
	{
        /// <summary>
        /// C# runs a static constructor once, before the first access to any static member, so
        /// every position field and all three arrays below are filled before any reader can see
        /// them. If one of the constructor calls inside throws, the runtime raises a
        /// TypeInitializationException on that first access, and the class stays unusable for the
        /// rest of the run. A malformed entry therefore shows up the first time the class is
        /// touched, not at a later lookup.
        /// </summary>
        static Bank_TypeInfo()
        {
            // Namespace position 0 is the schema's own namespace, whose NamespaceInfo further down
            // has an empty URI and an empty prefix. Every TypeInfo for a schema-defined type
            // passes this value, which ties it to element 0 of the namespaces array. The value and
            // the order of that array must change together.
            _altova_ni = 0;
            // Namespace position 1 is the XML Schema namespace with the prefix xs, the second
            // element of the namespaces array. Each built-in type entry, from ENTITIES through
            // unsignedShort, passes this value instead of position 0.
            _altova_ni_xs = 1;
            // Type numbering for the schema's own namespace starts at 0. This value is also handed
            // to the first NamespaceInfo as the start of its type range, so positions 0 to 73
            // belong to that namespace.
            _altova_tif = 0;
            // ActorType takes the first position by reusing the range start, so it is 0. Its entry
            // restricts xs:integer to the enumeration values 1, 2 and 3 and passes
            // Xs.DecimalFormatter. Because the base is numeric, these enumeration facets carry
            // null instead of the string enumeration check. FeesTypes, PaymentMethodType,
            // TaxesType and TransportTypeAnnex are also integer-based and follow the same pattern.
            _altova_ti_altova_ActorType = _altova_tif;
            // Position 1, Agreement, restricts xs:string to thirteen enumeration values, each
            // checked with XsValidation.facetCheck_string_enumeration. Every string-based
            // enumeration in this table has the same shape: base xs:string, that check on each
            // value, WhitespaceType.Unknown and Xs.AnySimpleTypeFormatter. Some of them, such as
            // DocumentType, add a length facet ahead of their values.
            _altova_ti_altova_Agreement = 1;
            // Position 2, BankAcountsType, is a complex type. Its entry derives from xs:anyType,
            // has no facet array and no formatter, and points at the member range [0, 21). That
            // range holds nineteen attribute members, Company through BalanceDay, and two element
            // members, Bank and Currency. Its spelling differs from BankAccountsType at position
            // 57, and the two are separate types. Position 57 uses this one as the type of its
            // repeated BankAccount element.
            _altova_ti_altova_BankAcountsType = 2;
            // Position 3, BankType, is the complex type of the Bank element inside a bank account
            // and of the repeated Banks elements of BanksType. Its member range [21, 24) holds
            // three attributes, Name, ShortName and KeyIdentifier, each with the count pair 1,1.
            // Changing these members affects both places that use the type.
            _altova_ti_altova_BankType = 3;
            // Position 4, ChargeType, is a string enumeration of twenty three-letter codes. It
            // gets an empty member range further down, as every enumeration here does. No entry in
            // the members array uses it as its type.
            _altova_ti_altova_ChargeType = 4;
            // Position 5, CompanyKind, allows four string values: PRODUCER, SERVICES, TRADER and
            // TRADER_PRODUCER. The underscore form is a separate value in the list, not a
            // combination of two others.
            _altova_ti_altova_CompanyKind = 5;
            // Position 6, CostMethod, allows the two string values NC and NO. Like the other
            // enumerations, its range of members is empty further down: its first and last member
            // positions are set equal.
            _altova_ti_altova_CostMethod = 6;
            // Position 7, CostType, allows the string values PER and FLAT, checked with the string
            // enumeration check.
            _altova_ti_altova_CostType = 7;
            // Position 8, CriteriaPreferential, allows the seven single uppercase letters A
            // through G. Lowercase letters are not among the listed values.
            _altova_ti_altova_CriteriaPreferential = 8;
            // Position 9, Currency, is a complex type over xs:anyType with the member range [24,
            // 29). That range holds the attributes Name, ISOCodeCountry, ISOCode and Active, plus
            // a Description element. It is the type of BankAcountsType's Currency member and of
            // CurrenciesType's repeated Currency members, so a change to its members reaches both.
            _altova_ti_altova_Currency = 9;
            // Position 10, Description, is a complex type whose range [29, 31) holds two xs:string
            // attributes, DisplayDescription and Culture, each with the count pair 1,1. Currency's
            // Description member points at this position.
            _altova_ti_altova_Description = 10;
            // Position 11, DocumentType, is a string type whose facet array starts with a length
            // facet of 3, given both as the string "3" and as the integer 3. An enumeration list
            // of codes follows that facet.
            _altova_ti_altova_DocumentType = 11;
            // Position 12, EventType, allows DAILY, WEEKLY and MONTHLY.
            _altova_ti_altova_EventType = 12;
            // Position 13, FeesTypes, is an integer-based enumeration of twenty values: 1 to 7, 9,
            // 11 to 21 and 50. The values 8 and 10 are not listed. As an integer type it uses null
            // facet checks and Xs.DecimalFormatter, like ActorType.
            _altova_ti_altova_FeesTypes = 13;
            // Position 14, GoodsDestination, lists 1 to 3 and 5 to 10; 4 is absent. The values
            // look numeric but are declared on xs:string with the string enumeration check, unlike
            // FeesTypes, so they are held as text values rather than integers.
            _altova_ti_altova_GoodsDestination = 14;
            // Position 15, IdentifierType, is by far the longest enumeration here. Most of its
            // values are two-character codes of letters and digits, and MID is the last one. All
            // of them use the string enumeration check. A new code must go inside this type's
            // facet array, before its closing brace, not after the TypeInfo.
            _altova_ti_altova_IdentifierType = 15;
            // Position 16, Incoterm, lists nineteen three-character string values. N_A is written
            // with an underscore, whereas OtherInstances at position 31 lists N/A with a slash.
            // The two lists are not interchangeable.
            _altova_ti_altova_Incoterm = 16;
            // Position 17, InvoiceAuthorizationStatus, allows AUTHORIZED, REJECTED and PENDING.
            _altova_ti_altova_InvoiceAuthorizationStatus = 17;
            // Position 18, InvoiceStatus, allows ACTIVE, CLOSED and CANCELED. CLOSED also appears
            // in OrderType, but each facet list belongs only to its own TypeInfo.
            _altova_ti_altova_InvoiceStatus = 18;
            // Position 19, InvoiceType, allows eight uppercase values from INVOICE to REWORK,
            // several of which join words with underscores, such as CREDIT_MEMO.
            _altova_ti_altova_InvoiceType = 19;
            // Position 20, ItemType, allows the two single-letter values P and M.
            _altova_ti_altova_ItemType = 20;
            // Position 21, LocationType, has a length facet of 3 followed by nine three-letter
            // values from FOR to CUS. Each of those values fits the length facet.
            _altova_ti_altova_LocationType = 21;
            // Position 22, Log, is a complex type whose range [31, 32) holds one element member,
            // LogText, with the count pair 0,-1. LogText is typed LogTextType at position 71.
            // CurrenciesType's Log member points here.
            _altova_ti_altova_Log = 22;
            // Position 23, LogMessage, allows four string values. Two of them contain spaces: USER
            // PASSWORD NOT AUTHORIZED and XML NOT VALID; the spaces are part of those value
            // strings. This enumeration is the type of LogMessageType's unnamed member.
            _altova_ti_altova_LogMessage = 23;
            // Position 24, MeasureType, allows ten values such as DISTANCE, WEIGHT, VOLUME and
            // CHARTER. UsageType at position 54 uses four of them as its whole list: DISTANCE,
            // WEIGHT, FULL_EQUIPMENT and CHARTER.
            _altova_ti_altova_MeasureType = 24;
            // Position 25, MethodOfValuation, allows seven short uppercase codes, from TVS to LR.
            _altova_ti_altova_MethodOfValuation = 25;
            // Position 26, MinimumType, allows UM and COST.
            _altova_ti_altova_MinimumType = 26;
            // Position 27, NotificationType, allows EXCEPTION, TRANSACTION, INVITATION and
            // MESSAGE. UpdateType at position 53 shares the first two values.
            _altova_ti_altova_NotificationType = 27;
            // Position 28, OperationType, allows five codes: I, E, VN, CN and CU.
            _altova_ti_altova_OperationType = 28;
            // Position 29, OrderClassification, allows M and S.
            _altova_ti_altova_OrderClassification = 29;
            // Position 30, OrderType, allows OPEN and CLOSED.
            _altova_ti_altova_OrderType = 30;
            // Position 31, OtherInstances, allows five values. One of them is N/A, written with a
            // slash, unlike the N_A value of Incoterm.
            _altova_ti_altova_OtherInstances = 31;
            // Position 32, OwnType, allows OWN and THIRD_PARTIES.
            _altova_ti_altova_OwnType = 32;
            // Position 33, PackageUseType, allows REUSABLE and DISPOSABLE.
            _altova_ti_altova_PackageUseType = 33;
            // Position 34, PaymentMethodType, is integer-based with eighteen values: 0, 2, 4 to 16
            // and 18 to 20. The values 1, 3 and 17 are not listed. Like the other integer
            // enumerations, it uses null facet checks and Xs.DecimalFormatter.
            _altova_ti_altova_PaymentMethodType = 34;
            // Position 35, PaymentType, has a length facet of 1 plus the values P and C. Both
            // facets agree on single-character values.
            _altova_ti_altova_PaymentType = 35;
            // Position 36, PedimentoCode, writes its one-element facet array on a single line and
            // allows only A1.
            _altova_ti_altova_PedimentoCode = 36;
            // Position 37, Produce, allows NO(1), NO(2), NO(3) and YES. The parentheses are part
            // of each value string.
            _altova_ti_altova_Produce = 37;
            // Position 38, ReceptionCondition, allows GOOD and BAD.
            _altova_ti_altova_ReceptionCondition = 38;
            // Position 39, RegimenType, allows ten three-letter codes from IMD to RFS.
            _altova_ti_altova_RegimenType = 39;
            // Position 40, RelationType, allows CLIENT and SUPPLIER. SUPPLIER also appears in
            // TypeEntity's list at position 51.
            _altova_ti_altova_RelationType = 40;
            // Position 41, ReleaseOrderType, allows PURCHASE, SALES and RESHIPMENT.
            _altova_ti_altova_ReleaseOrderType = 41;
            // Position 42, Result, is a complex type whose range [32, 33) holds one element
            // member, Message, with the count pair 1,1. Message is typed LogMessageType at
            // position 73. The Bank entry's Result member points here.
            _altova_ti_altova_Result = 42;
            // Position 43, RouteType, allows six codes: DTD, DTPO, DTPD, PTP, POTD and PDTD.
            _altova_ti_altova_RouteType = 43;
            // Position 44, ServiceClassification, allows TAXES, FEES and OTHER.
            _altova_ti_altova_ServiceClassification = 44;
            // Position 45, ServiceType, allows six values from TRANSPORT to OTHER. OTHER also
            // appears in ServiceClassification, each in its own list.
            _altova_ti_altova_ServiceType = 45;
            // Position 46, TaxesType, is integer-based and allows the values 1 to 8. It uses null
            // facet checks and Xs.DecimalFormatter.
            _altova_ti_altova_TaxesType = 46;
            // Position 47, TradeOperationType, allows Imp and Exp. Unlike most lists here, these
            // values are written with only their first letter capitalised.
            _altova_ti_altova_TradeOperationType = 47;
            // Position 48, TransportServiceType, has a length facet of 3 followed by three-letter
            // codes such as COA, REG and IMP.
            _altova_ti_altova_TransportServiceType = 48;
            // Position 49, TransportType, allows thirteen uppercase values, from AIR and SEA to
            // PIPELINES and UNDECLARED.
            _altova_ti_altova_TransportType = 49;
            // Position 50, TransportTypeAnnex, is an integer-based enumeration whose values are
            // taken from 1 to 8, 10, 11, 98 and 99. It uses null facet checks and
            // Xs.DecimalFormatter.
            _altova_ti_altova_TransportTypeAnnex = 50;
            // Position 51, TypeEntity, allows eight values such as CUSTOMS_BROKER, WAREHOUSE,
            // CARRIER and SUPPLIER_CARRIER.
            _altova_ti_altova_TypeEntity = 51;
            // Position 52, TypeOfMaterial, allows six four-letter codes: FERT, HALB and four codes
            // that start with Z.
            _altova_ti_altova_TypeOfMaterial = 52;
            // Position 53, UpdateType, allows EXCEPTION, TRANSACTION, COWORKERS and
            // BUSINESS_NETWORK.
            _altova_ti_altova_UpdateType = 53;
            // Position 54, UsageType, allows DISTANCE, WEIGHT, FULL_EQUIPMENT and CHARTER.
            _altova_ti_altova_UsageType = 54;
            // Position 55, VendorType, allows National and International in mixed case. It is the
            // last of the named enumerations; the positions after it hold the Bank entry and the
            // nameless types that Bank's members use.
            _altova_ti_altova_VendorType = 55;
            // Position 56 holds the TypeInfo whose local name is "Bank"; the field's suffix 2 is
            // not part of that name. Its member range [33, 37) holds four element members:
            // BankAccounts, Banks, Currencies and Result, each with the count pair 0,1. The entry
            // passes a literal 0 in the base-type position rather than a type-position field. No
            // member in the table uses this position as its type.
            _altova_ti_altova_Bank2 = 56;
            // Position 57 is the first of seventeen entries with an empty local name, positions 57
            // to 73. It is the type of Bank's BankAccounts member. Its members are a Company
            // attribute and repeated BankAccount elements typed BankAcountsType at position 2,
            // with the count pair 1,-1.
            _altova_ti_altova_BankAccountsType = 57;
            // Position 58 is the nameless type of Bank's Banks member. Its members are a Company
            // attribute and Banks elements typed BankType at position 3, with the count pair 1,-1.
            // That element and Bank's own Banks member share a local name but belong to different
            // owning types.
            _altova_ti_altova_BanksType = 58;
            // Position 59 is the nameless type of Bank's Currencies member. It holds Currency
            // elements (type position 9, count pair 1,-1) followed by Log elements (type position
            // 22, count pair 0,-1). Unlike positions 57 and 58, it has no Company attribute.
            _altova_ti_altova_CurrenciesType = 59;
            // Position 60 is a nameless xs:string type with a maxLength facet of 50, given as the
            // string "50" and the integer 50. It is the type of BankAcountsType's Responsible
            // attribute.
            _altova_ti_altova_ResponsibleType = 60;
            // Position 61 is a string type limited by maxLength 50 and used by the ABA attribute
            // of BankAcountsType.
            _altova_ti_altova_ABAType = 61;
            // Position 62 is a string type limited by maxLength 50 and used by the SWIFT
            // attribute.
            _altova_ti_altova_SWIFTType = 62;
            // Position 63 is a string type limited by maxLength 255 and used by the Executive
            // attribute.
            _altova_ti_altova_ExecutiveType = 63;
            // Position 64 is a string type limited by maxLength 255 and used by the Address
            // attribute. Together with Executive, these are the only two 255-character limits in
            // the table.
            _altova_ti_altova_AddressType = 64;
            // Position 65 is a string type with an exact length of 3, used by the ISOCountry
            // attribute. ISOState and ISOCity get identical but separate entries at the next two
            // positions, so each can be changed on its own.
            _altova_ti_altova_ISOCountryType = 65;
            // Position 66 is a string type with exact length 3, used by the ISOState attribute.
            _altova_ti_altova_ISOStateType = 66;
            // Position 67 is a string type with exact length 3, used by the ISOCity attribute.
            _altova_ti_altova_ISOCityType = 67;
            // Position 68 is a string type limited by maxLength 50, used by the Phone attribute.
            _altova_ti_altova_PhoneType = 68;
            // Position 69 is a string type limited by maxLength 50, used by the FAX attribute.
            _altova_ti_altova_FAXType = 69;
            // Position 70 is a string type limited by maxLength 50, used by the eMail attribute.
            // It is the last of the length-limited attribute types.
            _altova_ti_altova_eMailType = 70;
            // Position 71 is the nameless type of Log's LogText elements. It passes a literal 0 as
            // its base, no facets, and Xs.AnySimpleTypeFormatter. Its range [43, 44) holds one
            // member with an empty name, flagged as an attribute and typed LogTextType2 at
            // position 72. Its only constraint in this table therefore comes through that member's
            // type.
            _altova_ti_altova_LogTextType = 71;
            // Position 72 is a string type limited by maxLength 50. It is the type of
            // LogTextType's unnamed member.
            _altova_ti_altova_LogTextType2 = 72;
            // Position 73 is the nameless type of Result's Message element and is built like
            // position 71: a literal 0 base, no facets, and one unnamed attribute-flagged member,
            // at member position 44, typed with the LogMessage enumeration at position 23.
            _altova_ti_altova_LogMessageType = 73;
            // One past the last schema type: positions 0 to 73 make 74 entries. This value closes
            // the first namespace's type range and must equal the number of schema TypeInfo
            // entries that come before the first built-in in the types array. Of those entries,
            // ActorType, Agreement, the enumerations from ChargeType to VendorType other than
            // LogMessage, and Bank are never used as a member's type.
            _altova_til = 74;
            // The built-in range starts exactly where the schema range ends, so the two namespaces
            // cover the types array with no gap or overlap. This line must stay after the one that
            // sets _altova_til, because it reads that field.
            _altova_tif_xs = _altova_til;
            // ENTITIES is the first built-in, at position 74. The built-ins follow case-sensitive
            // ordinal order, with uppercase names before lowercase ones, matching their TypeInfo
            // entries. ENTITIES derives from anySimpleType and carries a collapse whitespace facet
            // and minLength 1, with WhitespaceType.Collapse.
            _altova_ti_xs_altova_ENTITIES = _altova_tif_xs;
            // ENTITY, at position 75, derives from NCName (position 79) with no facets of its own.
            // ID and IDREF at the next two positions are built the same way.
            _altova_ti_xs_altova_ENTITY = 75;
            // ID, at position 76, has base NCName and no facets. Like ENTITY and IDREF, it passes
            // Xs.AnySimpleTypeFormatter.
            _altova_ti_xs_altova_ID = 76;
            // IDREF, at position 77, has base NCName. IDREFS at the next position is the XML
            // Schema list form and is built on anySimpleType instead.
            _altova_ti_xs_altova_IDREF = 77;
            // IDREFS, at position 78, uses the same facets as ENTITIES and NMTOKENS: base
            // anySimpleType, collapse, and minLength 1 given as both the string "1" and the
            // integer 1.
            _altova_ti_xs_altova_IDREFS = 78;
            // NCName, at position 79, derives from Name and adds the pattern [\i-[:]][\c-[:]]*.
            // This is Name's pattern with the colon subtracted from both character classes, so a
            // value like "a:b" matches Name but not NCName.
            _altova_ti_xs_altova_NCName = 79;
            // NMTOKEN, at position 80, derives from token and adds the pattern \c+: one or more
            // name characters with no start-character rule.
            _altova_ti_xs_altova_NMTOKEN = 80;
            // NMTOKENS, at position 81, has base anySimpleType, collapse, minLength 1 and the \c+
            // pattern facets, with WhitespaceType.Collapse.
            _altova_ti_xs_altova_NMTOKENS = 81;
            // NOTATION, at position 82, has base anySimpleType with only a collapse facet.
            _altova_ti_xs_altova_NOTATION = 82;
            // Name, at position 83, derives from token with the pattern \i\c*. NCName, and through
            // it ENTITY, ID and IDREF, build on this entry.
            _altova_ti_xs_altova_Name = 83;
            // QName, at position 84, has base anySimpleType and a collapse facet only.
            _altova_ti_xs_altova_QName = 84;
            // anySimpleType, at position 85, is the base most built-ins name, and its own entry
            // passes a literal 0 as base. Following the base positions, byte goes 90 to short 112,
            // to int 103, to long 106, to integer 104, to decimal 93, and ends at 85.
            _altova_ti_xs_altova_anySimpleType = 85;
            // anyType, at position 86, passes a literal 0 as base. It is the only built-in that
            // owns a member: the unnamed attribute-flagged entry at member position 45, typed
            // anySimpleType with the count pair 0,-1. BankAcountsType, BankType, Currency,
            // Description, Log, Result and positions 57 to 59 name this position as their base.
            _altova_ti_xs_altova_anyType = 86;
            // anyURI, at position 87, has base anySimpleType, collapse, and
            // Xs.AnySimpleTypeFormatter.
            _altova_ti_xs_altova_anyURI = 87;
            // base64Binary, at position 88, has base anySimpleType and collapse.
            _altova_ti_xs_altova_base64Binary = 88;
            // boolean, at position 89, has base anySimpleType and collapse. It is the type of the
            // Active attributes of both BankAcountsType and Currency.
            _altova_ti_xs_altova_boolean = 89;
            // The byte entry, at position 90, has local name "byte", base short, minInclusive -128
            // and maxInclusive 127, and Xs.IntegerFormatter. Its range facets pass 0 as their
            // integer argument, unlike length facets, which repeat their number there.
            _altova_ti_xs_altova_byte2 = 90;
            // date, at position 91, has base anySimpleType, collapse, and Xs.DateFormatter.
            _altova_ti_xs_altova_date = 91;
            // dateTime, at position 92, has base anySimpleType, collapse, and
            // Xs.DateTimeFormatter.
            _altova_ti_xs_altova_dateTime = 92;
            // The decimal entry, at position 93, has collapse and Xs.DecimalFormatter and is the
            // base of integer. The Balance, ExchangeRate and MinimumBalance attributes use this
            // position as their type.
            _altova_ti_xs_altova_decimal2 = 93;
            // The double entry, at position 94, has collapse and Xs.DoubleFormatter.
            _altova_ti_xs_altova_double2 = 94;
            // duration, at position 95, has collapse and Xs.DurationFormatter.
            _altova_ti_xs_altova_duration = 95;
            // The float entry, at position 96, passes Xs.DoubleFormatter, the same formatter as
            // double.
            _altova_ti_xs_altova_float2 = 96;
            // gDay, at position 97, has collapse and Xs.GDayFormatter. Each of the five g types
            // pairs collapse with a formatter of its own.
            _altova_ti_xs_altova_gDay = 97;
            // gMonth, at position 98, has collapse and Xs.GMonthFormatter.
            _altova_ti_xs_altova_gMonth = 98;
            // gMonthDay, at position 99, has collapse and Xs.GMonthDayFormatter.
            _altova_ti_xs_altova_gMonthDay = 99;
            // gYear, at position 100, has collapse and Xs.GYearFormatter.
            _altova_ti_xs_altova_gYear = 100;
            // gYearMonth, at position 101, has collapse and Xs.GYearMonthFormatter.
            _altova_ti_xs_altova_gYearMonth = 101;
            // hexBinary, at position 102, has collapse and Xs.HexBinaryFormatter.
            _altova_ti_xs_altova_hexBinary = 102;
            // The int entry, at position 103, derives from long with bounds -2147483648 and
            // 2147483647 given as strings, the same range as System.Int32.
            _altova_ti_xs_altova_int2 = 103;
            // integer, at position 104, derives from decimal with fractionDigits 0 and the pattern
            // [\-+]?[0-9]+: an optional sign followed by at least one digit. So "+42" and "-7"
            // match but "4.0" does not. ActorType and the other integer enumerations name this
            // position as their base.
            _altova_ti_xs_altova_integer = 104;
            // language, at position 105, derives from token with the pattern
            // [a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*. For example, "en-US" matches as "en" followed by
            // one group "-US", while "en_US" does not.
            _altova_ti_xs_altova_language = 105;
            // The long entry, at position 106, derives from integer with bounds
            // -9223372036854775808 and 9223372036854775807, the range of System.Int64.
            _altova_ti_xs_altova_long2 = 106;
            // negativeInteger, at position 107, derives from nonPositiveInteger and tightens its
            // maxInclusive from 0 to -1. A value of 0 therefore satisfies the parent's facet but
            // not this one.
            _altova_ti_xs_altova_negativeInteger = 107;
            // nonNegativeInteger, at position 108, derives from integer with minInclusive 0. Both
            // positiveInteger and unsignedLong build on it.
            _altova_ti_xs_altova_nonNegativeInteger = 108;
            // nonPositiveInteger, at position 109, derives from integer with maxInclusive 0. It is
            // the base of negativeInteger.
            _altova_ti_xs_altova_nonPositiveInteger = 109;
            // normalizedString, at position 110, derives from string with the whitespace facet
            // replace. It is the only entry that passes WhitespaceType.Replace.
            _altova_ti_xs_altova_normalizedString = 110;
            // positiveInteger, at position 111, derives from nonNegativeInteger with minInclusive
            // 1. Its chain is 111, 108, 104, 93 and then anySimpleType at 85.
            _altova_ti_xs_altova_positiveInteger = 111;
            // The short entry, at position 112, derives from int with bounds -32768 and 32767. It
            // is also the base of byte.
            _altova_ti_xs_altova_short2 = 112;
            // The string entry, at position 113, has the whitespace facet preserve and is the only
            // one to pass WhitespaceType.Preserve. It is the base of every string enumeration and
            // every length-limited type in the schema's own namespace.
            _altova_ti_xs_altova_string2 = 113;
            // time, at position 114, has base anySimpleType, collapse, and Xs.TimeFormatter.
            _altova_ti_xs_altova_time = 114;
            // token, at position 115, derives from normalizedString and switches to collapse.
            // Name, NMTOKEN and language derive from it.
            _altova_ti_xs_altova_token = 115;
            // unsignedByte, at position 116, derives from unsignedShort with maxInclusive 255 and
            // no minInclusive of its own. Its lower bound comes through unsignedShort, unsignedInt
            // and unsignedLong from nonNegativeInteger's minimum of 0.
            _altova_ti_xs_altova_unsignedByte = 116;
            // unsignedInt, at position 117, derives from unsignedLong with maxInclusive
            // 4294967295, the largest System.UInt32 value.
            _altova_ti_xs_altova_unsignedInt = 117;
            // unsignedLong, at position 118, derives from nonNegativeInteger with maxInclusive
            // 18446744073709551615, the largest System.UInt64 value.
            _altova_ti_xs_altova_unsignedLong = 118;
            // unsignedShort, at position 119, is the last built-in. It derives from unsignedInt
            // with maxInclusive 65535.
            _altova_ti_xs_altova_unsignedShort = 119;
            // One past the last built-in: 74 schema types plus 46 built-ins make 120. That is the
            // length of the types array and the end of the xs namespace's range.
            _altova_til_xs = 120;
            // Member numbering starts here. Each type gets a first (mif) and last (mil) member
            // position that form a half-open range into the members array; a type with no members
            // has the two equal. Each type's first position is copied from the previous type's
            // last, so the ranges stay contiguous and in the same order as the types array.
            _altova_mif_altova_ActorType = 0;
            // ActorType's range is [0, 0), which is empty, as it is for every enumeration in this
            // table.
            _altova_mil_altova_ActorType = _altova_mif_altova_ActorType;
            // Agreement starts at ActorType's end, still 0. Because each start chains through the
            // previous end, a type that gains members only needs its own end updated with a
            // literal, and the empty ranges after it follow automatically up to the next literal.
            _altova_mif_altova_Agreement = _altova_mil_altova_ActorType;
            _altova_mil_altova_Agreement = _altova_mif_altova_Agreement;
            // BankAcountsType also begins at 0, because both types before it have empty ranges.
            _altova_mif_altova_BankAcountsType = _altova_mil_altova_Agreement;
            // Member 0, Company, is an attribute of BankAcountsType typed anySimpleType with the
            // count pair 1,1. Its position equals the range start.
            _altova_mi_altova_BankAcountsType_altova_Company = _altova_mif_altova_BankAcountsType;
            // Member 1, Branch, is an attribute typed anySimpleType with the count pair 1,1.
            _altova_mi_altova_BankAcountsType_altova_Branch = 1;
            // Member 2, AccountNumber, is an attribute typed anySimpleType with the count pair
            // 1,1. Company, Branch and AccountNumber are the three leading attributes with the
            // pair 1,1.
            _altova_mi_altova_BankAcountsType_altova_AccountNumber = 2;
            // Member 3, Responsible, is an attribute typed ResponsibleType at position 60
            // (maxLength 50), with the count pair 0,1.
            _altova_mi_altova_BankAcountsType_altova_Responsible = 3;
            // Member 4, ABA, is an attribute typed position 61 (maxLength 50), with the count pair
            // 0,1.
            _altova_mi_altova_BankAcountsType_altova_ABA = 4;
            // Member 5, SWIFT, is an attribute typed position 62 (maxLength 50), with the count
            // pair 0,1.
            _altova_mi_altova_BankAcountsType_altova_SWIFT = 5;
            // Member 6, Executive, is an attribute typed position 63 (maxLength 255), with the
            // count pair 0,1.
            _altova_mi_altova_BankAcountsType_altova_Executive = 6;
            // Member 7, Address, is an attribute typed position 64 (maxLength 255), with the count
            // pair 0,1.
            _altova_mi_altova_BankAcountsType_altova_Address = 7;
            // Member 8, ISOCountry, is an attribute typed position 65 (exact length 3), with the
            // count pair 0,1.
            _altova_mi_altova_BankAcountsType_altova_ISOCountry = 8;
            // Member 9, ISOState, is an attribute typed position 66 (exact length 3), with the
            // count pair 0,1.
            _altova_mi_altova_BankAcountsType_altova_ISOState = 9;
            // Member 10, ISOCity, is an attribute typed position 67 (exact length 3), with the
            // count pair 0,1.
            _altova_mi_altova_BankAcountsType_altova_ISOCity = 10;
            // Member 11, Phone, is an attribute typed position 68 (maxLength 50), with the count
            // pair 0,1.
            _altova_mi_altova_BankAcountsType_altova_Phone = 11;
            // Member 12, FAX, is an attribute typed position 69 (maxLength 50), with the count
            // pair 0,1.
            _altova_mi_altova_BankAcountsType_altova_FAX = 12;
            // Member 13, eMail, is an attribute typed position 70 (maxLength 50), with the count
            // pair 0,1.
            _altova_mi_altova_BankAcountsType_altova_eMail = 13;
            // Member 14, Balance, is an attribute typed with the built-in decimal at position 93,
            // with the count pair 0,1.
            _altova_mi_altova_BankAcountsType_altova_Balance = 14;
            // Member 15, ExchangeRate, is an attribute also typed decimal at position 93, with the
            // count pair 0,1.
            _altova_mi_altova_BankAcountsType_altova_ExchangeRate = 15;
            // Member 16, Active, is an attribute typed boolean at position 89 with the count pair
            // 1,1. It is the only attribute with the pair 1,1 after the first three.
            _altova_mi_altova_BankAcountsType_altova_Active = 16;
            // Member 17, MinimumBalance, is an attribute typed decimal at position 93, with the
            // count pair 0,1.
            _altova_mi_altova_BankAcountsType_altova_MinimumBalance = 17;
            // Member 18, BalanceDay, is an attribute typed anySimpleType rather than a numeric or
            // date type, with the count pair 0,1.
            _altova_mi_altova_BankAcountsType_altova_BalanceDay = 18;
            // Member 19 has the local name "Bank"; the field's suffix is Bank3. It is an element
            // member (flag None) typed BankType at position 3, with the count pair 1,1.
            _altova_mi_altova_BankAcountsType_altova_Bank3 = 19;
            // Member 20, Currency, whose field suffix is Currency2, is an element typed position
            // 9, with the count pair 1,1.
            _altova_mi_altova_BankAcountsType_altova_Currency2 = 20;
            // BankAcountsType ends at 21, one past the Currency element, so it owns twenty-one
            // members.
            _altova_mil_altova_BankAcountsType = 21;
            // BankType starts at 21, directly after BankAcountsType's last member.
            _altova_mif_altova_BankType = _altova_mil_altova_BankAcountsType;
            // Member 21, Name, is an attribute of BankType typed anySimpleType, with the count
            // pair 1,1.
            _altova_mi_altova_BankType_altova_Name = _altova_mif_altova_BankType;
            // Member 22, ShortName, is an attribute typed anySimpleType, with the count pair 1,1.
            _altova_mi_altova_BankType_altova_ShortName = 22;
            // Member 23, KeyIdentifier, is typed xs:string at position 113, unlike the other two
            // BankType attributes, which use anySimpleType.
            _altova_mi_altova_BankType_altova_KeyIdentifier = 23;
            // BankType ends at 24, giving three members.
            _altova_mil_altova_BankType = 24;
            // ChargeType and the string enumerations through CriteriaPreferential carry 24 forward
            // as empty ranges.
            _altova_mif_altova_ChargeType = _altova_mil_altova_BankType;
            _altova_mil_altova_ChargeType = _altova_mif_altova_ChargeType;
            _altova_mif_altova_CompanyKind = _altova_mil_altova_ChargeType;
            _altova_mil_altova_CompanyKind = _altova_mif_altova_CompanyKind;
            _altova_mif_altova_CostMethod = _altova_mil_altova_CompanyKind;
            _altova_mil_altova_CostMethod = _altova_mif_altova_CostMethod;
            _altova_mif_altova_CostType = _altova_mil_altova_CostMethod;
            _altova_mil_altova_CostType = _altova_mif_altova_CostType;
            _altova_mif_altova_CriteriaPreferential = _altova_mil_altova_CostType;
            _altova_mil_altova_CriteriaPreferential = _altova_mif_altova_CriteriaPreferential;
            // Currency starts at 24, the value carried through the empty ranges since BankType.
            _altova_mif_altova_Currency = _altova_mil_altova_CriteriaPreferential;
            // Member 24, Name, is an xs:string attribute of Currency with the count pair 1,1. It
            // shares its local name with BankType's Name but differs in owning type and in its own
            // type.
            _altova_mi_altova_Currency_altova_Name = _altova_mif_altova_Currency;
            // Member 25, ISOCodeCountry, is an xs:string attribute with the count pair 0,1, the
            // only Currency attribute whose first count is 0.
            _altova_mi_altova_Currency_altova_ISOCodeCountry = 25;
            // Member 26, ISOCode, is an xs:string attribute with the count pair 1,1.
            _altova_mi_altova_Currency_altova_ISOCode = 26;
            // Member 27, Active, is a boolean attribute with the count pair 1,1.
            _altova_mi_altova_Currency_altova_Active = 27;
            // Member 28, Description, whose field suffix is Description2, is an element typed
            // position 10, with the count pair 1,1.
            _altova_mi_altova_Currency_altova_Description2 = 28;
            // Currency ends at 29, giving five members.
            _altova_mil_altova_Currency = 29;
            // Description starts at 29, right after Currency's last member.
            _altova_mif_altova_Description = _altova_mil_altova_Currency;
            // Member 29, DisplayDescription, is an xs:string attribute with the count pair 1,1.
            _altova_mi_altova_Description_altova_DisplayDescription = _altova_mif_altova_Description;
            // Member 30, Culture, is an xs:string attribute with the count pair 1,1.
            _altova_mi_altova_Description_altova_Culture = 30;
            // Description ends at 31, giving two members.
            _altova_mil_altova_Description = 31;
            // DocumentType through LocationType keep 31 as empty ranges.
            _altova_mif_altova_DocumentType = _altova_mil_altova_Description;
            _altova_mil_altova_DocumentType = _altova_mif_altova_DocumentType;
            _altova_mif_altova_EventType = _altova_mil_altova_DocumentType;
            _altova_mil_altova_EventType = _altova_mif_altova_EventType;
            _altova_mif_altova_FeesTypes = _altova_mil_altova_EventType;
            _altova_mil_altova_FeesTypes = _altova_mif_altova_FeesTypes;
            _altova_mif_altova_GoodsDestination = _altova_mil_altova_FeesTypes;
            _altova_mil_altova_GoodsDestination = _altova_mif_altova_GoodsDestination;
            _altova_mif_altova_IdentifierType = _altova_mil_altova_GoodsDestination;
            _altova_mil_altova_IdentifierType = _altova_mif_altova_IdentifierType;
            _altova_mif_altova_Incoterm = _altova_mil_altova_IdentifierType;
            _altova_mil_altova_Incoterm = _altova_mif_altova_Incoterm;
            _altova_mif_altova_InvoiceAuthorizationStatus = _altova_mil_altova_Incoterm;
            _altova_mil_altova_InvoiceAuthorizationStatus = _altova_mif_altova_InvoiceAuthorizationStatus;
            _altova_mif_altova_InvoiceStatus = _altova_mil_altova_InvoiceAuthorizationStatus;
            _altova_mil_altova_InvoiceStatus = _altova_mif_altova_InvoiceStatus;
            _altova_mif_altova_InvoiceType = _altova_mil_altova_InvoiceStatus;
            _altova_mil_altova_InvoiceType = _altova_mif_altova_InvoiceType;
            _altova_mif_altova_ItemType = _altova_mil_altova_InvoiceType;
            _altova_mil_altova_ItemType = _altova_mif_altova_ItemType;
            _altova_mif_altova_LocationType = _altova_mil_altova_ItemType;
            _altova_mil_altova_LocationType = _altova_mif_altova_LocationType;
            // Log starts at 31.
            _altova_mif_altova_Log = _altova_mil_altova_LocationType;
            // Member 31, LogText, is an element typed position 71 with the count pair 0,-1. The
            // only other members with that pair are CurrenciesType's Log and anyType's unnamed
            // member.
            _altova_mi_altova_Log_altova_LogText = _altova_mif_altova_Log;
            // Log ends at 32, giving one member.
            _altova_mil_altova_Log = 32;
            // LogMessage through ReleaseOrderType carry 32 as empty ranges.
            _altova_mif_altova_LogMessage = _altova_mil_altova_Log;
            _altova_mil_altova_LogMessage = _altova_mif_altova_LogMessage;
            _altova_mif_altova_MeasureType = _altova_mil_altova_LogMessage;
            _altova_mil_altova_MeasureType = _altova_mif_altova_MeasureType;
            _altova_mif_altova_MethodOfValuation = _altova_mil_altova_MeasureType;
            _altova_mil_altova_MethodOfValuation = _altova_mif_altova_MethodOfValuation;
            _altova_mif_altova_MinimumType = _altova_mil_altova_MethodOfValuation;
            _altova_mil_altova_MinimumType = _altova_mif_altova_MinimumType;
            _altova_mif_altova_NotificationType = _altova_mil_altova_MinimumType;
            _altova_mil_altova_NotificationType = _altova_mif_altova_NotificationType;
            _altova_mif_altova_OperationType = _altova_mil_altova_NotificationType;
            _altova_mil_altova_OperationType = _altova_mif_altova_OperationType;
            _altova_mif_altova_OrderClassification = _altova_mil_altova_OperationType;
            _altova_mil_altova_OrderClassification = _altova_mif_altova_OrderClassification;
            _altova_mif_altova_OrderType = _altova_mil_altova_OrderClassification;
            _altova_mil_altova_OrderType = _altova_mif_altova_OrderType;
            _altova_mif_altova_OtherInstances = _altova_mil_altova_OrderType;
            _altova_mil_altova_OtherInstances = _altova_mif_altova_OtherInstances;
            _altova_mif_altova_OwnType = _altova_mil_altova_OtherInstances;
            _altova_mil_altova_OwnType = _altova_mif_altova_OwnType;
            _altova_mif_altova_PackageUseType = _altova_mil_altova_OwnType;
            _altova_mil_altova_PackageUseType = _altova_mif_altova_PackageUseType;
            _altova_mif_altova_PaymentMethodType = _altova_mil_altova_PackageUseType;
            _altova_mil_altova_PaymentMethodType = _altova_mif_altova_PaymentMethodType;
            _altova_mif_altova_PaymentType = _altova_mil_altova_PaymentMethodType;
            _altova_mil_altova_PaymentType = _altova_mif_altova_PaymentType;
            _altova_mif_altova_PedimentoCode = _altova_mil_altova_PaymentType;
            _altova_mil_altova_PedimentoCode = _altova_mif_altova_PedimentoCode;
            _altova_mif_altova_Produce = _altova_mil_altova_PedimentoCode;
            _altova_mil_altova_Produce = _altova_mif_altova_Produce;
            _altova_mif_altova_ReceptionCondition = _altova_mil_altova_Produce;
            _altova_mil_altova_ReceptionCondition = _altova_mif_altova_ReceptionCondition;
            _altova_mif_altova_RegimenType = _altova_mil_altova_ReceptionCondition;
            _altova_mil_altova_RegimenType = _altova_mif_altova_RegimenType;
            _altova_mif_altova_RelationType = _altova_mil_altova_RegimenType;
            _altova_mil_altova_RelationType = _altova_mif_altova_RelationType;
            _altova_mif_altova_ReleaseOrderType = _altova_mil_altova_RelationType;
            _altova_mil_altova_ReleaseOrderType = _altova_mif_altova_ReleaseOrderType;
            // Result starts at 32.
            _altova_mif_altova_Result = _altova_mil_altova_ReleaseOrderType;
            // Member 32, Message, is an element typed position 73, with the count pair 1,1.
            _altova_mi_altova_Result_altova_Message = _altova_mif_altova_Result;
            // Result ends at 33, giving one member.
            _altova_mil_altova_Result = 33;
            // RouteType through VendorType carry 33 as empty ranges.
            _altova_mif_altova_RouteType = _altova_mil_altova_Result;
            _altova_mil_altova_RouteType = _altova_mif_altova_RouteType;
            _altova_mif_altova_ServiceClassification = _altova_mil_altova_RouteType;
            _altova_mil_altova_ServiceClassification = _altova_mif_altova_ServiceClassification;
            _altova_mif_altova_ServiceType = _altova_mil_altova_ServiceClassification;
            _altova_mil_altova_ServiceType = _altova_mif_altova_ServiceType;
            _altova_mif_altova_TaxesType = _altova_mil_altova_ServiceType;
            _altova_mil_altova_TaxesType = _altova_mif_altova_TaxesType;
            _altova_mif_altova_TradeOperationType = _altova_mil_altova_TaxesType;
            _altova_mil_altova_TradeOperationType = _altova_mif_altova_TradeOperationType;
            _altova_mif_altova_TransportServiceType = _altova_mil_altova_TradeOperationType;
            _altova_mil_altova_TransportServiceType = _altova_mif_altova_TransportServiceType;
            _altova_mif_altova_TransportType = _altova_mil_altova_TransportServiceType;
            _altova_mil_altova_TransportType = _altova_mif_altova_TransportType;
            _altova_mif_altova_TransportTypeAnnex = _altova_mil_altova_TransportType;
            _altova_mil_altova_TransportTypeAnnex = _altova_mif_altova_TransportTypeAnnex;
            _altova_mif_altova_TypeEntity = _altova_mil_altova_TransportTypeAnnex;
            _altova_mil_altova_TypeEntity = _altova_mif_altova_TypeEntity;
            _altova_mif_altova_TypeOfMaterial = _altova_mil_altova_TypeEntity;
            _altova_mil_altova_TypeOfMaterial = _altova_mif_altova_TypeOfMaterial;
            _altova_mif_altova_UpdateType = _altova_mil_altova_TypeOfMaterial;
            _altova_mil_altova_UpdateType = _altova_mif_altova_UpdateType;
            _altova_mif_altova_UsageType = _altova_mil_altova_UpdateType;
            _altova_mil_altova_UsageType = _altova_mif_altova_UsageType;
            _altova_mif_altova_VendorType = _altova_mil_altova_UsageType;
            _altova_mil_altova_VendorType = _altova_mif_altova_VendorType;
            // The Bank entry, whose field is Bank2, starts at 33.
            _altova_mif_altova_Bank2 = _altova_mil_altova_VendorType;
            // Member 33, BankAccounts, is an element typed the nameless position 57, with the
            // count pair 0,1.
            _altova_mi_altova_Bank2_altova_BankAccounts = _altova_mif_altova_Bank2;
            // Member 34, Banks, is an element typed position 58, with the count pair 0,1.
            _altova_mi_altova_Bank2_altova_Banks = 34;
            // Member 35, Currencies, is an element typed position 59, with the count pair 0,1.
            _altova_mi_altova_Bank2_altova_Currencies = 35;
            // Member 36, Result, whose field suffix is Result2, is an element typed position 42,
            // with the count pair 0,1.
            _altova_mi_altova_Bank2_altova_Result2 = 36;
            // Bank ends at 37, giving four members.
            _altova_mil_altova_Bank2 = 37;
            // BankAccountsType at position 57 starts at 37.
            _altova_mif_altova_BankAccountsType = _altova_mil_altova_Bank2;
            // Member 37, Company, is an attribute typed anySimpleType, with the count pair 1,1.
            _altova_mi_altova_BankAccountsType_altova_Company = _altova_mif_altova_BankAccountsType;
            // Member 38, BankAccount, is an element typed position 2 with the count pair 1,-1. It
            // is the one link from this nameless list type to BankAcountsType.
            _altova_mi_altova_BankAccountsType_altova_BankAccount = 38;
            // BankAccountsType ends at 39, giving two members.
            _altova_mil_altova_BankAccountsType = 39;
            // BanksType at position 58 starts at 39.
            _altova_mif_altova_BanksType = _altova_mil_altova_BankAccountsType;
            // Member 39, Company, is an attribute typed anySimpleType, with the count pair 1,1.
            _altova_mi_altova_BanksType_altova_Company = _altova_mif_altova_BanksType;
            // Member 40, Banks, is an element typed BankType at position 3, with the count pair
            // 1,-1.
            _altova_mi_altova_BanksType_altova_Banks = 40;
            // BanksType ends at 41, giving two members.
            _altova_mil_altova_BanksType = 41;
            // CurrenciesType at position 59 starts at 41.
            _altova_mif_altova_CurrenciesType = _altova_mil_altova_BanksType;
            // Member 41, Currency, whose field suffix is Currency2, is an element typed position
            // 9, with the count pair 1,-1.
            _altova_mi_altova_CurrenciesType_altova_Currency2 = _altova_mif_altova_CurrenciesType;
            // Member 42, Log, whose field suffix is Log2, is an element typed position 22, with
            // the count pair 0,-1.
            _altova_mi_altova_CurrenciesType_altova_Log2 = 42;
            // CurrenciesType ends at 43, giving two members.
            _altova_mil_altova_CurrenciesType = 43;
            // The length-limited string types at positions 60 to 70 carry 43 as empty ranges.
            _altova_mif_altova_ResponsibleType = _altova_mil_altova_CurrenciesType;
            _altova_mil_altova_ResponsibleType = _altova_mif_altova_ResponsibleType;
            _altova_mif_altova_ABAType = _altova_mil_altova_ResponsibleType;
            _altova_mil_altova_ABAType = _altova_mif_altova_ABAType;
            _altova_mif_altova_SWIFTType = _altova_mil_altova_ABAType;
            _altova_mil_altova_SWIFTType = _altova_mif_altova_SWIFTType;
            _altova_mif_altova_ExecutiveType = _altova_mil_altova_SWIFTType;
            _altova_mil_altova_ExecutiveType = _altova_mif_altova_ExecutiveType;
            _altova_mif_altova_AddressType = _altova_mil_altova_ExecutiveType;
            _altova_mil_altova_AddressType = _altova_mif_altova_AddressType;
            _altova_mif_altova_ISOCountryType = _altova_mil_altova_AddressType;
            _altova_mil_altova_ISOCountryType = _altova_mif_altova_ISOCountryType;
            _altova_mif_altova_ISOStateType = _altova_mil_altova_ISOCountryType;
            _altova_mil_altova_ISOStateType = _altova_mif_altova_ISOStateType;
            _altova_mif_altova_ISOCityType = _altova_mil_altova_ISOStateType;
            _altova_mil_altova_ISOCityType = _altova_mif_altova_ISOCityType;
            _altova_mif_altova_PhoneType = _altova_mil_altova_ISOCityType;
            _altova_mil_altova_PhoneType = _altova_mif_altova_PhoneType;
            _altova_mif_altova_FAXType = _altova_mil_altova_PhoneType;
            _altova_mil_altova_FAXType = _altova_mif_altova_FAXType;
            _altova_mif_altova_eMailType = _altova_mil_altova_FAXType;
            _altova_mil_altova_eMailType = _altova_mif_altova_eMailType;
            // LogTextType at position 71 starts at 43.
            _altova_mif_altova_LogTextType = _altova_mil_altova_eMailType;
            // Member 43 has an empty local name, is flagged as an attribute, and is typed position
            // 72 with the count pair 1,1.
            _altova_mi_altova_LogTextType_altova_unnamed = _altova_mif_altova_LogTextType;
            // LogTextType ends at 44, giving one member.
            _altova_mil_altova_LogTextType = 44;
            // LogTextType2 has an empty range at 44.
            _altova_mif_altova_LogTextType2 = _altova_mil_altova_LogTextType;
            _altova_mil_altova_LogTextType2 = _altova_mif_altova_LogTextType2;
            // LogMessageType at position 73 starts at 44.
            _altova_mif_altova_LogMessageType = _altova_mil_altova_LogTextType2;
            // Member 44 has an empty local name, is flagged as an attribute, and is typed the
            // LogMessage enumeration at position 23, with the count pair 1,1.
            _altova_mi_altova_LogMessageType_altova_unnamed = _altova_mif_altova_LogMessageType;
            // LogMessageType ends at 45, giving one member.
            _altova_mil_altova_LogMessageType = 45;
            // The built-ins continue the same member numbering instead of restarting at 0, so
            // ENTITIES begins at 45. Unlike types, members are not split by namespace.
            _altova_mif_xs_altova_ENTITIES = _altova_mil_altova_LogMessageType;
            _altova_mil_xs_altova_ENTITIES = _altova_mif_xs_altova_ENTITIES;
            _altova_mif_xs_altova_ENTITY = _altova_mil_xs_altova_ENTITIES;
            _altova_mil_xs_altova_ENTITY = _altova_mif_xs_altova_ENTITY;
            _altova_mif_xs_altova_ID = _altova_mil_xs_altova_ENTITY;
            _altova_mil_xs_altova_ID = _altova_mif_xs_altova_ID;
            _altova_mif_xs_altova_IDREF = _altova_mil_xs_altova_ID;
            _altova_mil_xs_altova_IDREF = _altova_mif_xs_altova_IDREF;
            _altova_mif_xs_altova_IDREFS = _altova_mil_xs_altova_IDREF;
            _altova_mil_xs_altova_IDREFS = _altova_mif_xs_altova_IDREFS;
            _altova_mif_xs_altova_NCName = _altova_mil_xs_altova_IDREFS;
            _altova_mil_xs_altova_NCName = _altova_mif_xs_altova_NCName;
            _altova_mif_xs_altova_NMTOKEN = _altova_mil_xs_altova_NCName;
            _altova_mil_xs_altova_NMTOKEN = _altova_mif_xs_altova_NMTOKEN;
            _altova_mif_xs_altova_NMTOKENS = _altova_mil_xs_altova_NMTOKEN;
            _altova_mil_xs_altova_NMTOKENS = _altova_mif_xs_altova_NMTOKENS;
            _altova_mif_xs_altova_NOTATION = _altova_mil_xs_altova_NMTOKENS;
            _altova_mil_xs_altova_NOTATION = _altova_mif_xs_altova_NOTATION;
            _altova_mif_xs_altova_Name = _altova_mil_xs_altova_NOTATION;
            _altova_mil_xs_altova_Name = _altova_mif_xs_altova_Name;
            _altova_mif_xs_altova_QName = _altova_mil_xs_altova_Name;
            _altova_mil_xs_altova_QName = _altova_mif_xs_altova_QName;
            _altova_mif_xs_altova_anySimpleType = _altova_mil_xs_altova_QName;
            _altova_mil_xs_altova_anySimpleType = _altova_mif_xs_altova_anySimpleType;
            // anyType starts at 45, after all the earlier built-ins with empty ranges.
            _altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType;
            // Member 45, the last entry of the members array, is anyType's unnamed attribute typed
            // anySimpleType, with the count pair 0,-1.
            _altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType;
            // anyType ends at 46, the length of the members array. Every later built-in range
            // starts and ends here.
            _altova_mil_xs_altova_anyType = 46;
            // anyURI through unsignedShort all carry 46 as empty ranges.
            _altova_mif_xs_altova_anyURI = _altova_mil_xs_altova_anyType;
            _altova_mil_xs_altova_anyURI = _altova_mif_xs_altova_anyURI;
            _altova_mif_xs_altova_base64Binary = _altova_mil_xs_altova_anyURI;
            _altova_mil_xs_altova_base64Binary = _altova_mif_xs_altova_base64Binary;
            _altova_mif_xs_altova_boolean = _altova_mil_xs_altova_base64Binary;
            _altova_mil_xs_altova_boolean = _altova_mif_xs_altova_boolean;
            _altova_mif_xs_altova_byte2 = _altova_mil_xs_altova_boolean;
            _altova_mil_xs_altova_byte2 = _altova_mif_xs_altova_byte2;
            _altova_mif_xs_altova_date = _altova_mil_xs_altova_byte2;
            _altova_mil_xs_altova_date = _altova_mif_xs_altova_date;
            _altova_mif_xs_altova_dateTime = _altova_mil_xs_altova_date;
            _altova_mil_xs_altova_dateTime = _altova_mif_xs_altova_dateTime;
            _altova_mif_xs_altova_decimal2 = _altova_mil_xs_altova_dateTime;
            _altova_mil_xs_altova_decimal2 = _altova_mif_xs_altova_decimal2;
            _altova_mif_xs_altova_double2 = _altova_mil_xs_altova_decimal2;
            _altova_mil_xs_altova_double2 = _altova_mif_xs_altova_double2;
            _altova_mif_xs_altova_duration = _altova_mil_xs_altova_double2;
            _altova_mil_xs_altova_duration = _altova_mif_xs_altova_duration;
            _altova_mif_xs_altova_float2 = _altova_mil_xs_altova_duration;
            _altova_mil_xs_altova_float2 = _altova_mif_xs_altova_float2;
            _altova_mif_xs_altova_gDay = _altova_mil_xs_altova_float2;
            _altova_mil_xs_altova_gDay = _altova_mif_xs_altova_gDay;
            _altova_mif_xs_altova_gMonth = _altova_mil_xs_altova_gDay;
            _altova_mil_xs_altova_gMonth = _altova_mif_xs_altova_gMonth;
            _altova_mif_xs_altova_gMonthDay = _altova_mil_xs_altova_gMonth;
            _altova_mil_xs_altova_gMonthDay = _altova_mif_xs_altova_gMonthDay;
            _altova_mif_xs_altova_gYear = _altova_mil_xs_altova_gMonthDay;
            _altova_mil_xs_altova_gYear = _altova_mif_xs_altova_gYear;
            _altova_mif_xs_altova_gYearMonth = _altova_mil_xs_altova_gYear;
            _altova_mil_xs_altova_gYearMonth = _altova_mif_xs_altova_gYearMonth;
            _altova_mif_xs_altova_hexBinary = _altova_mil_xs_altova_gYearMonth;
            _altova_mil_xs_altova_hexBinary = _altova_mif_xs_altova_hexBinary;
            _altova_mif_xs_altova_int2 = _altova_mil_xs_altova_hexBinary;
            _altova_mil_xs_altova_int2 = _altova_mif_xs_altova_int2;
            _altova_mif_xs_altova_integer = _altova_mil_xs_altova_int2;
            _altova_mil_xs_altova_integer = _altova_mif_xs_altova_integer;
            _altova_mif_xs_altova_language = _altova_mil_xs_altova_integer;
            _altova_mil_xs_altova_language = _altova_mif_xs_altova_language;
            _altova_mif_xs_altova_long2 = _altova_mil_xs_altova_language;
            _altova_mil_xs_altova_long2 = _altova_mif_xs_altova_long2;
            _altova_mif_xs_altova_negativeInteger = _altova_mil_xs_altova_long2;
            _altova_mil_xs_altova_negativeInteger = _altova_mif_xs_altova_negativeInteger;
            _altova_mif_xs_altova_nonNegativeInteger = _altova_mil_xs_altova_negativeInteger;
            _altova_mil_xs_altova_nonNegativeInteger = _altova_mif_xs_altova_nonNegativeInteger;
            _altova_mif_xs_altova_nonPositiveInteger = _altova_mil_xs_altova_nonNegativeInteger;
            _altova_mil_xs_altova_nonPositiveInteger = _altova_mif_xs_altova_nonPositiveInteger;
            _altova_mif_xs_altova_normalizedString = _altova_mil_xs_altova_nonPositiveInteger;
            _altova_mil_xs_altova_normalizedString = _altova_mif_xs_altova_normalizedString;
            _altova_mif_xs_altova_positiveInteger = _altova_mil_xs_altova_normalizedString;
            _altova_mil_xs_altova_positiveInteger = _altova_mif_xs_altova_positiveInteger;
            _altova_mif_xs_altova_short2 = _altova_mil_xs_altova_positiveInteger;
            _altova_mil_xs_altova_short2 = _altova_mif_xs_altova_short2;
            _altova_mif_xs_altova_string2 = _altova_mil_xs_altova_short2;
            _altova_mil_xs_altova_string2 = _altova_mif_xs_altova_string2;
            _altova_mif_xs_altova_time = _altova_mil_xs_altova_string2;
            _altova_mil_xs_altova_time = _altova_mif_xs_altova_time;
            _altova_mif_xs_altova_token = _altova_mil_xs_altova_time;
            _altova_mil_xs_altova_token = _altova_mif_xs_altova_token;
            _altova_mif_xs_altova_unsignedByte = _altova_mil_xs_altova_token;
            _altova_mil_xs_altova_unsignedByte = _altova_mif_xs_altova_unsignedByte;
            _altova_mif_xs_altova_unsignedInt = _altova_mil_xs_altova_unsignedByte;
            _altova_mil_xs_altova_unsignedInt = _altova_mif_xs_altova_unsignedInt;
            _altova_mif_xs_altova_unsignedLong = _altova_mil_xs_altova_unsignedInt;
            _altova_mil_xs_altova_unsignedLong = _altova_mif_xs_altova_unsignedLong;
            _altova_mif_xs_altova_unsignedShort = _altova_mil_xs_altova_unsignedLong;
            // unsignedShort's range ends at 46, the last value of the member numbering. It matches
            // the length of the members array built below.
            _altova_mil_xs_altova_unsignedShort = _altova_mif_xs_altova_unsignedShort;
            // The binder is created before the arrays because every NamespaceInfo, TypeInfo and
            // MemberInfo constructor receives it as its first argument. If this line moved lower,
            // those constructors would receive the field's earlier value instead.
            binder = new InfoBinder();
            // There are two namespace entries. Entry 0 has an empty URI and an empty prefix and
            // covers types [0, 74). Entry 1 has the XMLSchema URI and the prefix xs and covers
            // [74, 120). Their order must match _altova_ni and _altova_ni_xs.
            namespaces = new NamespaceInfo[] { new NamespaceInfo(binder, "", "", _altova_tif, _altova_til), new NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs) };
            // Each element's index must equal its position field. The arguments are the binder,
            // the namespace position, the local name, the base-type position, the member range
            // start and end, a facet array or null, the whitespace type, and, for most simple
            // types, a formatter. Each facet passes a check delegate or null, the facet name, its
            // value as a string, and an integer that repeats the number for length, minLength and
            // maxLength and is 0 otherwise.
            types = new TypeInfo[] {
                  new TypeInfo(
            binder, _altova_ni, "ActorType", _altova_ti_xs_altova_integer, _altova_mif_altova_ActorType, _altova_mil_altova_ActorType,
            new FacetInfo[] {
            new FacetInfo(null, "enumeration", @"1", 0),
            new FacetInfo(null, "enumeration", @"2", 0),
            new FacetInfo(null, "enumeration", @"3", 0)
            },
            WhitespaceType.Unknown, Xs.DecimalFormatter),
                  new TypeInfo(
            binder, _altova_ni, "Agreement", _altova_ti_xs_altova_string2, _altova_mif_altova_Agreement, _altova_mil_altova_Agreement,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"G3", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TLCUEM", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TLCAN", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"M-CR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"M-B", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"M-CH", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TN", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"M-U", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"M-I", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"M-N", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"AAE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"AELC", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NONE", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(binder, _altova_ni, "BankAcountsType", _altova_ti_xs_altova_anyType, _altova_mif_altova_BankAcountsType, _altova_mil_altova_BankAcountsType, null, WhitespaceType.Unknown),
                  new TypeInfo(binder, _altova_ni, "BankType", _altova_ti_xs_altova_anyType, _altova_mif_altova_BankType, _altova_mil_altova_BankType, null, WhitespaceType.Unknown),
                  new TypeInfo(
            binder, _altova_ni, "ChargeType", _altova_ti_xs_altova_string2, _altova_mif_altova_ChargeType, _altova_mil_altova_ChargeType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"AIR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"BLK", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"BBK", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"LSE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ULD", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"LQD", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MAI", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"OBC", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"UNA", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"OTH", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CHA", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FTL", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"LTL", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FER", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CON", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"COM", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FCL", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"LCL", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CLR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FCR", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "CompanyKind", _altova_ti_xs_altova_string2, _altova_mif_altova_CompanyKind, _altova_mil_altova_CompanyKind,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PRODUCER", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"SERVICES", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TRADER", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TRADER_PRODUCER", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "CostMethod", _altova_ti_xs_altova_string2, _altova_mif_altova_CostMethod, _altova_mil_altova_CostMethod,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NC", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NO", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "CostType", _altova_ti_xs_altova_string2, _altova_mif_altova_CostType, _altova_mil_altova_CostType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PER", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FLAT", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "CriteriaPreferential", _altova_ti_xs_altova_string2, _altova_mif_altova_CriteriaPreferential, _altova_mil_altova_CriteriaPreferential,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"A", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"B", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"C", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"D", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"E", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"F", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"G", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(binder, _altova_ni, "Currency", _altova_ti_xs_altova_anyType, _altova_mif_altova_Currency, _altova_mil_altova_Currency, null, WhitespaceType.Unknown),
                  new TypeInfo(binder, _altova_ni, "Description", _altova_ti_xs_altova_anyType, _altova_mif_altova_Description, _altova_mil_altova_Description, null, WhitespaceType.Unknown),
                  new TypeInfo(
            binder, _altova_ni, "DocumentType", _altova_ti_xs_altova_string2, _altova_mif_altova_DocumentType, _altova_mil_altova_DocumentType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_length, "length", @"3", 3),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PQU", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"LPO", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"POR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PRE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MMI", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PIN", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TDO", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CRE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"YRE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"WRE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"LBI", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"GALDARIO", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"COR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"SOR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"SEI", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"SER", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "EventType", _altova_ti_xs_altova_string2, _altova_mif_altova_EventType, _altova_mil_altova_EventType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DAILY", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"WEEKLY", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MONTHLY", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "FeesTypes", _altova_ti_xs_altova_integer, _altova_mif_altova_FeesTypes, _altova_mil_altova_FeesTypes,
            new FacetInfo[] {
            new FacetInfo(null, "enumeration", @"1", 0),
            new FacetInfo(null, "enumeration", @"2", 0),
            new FacetInfo(null, "enumeration", @"3", 0),
            new FacetInfo(null, "enumeration", @"4", 0),
            new FacetInfo(null, "enumeration", @"5", 0),
            new FacetInfo(null, "enumeration", @"6", 0),
            new FacetInfo(null, "enumeration", @"7", 0),
            new FacetInfo(null, "enumeration", @"9", 0),
            new FacetInfo(null, "enumeration", @"11", 0),
            new FacetInfo(null, "enumeration", @"12", 0),
            new FacetInfo(null, "enumeration", @"13", 0),
            new FacetInfo(null, "enumeration", @"14", 0),
            new FacetInfo(null, "enumeration", @"15", 0),
            new FacetInfo(null, "enumeration", @"16", 0),
            new FacetInfo(null, "enumeration", @"17", 0),
            new FacetInfo(null, "enumeration", @"18", 0),
            new FacetInfo(null, "enumeration", @"19", 0),
            new FacetInfo(null, "enumeration", @"20", 0),
            new FacetInfo(null, "enumeration", @"21", 0),
            new FacetInfo(null, "enumeration", @"50", 0)
            },
            WhitespaceType.Unknown, Xs.DecimalFormatter),
                  new TypeInfo(
            binder, _altova_ni, "GoodsDestination", _altova_ti_xs_altova_string2, _altova_mif_altova_GoodsDestination, _altova_mil_altova_GoodsDestination,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"1", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"2", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"3", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"5", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"6", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"7", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"8", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"9", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"10", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "IdentifierType", _altova_ti_xs_altova_string2, _altova_mif_altova_IdentifierType, _altova_mil_altova_IdentifierType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"AE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"AF", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"X3", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"AG", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"AI", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"AL", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"AP", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"AR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"AT", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CC", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CF", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"C5", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"C9", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DD", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DN", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DT", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DU", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NC", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"EA", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"EB", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TL", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"EM", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TI", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TF", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NA", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TC", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"EN", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"M7", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"EP", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"SU", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ES", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"M3", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ST", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"RI", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PX", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PP", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PC", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PD", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"RC", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PF", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PM", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PT", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PZ", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"RA", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"RD", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"RE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"RF", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"RM", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"RO", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"RS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"RT", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"SF", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"SH", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TP", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"UM", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"UP", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"VD", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"VN", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"V1", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"V4", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"V5", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"XP", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"X1", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"X2", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ZC", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"EV", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"EX", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FI", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FV", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"GA", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"HO", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"IC", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ID", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"IF", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"IM", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"IN", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"IR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"IS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"LD", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"LR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MD", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ME", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MI", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MJ", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MQ", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MV", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NT", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NZ", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PA", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PB", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"AC", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"EB", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"EX", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ID", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"IR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"IT", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MI", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MP", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PD", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"UM", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"VP", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"V1", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"C2", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DT", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"HO", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"IN", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MA", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MI", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MV", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PF", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"SB", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ST", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"VU", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"AI", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"IP", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"RQ", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TD", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"A3", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DP", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"SM", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"VF", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"V6", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"V7", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"V8", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"V9", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PI", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MID", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "Incoterm", _altova_ti_xs_altova_string2, _altova_mif_altova_Incoterm, _altova_mil_altova_Incoterm,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CFR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CIF", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CIP", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"COL", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CPT", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DAF", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DAP", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DAT", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DDP", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DDU", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DEQ", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DES", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"EXW", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FAS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FCA", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FOB", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"N_A", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PPA", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PPD", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "InvoiceAuthorizationStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceAuthorizationStatus, _altova_mil_altova_InvoiceAuthorizationStatus,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"AUTHORIZED", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"REJECTED", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PENDING", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "InvoiceStatus", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceStatus, _altova_mil_altova_InvoiceStatus,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ACTIVE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CLOSED", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CANCELED", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "InvoiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_InvoiceType, _altova_mil_altova_InvoiceType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"INVOICE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"SCM_INVOICE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DEBIT_MEMO", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CREDIT_MEMO", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PROFORMA", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PARTIAL_DELIVERY", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"VIRTUAL_TRANSFERENCE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"REWORK", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "ItemType", _altova_ti_xs_altova_string2, _altova_mif_altova_ItemType, _altova_mil_altova_ItemType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"P", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"M", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "LocationType", _altova_ti_xs_altova_string2, _altova_mif_altova_LocationType, _altova_mil_altova_LocationType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_length, "length", @"3", 3),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FOR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"COM", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"WDC", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CBW", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MIX", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TCL", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CLI", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"SUP", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CUS", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(binder, _altova_ni, "Log", _altova_ti_xs_altova_anyType, _altova_mif_altova_Log, _altova_mil_altova_Log, null, WhitespaceType.Unknown),
                  new TypeInfo(
            binder, _altova_ni, "LogMessage", _altova_ti_xs_altova_string2, _altova_mif_altova_LogMessage, _altova_mil_altova_LogMessage,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ERROR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"OK", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"USER PASSWORD NOT AUTHORIZED", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"XML NOT VALID", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "MeasureType", _altova_ti_xs_altova_string2, _altova_mif_altova_MeasureType, _altova_mil_altova_MeasureType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DISTANCE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"WEIGHT", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"VOLUME", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"OTHERS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"LENGTH", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TIME", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CAPACITY", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"SURFACE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FULL_EQUIPMENT", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CHARTER", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "MethodOfValuation", _altova_ti_xs_altova_string2, _altova_mif_altova_MethodOfValuation, _altova_mil_altova_MethodOfValuation,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TVS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CV", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TV", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TVI", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"UPVS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"RV", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"LR", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "MinimumType", _altova_ti_xs_altova_string2, _altova_mif_altova_MinimumType, _altova_mil_altova_MinimumType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"UM", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"COST", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "NotificationType", _altova_ti_xs_altova_string2, _altova_mif_altova_NotificationType, _altova_mil_altova_NotificationType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"EXCEPTION", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TRANSACTION", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"INVITATION", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MESSAGE", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "OperationType", _altova_ti_xs_altova_string2, _altova_mif_altova_OperationType, _altova_mil_altova_OperationType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"I", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"E", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"VN", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CN", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CU", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "OrderClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderClassification, _altova_mil_altova_OrderClassification,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"M", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"S", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "OrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_OrderType, _altova_mil_altova_OrderType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"OPEN", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CLOSED", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "OtherInstances", _altova_ti_xs_altova_string2, _altova_mif_altova_OtherInstances, _altova_mil_altova_OtherInstances,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ACU", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DMI", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FGM", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"IM", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"N/A", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "OwnType", _altova_ti_xs_altova_string2, _altova_mif_altova_OwnType, _altova_mil_altova_OwnType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"OWN", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"THIRD_PARTIES", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "PackageUseType", _altova_ti_xs_altova_string2, _altova_mif_altova_PackageUseType, _altova_mil_altova_PackageUseType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"REUSABLE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DISPOSABLE", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "PaymentMethodType", _altova_ti_xs_altova_integer, _altova_mif_altova_PaymentMethodType, _altova_mil_altova_PaymentMethodType,
            new FacetInfo[] {
            new FacetInfo(null, "enumeration", @"0", 0),
            new FacetInfo(null, "enumeration", @"2", 0),
            new FacetInfo(null, "enumeration", @"4", 0),
            new FacetInfo(null, "enumeration", @"5", 0),
            new FacetInfo(null, "enumeration", @"6", 0),
            new FacetInfo(null, "enumeration", @"7", 0),
            new FacetInfo(null, "enumeration", @"8", 0),
            new FacetInfo(null, "enumeration", @"9", 0),
            new FacetInfo(null, "enumeration", @"10", 0),
            new FacetInfo(null, "enumeration", @"11", 0),
            new FacetInfo(null, "enumeration", @"12", 0),
            new FacetInfo(null, "enumeration", @"13", 0),
            new FacetInfo(null, "enumeration", @"14", 0),
            new FacetInfo(null, "enumeration", @"15", 0),
            new FacetInfo(null, "enumeration", @"16", 0),
            new FacetInfo(null, "enumeration", @"18", 0),
            new FacetInfo(null, "enumeration", @"19", 0),
            new FacetInfo(null, "enumeration", @"20", 0)
            },
            WhitespaceType.Unknown, Xs.DecimalFormatter),
                  new TypeInfo(
            binder, _altova_ni, "PaymentType", _altova_ti_xs_altova_string2, _altova_mif_altova_PaymentType, _altova_mil_altova_PaymentType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_length, "length", @"1", 1),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"P", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"C", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "PedimentoCode", _altova_ti_xs_altova_string2, _altova_mif_altova_PedimentoCode, _altova_mil_altova_PedimentoCode,
            new FacetInfo[] { new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"A1", 0) },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "Produce", _altova_ti_xs_altova_string2, _altova_mif_altova_Produce, _altova_mil_altova_Produce,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NO(1)", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NO(2)", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NO(3)", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"YES", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "ReceptionCondition", _altova_ti_xs_altova_string2, _altova_mif_altova_ReceptionCondition, _altova_mil_altova_ReceptionCondition,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"GOOD", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"BAD", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "RegimenType", _altova_ti_xs_altova_string2, _altova_mif_altova_RegimenType, _altova_mil_altova_RegimenType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"IMD", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"EXD", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ITR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ITE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ETR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ETE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DFI", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"RFE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TRA", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"RFS", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "RelationType", _altova_ti_xs_altova_string2, _altova_mif_altova_RelationType, _altova_mil_altova_RelationType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CLIENT", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"SUPPLIER", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "ReleaseOrderType", _altova_ti_xs_altova_string2, _altova_mif_altova_ReleaseOrderType, _altova_mil_altova_ReleaseOrderType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PURCHASE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"SALES", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"RESHIPMENT", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(binder, _altova_ni, "Result", _altova_ti_xs_altova_anyType, _altova_mif_altova_Result, _altova_mil_altova_Result, null, WhitespaceType.Unknown),
                  new TypeInfo(
            binder, _altova_ni, "RouteType", _altova_ti_xs_altova_string2, _altova_mif_altova_RouteType, _altova_mil_altova_RouteType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DTD", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DTPO", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DTPD", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PTP", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"POTD", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PDTD", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "ServiceClassification", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceClassification, _altova_mil_altova_ServiceClassification,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TAXES", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FEES", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"OTHER", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "ServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_ServiceType, _altova_mil_altova_ServiceType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TRANSPORT", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CUSTOMS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"STORAGE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"INSURANCE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FINANCIAL", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"OTHER", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "TaxesType", _altova_ti_xs_altova_integer, _altova_mif_altova_TaxesType, _altova_mil_altova_TaxesType,
            new FacetInfo[] {
            new FacetInfo(null, "enumeration", @"1", 0),
            new FacetInfo(null, "enumeration", @"2", 0),
            new FacetInfo(null, "enumeration", @"3", 0),
            new FacetInfo(null, "enumeration", @"4", 0),
            new FacetInfo(null, "enumeration", @"5", 0),
            new FacetInfo(null, "enumeration", @"6", 0),
            new FacetInfo(null, "enumeration", @"7", 0),
            new FacetInfo(null, "enumeration", @"8", 0)
            },
            WhitespaceType.Unknown, Xs.DecimalFormatter),
                  new TypeInfo(
            binder, _altova_ni, "TradeOperationType", _altova_ti_xs_altova_string2, _altova_mif_altova_TradeOperationType, _altova_mil_altova_TradeOperationType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"Imp", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"Exp", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "TransportServiceType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportServiceType, _altova_mil_altova_TransportServiceType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_length, "length", @"3", 3),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"COA", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"COB", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"REG", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NOR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"IAT", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FLA", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"NOR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"IMP", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "TransportType", _altova_ti_xs_altova_string2, _altova_mif_altova_TransportType, _altova_mil_altova_TransportType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"AIR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"SEA", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TRUCK", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"RAILROADER", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"RAILROADER_DBLR", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"OTHERS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MAIL", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"MULTIMODAL", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"WAGON_RAILROADER", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PIPE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CABLES", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"PIPELINES", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"UNDECLARED", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "TransportTypeAnnex", _altova_ti_xs_altova_integer, _altova_mif_altova_TransportTypeAnnex, _altova_mil_altova_TransportTypeAnnex,
            new FacetInfo[] {
            new FacetInfo(null, "enumeration", @"1", 0),
            new FacetInfo(null, "enumeration", @"2", 0),
            new FacetInfo(null, "enumeration", @"3", 0),
            new FacetInfo(null, "enumeration", @"4", 0),
            new FacetInfo(null, "enumeration", @"5", 0),
            new FacetInfo(null, "enumeration", @"6", 0),
            new FacetInfo(null, "enumeration", @"7", 0),
            new FacetInfo(null, "enumeration", @"8", 0),
            new FacetInfo(null, "enumeration", @"2", 0),
            new FacetInfo(null, "enumeration", @"3", 0),
            new FacetInfo(null, "enumeration", @"4", 0),
            new FacetInfo(null, "enumeration", @"5", 0),
            new FacetInfo(null, "enumeration", @"6", 0),
            new FacetInfo(null, "enumeration", @"7", 0),
            new FacetInfo(null, "enumeration", @"8", 0),
            new FacetInfo(null, "enumeration", @"10", 0),
            new FacetInfo(null, "enumeration", @"11", 0),
            new FacetInfo(null, "enumeration", @"98", 0),
            new FacetInfo(null, "enumeration", @"99", 0)
            },
            WhitespaceType.Unknown, Xs.DecimalFormatter),
                  new TypeInfo(
            binder, _altova_ni, "TypeEntity", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeEntity, _altova_mil_altova_TypeEntity,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CUSTOMS_BROKER", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"WAREHOUSE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"SUPPLIER", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CUSTOMER", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"COMPANY", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"INSURANCE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CARRIER", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"SUPPLIER_CARRIER", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "TypeOfMaterial", _altova_ti_xs_altova_string2, _altova_mif_altova_TypeOfMaterial, _altova_mil_altova_TypeOfMaterial,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FERT", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"HALB", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ZERS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ZFHM", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ZHIB", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"ZROH", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "UpdateType", _altova_ti_xs_altova_string2, _altova_mif_altova_UpdateType, _altova_mil_altova_UpdateType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"EXCEPTION", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"TRANSACTION", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"COWORKERS", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"BUSINESS_NETWORK", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "UsageType", _altova_ti_xs_altova_string2, _altova_mif_altova_UsageType, _altova_mil_altova_UsageType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"DISTANCE", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"WEIGHT", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"FULL_EQUIPMENT", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"CHARTER", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "VendorType", _altova_ti_xs_altova_string2, _altova_mif_altova_VendorType, _altova_mil_altova_VendorType,
            new FacetInfo[] {
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"National", 0),
            new FacetInfo(XsValidation.facetCheck_string_enumeration, "enumeration", @"International", 0)
            },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(binder, _altova_ni, "Bank", 0, _altova_mif_altova_Bank2, _altova_mil_altova_Bank2, null, WhitespaceType.Unknown),
                  new TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_BankAccountsType, _altova_mil_altova_BankAccountsType, null, WhitespaceType.Unknown),
                  new TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_BanksType, _altova_mil_altova_BanksType, null, WhitespaceType.Unknown),
                  new TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_CurrenciesType, _altova_mil_altova_CurrenciesType, null, WhitespaceType.Unknown),
                  new TypeInfo(
            binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_ResponsibleType, _altova_mil_altova_ResponsibleType,
            new FacetInfo[] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", @"50", 50) },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_ABAType, _altova_mil_altova_ABAType,
            new FacetInfo[] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", @"50", 50) },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_SWIFTType, _altova_mil_altova_SWIFTType,
            new FacetInfo[] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", @"50", 50) },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_ExecutiveType, _altova_mil_altova_ExecutiveType,
            new FacetInfo[] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", @"255", 255) },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_AddressType, _altova_mil_altova_AddressType,
            new FacetInfo[] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", @"255", 255) },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_ISOCountryType, _altova_mil_altova_ISOCountryType,
            new FacetInfo[] { new FacetInfo(XsValidation.facetCheck_string_length, "length", @"3", 3) },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_ISOStateType, _altova_mil_altova_ISOStateType,
            new FacetInfo[] { new FacetInfo(XsValidation.facetCheck_string_length, "length", @"3", 3) },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_ISOCityType, _altova_mil_altova_ISOCityType,
            new FacetInfo[] { new FacetInfo(XsValidation.facetCheck_string_length, "length", @"3", 3) },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_PhoneType, _altova_mil_altova_PhoneType,
            new FacetInfo[] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", @"50", 50) },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_FAXType, _altova_mil_altova_FAXType,
            new FacetInfo[] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", @"50", 50) },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_eMailType, _altova_mil_altova_eMailType,
            new FacetInfo[] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", @"50", 50) },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_LogTextType, _altova_mil_altova_LogTextType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni, "", _altova_ti_xs_altova_string2, _altova_mif_altova_LogTextType2, _altova_mil_altova_LogTextType2,
            new FacetInfo[] { new FacetInfo(XsValidation.facetCheck_string_maxLength, "maxLength", @"50", 50) },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_LogMessageType, _altova_mil_altova_LogMessageType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "ENTITIES", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_ENTITIES, _altova_mil_xs_altova_ENTITIES,
            new FacetInfo[] {
            new FacetInfo(null, "whitespace", @"collapse", 0),
            new FacetInfo(null, "minLength", @"1", 1)
            },
            WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(binder, _altova_ni_xs, "ENTITY", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ENTITY, _altova_mil_xs_altova_ENTITY, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(binder, _altova_ni_xs, "ID", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ID, _altova_mil_xs_altova_ID, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(binder, _altova_ni_xs, "IDREF", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_IDREF, _altova_mil_xs_altova_IDREF, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "IDREFS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_IDREFS, _altova_mil_xs_altova_IDREFS,
            new FacetInfo[] {
            new FacetInfo(null, "whitespace", @"collapse", 0),
            new FacetInfo(null, "minLength", @"1", 1)
            },
            WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "NCName", _altova_ti_xs_altova_Name, _altova_mif_xs_altova_NCName, _altova_mil_xs_altova_NCName,
            new FacetInfo[] { new FacetInfo(null, "pattern", @"[\i-[:]][\c-[:]]*", 0) },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "NMTOKEN", _altova_ti_xs_altova_token, _altova_mif_xs_altova_NMTOKEN, _altova_mil_xs_altova_NMTOKEN,
            new FacetInfo[] { new FacetInfo(null, "pattern", @"\c+", 0) },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "NMTOKENS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NMTOKENS, _altova_mil_xs_altova_NMTOKENS,
            new FacetInfo[] {
            new FacetInfo(null, "whitespace", @"collapse", 0),
            new FacetInfo(null, "minLength", @"1", 1),
            new FacetInfo(null, "pattern", @"\c+", 0),
            new FacetInfo(null, "pattern", @"\c+", 0)
            },
            WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "NOTATION", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NOTATION, _altova_mil_xs_altova_NOTATION,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "Name", _altova_ti_xs_altova_token, _altova_mif_xs_altova_Name, _altova_mil_xs_altova_Name,
            new FacetInfo[] { new FacetInfo(null, "pattern", @"\i\c*", 0) },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "QName", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_QName, _altova_mil_xs_altova_QName,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(binder, _altova_ni_xs, "anySimpleType", 0, _altova_mif_xs_altova_anySimpleType, _altova_mil_xs_altova_anySimpleType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(binder, _altova_ni_xs, "anyType", 0, _altova_mif_xs_altova_anyType, _altova_mil_xs_altova_anyType, null, WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "anyURI", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_anyURI, _altova_mil_xs_altova_anyURI,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "base64Binary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_base64Binary, _altova_mil_xs_altova_base64Binary,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "boolean", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_boolean, _altova_mil_xs_altova_boolean,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "byte", _altova_ti_xs_altova_short2, _altova_mif_xs_altova_byte2, _altova_mil_xs_altova_byte2,
            new FacetInfo[] {
            new FacetInfo(null, "minInclusive", @"-128", 0),
            new FacetInfo(null, "maxInclusive", @"127", 0)
            },
            WhitespaceType.Unknown, Xs.IntegerFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "date", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_date, _altova_mil_xs_altova_date,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.DateFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "dateTime", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_dateTime, _altova_mil_xs_altova_dateTime,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.DateTimeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "decimal", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_decimal2, _altova_mil_xs_altova_decimal2,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.DecimalFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "double", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_double2, _altova_mil_xs_altova_double2,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.DoubleFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "duration", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_duration, _altova_mil_xs_altova_duration,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.DurationFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "float", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_float2, _altova_mil_xs_altova_float2,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.DoubleFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "gDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gDay, _altova_mil_xs_altova_gDay,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.GDayFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "gMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonth, _altova_mil_xs_altova_gMonth,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.GMonthFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "gMonthDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonthDay, _altova_mil_xs_altova_gMonthDay,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.GMonthDayFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "gYear", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYear, _altova_mil_xs_altova_gYear,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.GYearFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "gYearMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYearMonth, _altova_mil_xs_altova_gYearMonth,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.GYearMonthFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "hexBinary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_hexBinary, _altova_mil_xs_altova_hexBinary,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.HexBinaryFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "int", _altova_ti_xs_altova_long2, _altova_mif_xs_altova_int2, _altova_mil_xs_altova_int2,
            new FacetInfo[] {
            new FacetInfo(null, "minInclusive", @"-2147483648", 0),
            new FacetInfo(null, "maxInclusive", @"2147483647", 0)
            },
            WhitespaceType.Unknown, Xs.IntegerFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "integer", _altova_ti_xs_altova_decimal2, _altova_mif_xs_altova_integer, _altova_mil_xs_altova_integer,
            new FacetInfo[] {
            new FacetInfo(null, "fractionDigits", @"0", 0),
            new FacetInfo(null, "pattern", @"[\-+]?[0-9]+", 0)
            },
            WhitespaceType.Unknown, Xs.DecimalFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "language", _altova_ti_xs_altova_token, _altova_mif_xs_altova_language, _altova_mil_xs_altova_language,
            new FacetInfo[] { new FacetInfo(null, "pattern", @"[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*", 0) },
            WhitespaceType.Unknown, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "long", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_long2, _altova_mil_xs_altova_long2,
            new FacetInfo[] {
            new FacetInfo(null, "minInclusive", @"-9223372036854775808", 0),
            new FacetInfo(null, "maxInclusive", @"9223372036854775807", 0)
            },
            WhitespaceType.Unknown, Xs.IntegerFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "negativeInteger", _altova_ti_xs_altova_nonPositiveInteger, _altova_mif_xs_altova_negativeInteger, _altova_mil_xs_altova_negativeInteger,
            new FacetInfo[] { new FacetInfo(null, "maxInclusive", @"-1", 0) },
            WhitespaceType.Unknown, Xs.DecimalFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "nonNegativeInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonNegativeInteger, _altova_mil_xs_altova_nonNegativeInteger,
            new FacetInfo[] { new FacetInfo(null, "minInclusive", @"0", 0) },
            WhitespaceType.Unknown, Xs.DecimalFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "nonPositiveInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonPositiveInteger, _altova_mil_xs_altova_nonPositiveInteger,
            new FacetInfo[] { new FacetInfo(null, "maxInclusive", @"0", 0) },
            WhitespaceType.Unknown, Xs.DecimalFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "normalizedString", _altova_ti_xs_altova_string2, _altova_mif_xs_altova_normalizedString, _altova_mil_xs_altova_normalizedString,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"replace", 0) },
            WhitespaceType.Replace, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "positiveInteger", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_positiveInteger, _altova_mil_xs_altova_positiveInteger,
            new FacetInfo[] { new FacetInfo(null, "minInclusive", @"1", 0) },
            WhitespaceType.Unknown, Xs.DecimalFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "short", _altova_ti_xs_altova_int2, _altova_mif_xs_altova_short2, _altova_mil_xs_altova_short2,
            new FacetInfo[] {
            new FacetInfo(null, "minInclusive", @"-32768", 0),
            new FacetInfo(null, "maxInclusive", @"32767", 0)
            },
            WhitespaceType.Unknown, Xs.IntegerFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "string", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_string2, _altova_mil_xs_altova_string2,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"preserve", 0) },
            WhitespaceType.Preserve, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "time", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_time, _altova_mil_xs_altova_time,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.TimeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "token", _altova_ti_xs_altova_normalizedString, _altova_mif_xs_altova_token, _altova_mil_xs_altova_token,
            new FacetInfo[] { new FacetInfo(null, "whitespace", @"collapse", 0) },
            WhitespaceType.Collapse, Xs.AnySimpleTypeFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "unsignedByte", _altova_ti_xs_altova_unsignedShort, _altova_mif_xs_altova_unsignedByte, _altova_mil_xs_altova_unsignedByte,
            new FacetInfo[] { new FacetInfo(null, "maxInclusive", @"255", 0) },
            WhitespaceType.Unknown, Xs.IntegerFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "unsignedInt", _altova_ti_xs_altova_unsignedLong, _altova_mif_xs_altova_unsignedInt, _altova_mil_xs_altova_unsignedInt,
            new FacetInfo[] { new FacetInfo(null, "maxInclusive", @"4294967295", 0) },
            WhitespaceType.Unknown, Xs.IntegerFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "unsignedLong", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_unsignedLong, _altova_mil_xs_altova_unsignedLong,
            new FacetInfo[] { new FacetInfo(null, "maxInclusive", @"18446744073709551615", 0) },
            WhitespaceType.Unknown, Xs.IntegerFormatter),
                  new TypeInfo(
            binder, _altova_ni_xs, "unsignedShort", _altova_ti_xs_altova_unsignedInt, _altova_mif_xs_altova_unsignedShort, _altova_mil_xs_altova_unsignedShort,
            new FacetInfo[] { new FacetInfo(null, "maxInclusive", @"65535", 0) },
            WhitespaceType.Unknown, Xs.IntegerFormatter)
                  };
            // Each entry passes the binder, an empty string, the local name, the owning type's
            // position, the member's own type position, a flag, and a count pair. Entries are
            // grouped by owning type in types-array order, and each type's [mif, mil) range must
            // cover exactly its own entries. For example, Currency's range [24, 29) spans entries
            // 24 to 28, Name through Description, all owned by position 9. The count pairs take
            // only the forms 1,1, 0,1, 1,-1 and 0,-1, and read as the lower and upper occurrence
            // bounds of XML Schema.
            members = new MemberInfo[] {
                  new MemberInfo(binder, "", "Company", _altova_ti_altova_BankAcountsType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 1, 1),
                  new MemberInfo(binder, "", "Branch", _altova_ti_altova_BankAcountsType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 1, 1),
                  new MemberInfo(binder, "", "AccountNumber", _altova_ti_altova_BankAcountsType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 1, 1),
                  new MemberInfo(binder, "", "Responsible", _altova_ti_altova_BankAcountsType, _altova_ti_altova_ResponsibleType, MemberFlags.IsAttribute, 0, 1),
                  new MemberInfo(binder, "", "ABA", _altova_ti_altova_BankAcountsType, _altova_ti_altova_ABAType, MemberFlags.IsAttribute, 0, 1),
                  new MemberInfo(binder, "", "SWIFT", _altova_ti_altova_BankAcountsType, _altova_ti_altova_SWIFTType, MemberFlags.IsAttribute, 0, 1),
                  new MemberInfo(binder, "", "Executive", _altova_ti_altova_BankAcountsType, _altova_ti_altova_ExecutiveType, MemberFlags.IsAttribute, 0, 1),
                  new MemberInfo(binder, "", "Address", _altova_ti_altova_BankAcountsType, _altova_ti_altova_AddressType, MemberFlags.IsAttribute, 0, 1),
                  new MemberInfo(binder, "", "ISOCountry", _altova_ti_altova_BankAcountsType, _altova_ti_altova_ISOCountryType, MemberFlags.IsAttribute, 0, 1),
                  new MemberInfo(binder, "", "ISOState", _altova_ti_altova_BankAcountsType, _altova_ti_altova_ISOStateType, MemberFlags.IsAttribute, 0, 1),
                  new MemberInfo(binder, "", "ISOCity", _altova_ti_altova_BankAcountsType, _altova_ti_altova_ISOCityType, MemberFlags.IsAttribute, 0, 1),
                  new MemberInfo(binder, "", "Phone", _altova_ti_altova_BankAcountsType, _altova_ti_altova_PhoneType, MemberFlags.IsAttribute, 0, 1),
                  new MemberInfo(binder, "", "FAX", _altova_ti_altova_BankAcountsType, _altova_ti_altova_FAXType, MemberFlags.IsAttribute, 0, 1),
                  new MemberInfo(binder, "", "eMail", _altova_ti_altova_BankAcountsType, _altova_ti_altova_eMailType, MemberFlags.IsAttribute, 0, 1),
                  new MemberInfo(binder, "", "Balance", _altova_ti_altova_BankAcountsType, _altova_ti_xs_altova_decimal2, MemberFlags.IsAttribute, 0, 1),
                  new MemberInfo(binder, "", "ExchangeRate", _altova_ti_altova_BankAcountsType, _altova_ti_xs_altova_decimal2, MemberFlags.IsAttribute, 0, 1),
                  new MemberInfo(binder, "", "Active", _altova_ti_altova_BankAcountsType, _altova_ti_xs_altova_boolean, MemberFlags.IsAttribute, 1, 1),
                  new MemberInfo(binder, "", "MinimumBalance", _altova_ti_altova_BankAcountsType, _altova_ti_xs_altova_decimal2, MemberFlags.IsAttribute, 0, 1),
                  new MemberInfo(binder, "", "BalanceDay", _altova_ti_altova_BankAcountsType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 0, 1),
                  new MemberInfo(binder, "", "Bank", _altova_ti_altova_BankAcountsType, _altova_ti_altova_BankType, MemberFlags.None, 1, 1),
                  new MemberInfo(binder, "", "Currency", _altova_ti_altova_BankAcountsType, _altova_ti_altova_Currency, MemberFlags.None, 1, 1),
                  new MemberInfo(binder, "", "Name", _altova_ti_altova_BankType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 1, 1),
                  new MemberInfo(binder, "", "ShortName", _altova_ti_altova_BankType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 1, 1),
                  new MemberInfo(binder, "", "KeyIdentifier", _altova_ti_altova_BankType, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
                  new MemberInfo(binder, "", "Name", _altova_ti_altova_Currency, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
                  new MemberInfo(binder, "", "ISOCodeCountry", _altova_ti_altova_Currency, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 0, 1),
                  new MemberInfo(binder, "", "ISOCode", _altova_ti_altova_Currency, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
                  new MemberInfo(binder, "", "Active", _altova_ti_altova_Currency, _altova_ti_xs_altova_boolean, MemberFlags.IsAttribute, 1, 1),
                  new MemberInfo(binder, "", "Description", _altova_ti_altova_Currency, _altova_ti_altova_Description, MemberFlags.None, 1, 1),
                  new MemberInfo(binder, "", "DisplayDescription", _altova_ti_altova_Description, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
                  new MemberInfo(binder, "", "Culture", _altova_ti_altova_Description, _altova_ti_xs_altova_string2, MemberFlags.IsAttribute, 1, 1),
                  new MemberInfo(binder, "", "LogText", _altova_ti_altova_Log, _altova_ti_altova_LogTextType, MemberFlags.None, 0, -1),
                  new MemberInfo(binder, "", "Message", _altova_ti_altova_Result, _altova_ti_altova_LogMessageType, MemberFlags.None, 1, 1),
                  new MemberInfo(binder, "", "BankAccounts", _altova_ti_altova_Bank2, _altova_ti_altova_BankAccountsType, MemberFlags.None, 0, 1),
                  new MemberInfo(binder, "", "Banks", _altova_ti_altova_Bank2, _altova_ti_altova_BanksType, MemberFlags.None, 0, 1),
                  new MemberInfo(binder, "", "Currencies", _altova_ti_altova_Bank2, _altova_ti_altova_CurrenciesType, MemberFlags.None, 0, 1),
                  new MemberInfo(binder, "", "Result", _altova_ti_altova_Bank2, _altova_ti_altova_Result, MemberFlags.None, 0, 1),
                  new MemberInfo(binder, "", "Company", _altova_ti_altova_BankAccountsType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 1, 1),
                  new MemberInfo(binder, "", "BankAccount", _altova_ti_altova_BankAccountsType, _altova_ti_altova_BankAcountsType, MemberFlags.None, 1, -1),
                  new MemberInfo(binder, "", "Company", _altova_ti_altova_BanksType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 1, 1),
                  new MemberInfo(binder, "", "Banks", _altova_ti_altova_BanksType, _altova_ti_altova_BankType, MemberFlags.None, 1, -1),
                  new MemberInfo(binder, "", "Currency", _altova_ti_altova_CurrenciesType, _altova_ti_altova_Currency, MemberFlags.None, 1, -1),
                  new MemberInfo(binder, "", "Log", _altova_ti_altova_CurrenciesType, _altova_ti_altova_Log, MemberFlags.None, 0, -1),
                  new MemberInfo(binder, "", "", _altova_ti_altova_LogTextType, _altova_ti_altova_LogTextType2, MemberFlags.IsAttribute, 1, 1),
                  new MemberInfo(binder, "", "", _altova_ti_altova_LogMessageType, _altova_ti_altova_LogMessage, MemberFlags.IsAttribute, 1, 1),
                  new MemberInfo(binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, MemberFlags.IsAttribute, 0, -1)
               };
        }
	}
}

/*
 * Stores validation rules as a tree of rule items. A validation row ties a company and a
 * validation type to the id of its root item, and each item records its parent's id. Evaluation
 * loads the root item and lets it judge an input into an output. Loading from XML replaces any
 * active validation for the same company and type. The old tree is collected children-first and
 * deleted. The new XML elements are then inserted depth-first, each parent before its children so
 * the children can carry the parent's new id. Last, a validation row pointing at the new root is
 * inserted. Codes found in element attributes are turned into ids through the data layers.
 */
#region

using System;
using System.Collections.Generic;
using System.Xml;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

#endregion
namespace SupplyTrack.BLL
{
///<summary>
///Generic class for  RuleValidationBLL object for database table ST_RuleValidation
///</summary>
	public class RuleValidationBLL : GenericBLL<RuleValidation, RuleValidationDAL, int, RuleValidationFinder>
	{
		public RuleValidationBLL(LoginInfo li):base(li)
		{
			
		}

		#region [BusinessValidations]
        /// <summary>
        /// Loads the root item named by the validation and hands evaluation to it; the item writes
        /// its findings into output and returns the verdict.
        /// </summary>
        public bool Validate(RuleValidation validation, RuleInput input, RuleOutput output)
        {
            RuleItem item = new RuleItem();
            RuleValidationDAL dal = new RuleValidationDAL();
            item = dal.SelectRuleItem(validation.IdRuleItem);
            return item.Validate(input, output);
        }
        /// <summary>
        /// Searches by company and by the enum value's name as type code. LoadValidationXml treats
        /// a null result as no active validation.
        /// </summary>
        public RuleValidation GetActiveValidation(int idCompany, RuleValidationType validationType)
        {
            RuleValidationDAL dal = new RuleValidationDAL();
            RuleValidation objFind = new RuleValidation();
            RuleValidation val;
            objFind.IdCompany = idCompany;
            objFind.ValidationTypeCode = validationType.ToString();
            val = dal.SelectRuleValidation(objFind);
            return val;
        }
        public RuleItem GetActiveItem(int idRuleItem)
        {
            RuleValidationDAL dal = new RuleValidationDAL();
            RuleItem item = dal.SelectRuleItem(idRuleItem);
            return item;
        }
        /// <summary>
        /// Returns only the direct children of the item; RuleTreeIds calls it repeatedly to walk
        /// the whole tree.
        /// </summary>
        public IList<RuleItem> GetActiveSubItems(int idRuleItem)
        {
            RuleValidationDAL dal = new RuleValidationDAL();
            IList<RuleItem> subItems = dal.SelectRuleSubItems(idRuleItem);
            return subItems;
        }
        #endregion
        #region [Insert Delete Loads]
        /// <summary>
        /// Any failure is rethrown as a plain Exception whose message names the method and appends
        /// the original message.
        /// </summary>
        public void InsertValidation(RuleValidation objValidation)
        {
            RuleValidationDAL dal = new RuleValidationDAL();
            
            try
            {
                dal.InsertRuleValidation(objValidation);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RuleValidationBLL.cs; Class:RuleValidationDAL; Method:InsertValidation;" + "\n" + ex.Message);
            }
        }
        /// <summary>
        /// Returns the id generated for the new item; LoadItemXml uses it as the parent id of the
        /// item's children.
        /// </summary>
        public int InsertItem(RuleItem objItem)
        {
            RuleValidationDAL dal = new RuleValidationDAL();
            try
            {
                return dal.InsertRuleItem(objItem);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:RuleValidationBLL.cs; Class:RuleValidationDAL; Method:InsertRuleItem;" + "\n" + ex.Message);
            }
        }
        /// <summary>
        /// Deletes every item of the validation's tree, children before parents, because
        /// RuleTreeIds lists ids in post-order. When no mapper session is open, the deletes run in
        /// one transaction begun and committed here; otherwise they run inside the caller's
        /// session.
        /// </summary>
        public void FullDeleteValidation(RuleValidation rulVal)
        {
            RuleValidationDAL dal = new RuleValidationDAL();
            RuleValidation objFind = new RuleValidation();
            objFind.IdRuleValidation = rulVal.IdRuleItem;
            IList<int> idsToDelete = new List<int>();
            // Example: root 5 with children 7 and 9, where 7 has a child 8, gives the ids [8, 7,
            // 9, 5].
            idsToDelete = RuleTreeIds(rulVal.IdRuleItem, idsToDelete);
            try
            {
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    foreach (int idToDelete in idsToDelete)
                        dal.DeleteRuleValidation(idToDelete);
                    mapper.CommitTransaction();
                }
                else
                {
                    foreach (int idToDelete in idsToDelete)
                        dal.DeleteRuleValidation(idToDelete);
                }
            }
            catch (Exception ex)
            {
                // After a failure, any open session is rolled back before the wrapped exception is
                // thrown.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw new Exception("Error - Tier:DAL; Location:RuleValidationBLL.cs; Class:RuleValidationDAL; Method:FullDeleteValidation;" + "\n" + ex.Message);
            }
        }
        public RuleValidation LoadValidationXml(XmlDocument xdoc)
        {
            // XmlDocument derives from XmlNode, so the document itself becomes the node whose
            // RuleValidation child is read.
            XmlNode node = (XmlNode)xdoc;
            return LoadValidationXml(node);
        }
        /// <summary>
        /// Expects a RuleValidation element under node with CompanyNumber and ValidationType
        /// attributes. A missing element or attribute throws NullReferenceException. A type name
        /// outside RuleValidationType makes Enum.Parse throw; the match ignores case.
        /// </summary>
        public RuleValidation LoadValidationXml(XmlNode node)
        {
            int idCompany = -1;
            RuleValidationType validationType = RuleValidationType.Unknown;
            EntidadBLL entidadBLL = new EntidadBLL(li);
            // The company is resolved through its unique key taken from the CompanyNumber
            // attribute.
            Entidad objEntidad = entidadBLL.SelectEntityByUniqueKey(node["RuleValidation"].Attributes["CompanyNumber"].InnerText);
            idCompany = objEntidad.IdEntidad;
            validationType = (RuleValidationType)Enum.Parse(typeof(RuleValidationType), node["RuleValidation"].Attributes["ValidationType"].InnerText, true);
            // An existing active validation for the same company and type is deleted with its
            // whole tree first, so the XML replaces it.
            RuleValidation anterior = GetActiveValidation(idCompany, validationType);
            if (anterior != null)
                FullDeleteValidation(anterior);

            XmlNode ruleNode;
            RuleItem newRule = new RuleItem();
            // -1 stays as the root id when the XML has no element root; the validation row is
            // still inserted with that value.
            int idRuleItem = -1;
            if (node.HasChildNodes)
            {
                // Only the first child of RuleValidation is loaded as the root. If that child is
                // whitespace or a comment, LoadItemXml returns null and the root id stays -1.
                ruleNode = node.SelectSingleNode("RuleValidation").FirstChild;
                newRule = LoadItemXml(ruleNode, null, idCompany);
                if (newRule != null)
                    idRuleItem = newRule.IdRuleItem;
            }
            RuleValidation type = new RuleValidation();
            type.IdCompany = idCompany;
            type.IdRuleItem = idRuleItem;
            type.ValidationTypeCode = validationType.ToString();
            InsertValidation(type);
            return type;
        }
        /// <summary>
        /// Inserts one element as a rule item under idParentItem and recurses into its children.
        /// Non-element nodes such as text, whitespace or comments return null and insert nothing.
        /// </summary>
        public RuleItem LoadItemXml(XmlNode node, int? idParentItem, int idCompany)
        {
            if (node.NodeType == XmlNodeType.Element)
            {
                RuleItem item = new RuleItem();
                
                bool itemWithoutParams = true;
                string constraintCode = node.Name;
                
                // Logical and flow codes (AND, OR, CASE, WHEN, THEN, ELSE, TRUE, FALSE) set
                // itemWithoutParams to false. The comparison codes, and any name not listed, keep
                // true, which means parameter attributes are read below.
                switch (constraintCode)
                {
                    case ("AND"):
                    case ("OR"):
                    case ("CASE"):
                    case ("WHEN"):
                    case ("THEN"):
                    case ("ELSE"):
                    case ("TRUE"):
                    case ("FALSE"):
                        itemWithoutParams = false;
                        break;
                    case ("EQUALS"):
                    case ("NOT_EQUAL"):
                    case ("CONTAINS"):
                    case ("NOT_CONTAINS"):
                        itemWithoutParams = true;
                        break;
                }

                item.IdParentItem = idParentItem;
                item.ConstraintCode = constraintCode;

                // ITEM CON PARAMETROS ASOCIADOS
                if (itemWithoutParams)
                {
                    string atType;
                    string ieCode;
                    string opType;
                    string trType;
                    string hdParam;
                    string itParam;
                    
                    // Each attribute that is present is turned into an id. An absent attribute
                    // leaves the matching item field at its default.
                    if (node.Attributes["AttachmentType"] != null)
                    {
                        atType = node.Attributes["AttachmentType"].InnerText;
                        item.IdAttachmentType = search_attachmentType(idCompany, atType);
                    }
                    if (node.Attributes["ImportExportFormCode"] != null)
                    {
                        ieCode = node.Attributes["ImportExportFormCode"].InnerText;
                        item.IdImportExportFormCode = search_importExportFormCode(idCompany, ieCode);
                    }
                    if (node.Attributes["OperationType"] != null)
                    {
                        opType = node.Attributes["OperationType"].InnerText;
                        item.IdOperationType = search_operationType(idCompany, opType);
                    }
                    if (node.Attributes["TransportType"] != null)
                    {
                        trType = node.Attributes["TransportType"].InnerText;
                        item.IdTransportType = search_transportType(idCompany, trType);
                    }
                    if (node.Attributes["HeadIdentifier"] != null)
                    {
                        hdParam = node.Attributes["HeadIdentifier"].InnerText;
                        item.IdHeadIdentifier = search_importExportFormIdentifier(idCompany, hdParam);
                    }
                    if (node.Attributes["ItemIdentifier"] != null)
                    {
                        itParam = node.Attributes["ItemIdentifier"].InnerText;
                        item.IdItemIdentifier = search_importExportFormIdentifier(idCompany, itParam);
                    }
                }
                // INSERT DE LA VALIDACION
                int idParent = InsertItem(item);
                // The item is inserted before its children so that its new id exists when they are
                // inserted under it.
                item.IdRuleItem = idParent;
                // AÑADIDOS LOS PARAMETROS
                if (node.HasChildNodes)
                {
                    XmlNodeList children = node.ChildNodes;
                    // Children are loaded in document order; their returned items are not kept,
                    // only inserted.
                    foreach (XmlNode child in children)
                    {
                        LoadItemXml(child, idParent, idCompany);
                    }
                }
                return item;
            }
            else
                return null;
        }

        #endregion
        #region [search]
        /// <summary>
        /// idCompany is not used by this or the next two lookups; the code alone selects the id,
        /// and a null result leaves the item field null.
        /// </summary>
        private int? search_operationType(int idCompany, string code)
        {
            Pedimento objFind = new Pedimento();
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            objFind.Code = code;
            return pedimentoDAL.SelectOperationTypeByCode(objFind);
        }
        private int? search_transportType(int idCompany, string code)
        {
            TransportType objFind = new TransportType();
            TransportTypeDAL transportTypeDAL = new TransportTypeDAL();
            objFind.Code = code;
            return transportTypeDAL.SelectTransportTypeIdByCode(objFind);
        }
        private int? search_importExportFormCode(int idCompany, string code)
        {
            Pedimento objFind = new Pedimento();
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            objFind.Code = code;
            return pedimentoDAL.SelectImportExportCodeByCodeValue(objFind);
        }
        private int? search_importExportFormIdentifier(int idCompany, string code)
        {
            Pedimento objFind = new Pedimento();
            PedimentoDAL pedimentoDAL = new PedimentoDAL();
            objFind.Code = code;
            return pedimentoDAL.SelectIdentificadoresByCode(objFind);
        }
        /// <summary>
        /// Unlike the other lookups, an unknown attachment key is an error. It stops the XML load
        /// with an exception that names the missing key.
        /// </summary>
        private int search_attachmentType(int idCompany, string code)
        {
            AttachmentTypeDAL atd = new AttachmentTypeDAL();
            AttachmentType at = new AttachmentType();
            AttachmentTypeFinder atf = new AttachmentTypeFinder();
            atf.Key = code;
            at = atd.SelectAttachmentTypeByKey(atf);
            if (at == null)
            {
                throw new Exception("There is missing the ST_AttachmentType with EnumeratedKey = '" + code + "'");
            }
            return at.IdAttachmentType;
        }
        #endregion

        #region [Helpers]
        /// <summary>
        /// Gathers the ids of the subtree rooted at IdRule into ids in post-order and returns the
        /// same list. It makes one data-layer query per item, and its recursion is as deep as the
        /// tree.
        /// </summary>
        private IList<int> RuleTreeIds(int IdRule, IList<int> ids)
        {
            IList<RuleItem> res = new List<RuleItem>();
            RuleValidationDAL dal = new RuleValidationDAL();
            res = dal.SelectRuleSubItems(IdRule);
            if (res.Count > 0)
            {
                foreach (RuleItem item in res)
                {
                    RuleTreeIds(item.IdRuleItem, ids);
                }
            }
            ids.Add(IdRule);
            return ids;
        }
        #endregion
    }
}

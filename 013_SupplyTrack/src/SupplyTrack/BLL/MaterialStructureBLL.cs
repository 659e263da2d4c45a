/*
 * Manages bills of materials (BOMs): it reads the elements under a parent part for a date,
 * inserts, updates and deletes elements and their substitutes, validates and imports BOM XML,
 * builds outbound BOM XML for pending records and confirms them, and flattens multi-level
 * structures into report tables. Most private helpers create a MaterialStructureDAL, point its Map
 * at the shared mapper, and on failure roll back any session the mapper has open before
 * rethrowing, so one failed call discards whatever that session still holds. Substitutes keep an
 * ordered Priority per element; inserting, deleting and moving them rewrites priorities one row at
 * a time. Imports group consecutive XML entries by company and product and write a group only when
 * it produced no errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Collections;
using SupplyTrack.Tools;
using System.Xml;
using System.Xml.Linq;
using TalmeRo.eHub.Common.Objects;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using SupplyTrack.Exceptions;
using XmlV2Class.BillOfMaterials;
using XmlV2Class.GenericOutbound;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Every operation creates its own DAL objects, so the only state shared between calls is what
    /// the inherited members carry, above all the mapper, whose session state the helpers check
    /// before beginning, committing or rolling back.
    /// </summary>
    public class MaterialStructureBLL : GenericBLL<MaterialStructure, MaterialStructureDAL, Int32, MaterialStructureFinder>
    {

        public MaterialStructureBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// Builds a BillOfMaterials for one parent part. If the part lookup returns null, the
        /// result comes back with Material, Elements and Date as the new object set them, so
        /// callers must not assume Elements is filled. Otherwise the elements are those whose
        /// parent is IdPartModel, filtered by Date as the maximum date and by the company read from
        /// li. Each element gets a MaterialType computed from its Tipo, and ReportExploded and
        /// explosionar use that field to decide which elements to expand.
        /// </summary>
        public BillOfMaterials GetBillOfMaterials(int IdPartModel, DateTime? Date)
        {
            BillOfMaterials materialsBOM = new BillOfMaterials();
            ParteModeloDAL partDAL = new ParteModeloDAL();
            ParteModelo partModel = new ParteModelo();
            MaterialStructureFinder Finder = new MaterialStructureFinder();

            // The part is read through a ParteModeloDAL that has no Map assigned, unlike the
            // element query below, which goes through the mapper-bound helper.
            partModel = partDAL.Select(IdPartModel);

            if (partModel != null)
            {
                materialsBOM.Material = partModel;
                Finder.IdPartModelParent = IdPartModel;
                Finder.DateMax = Date;
                Finder.IdCompany = li.IdCompany;

                // The query goes through selectElementsOfBOM, so if it fails, any open mapper
                // session is rolled back before the exception reaches the caller.
                materialsBOM.Elements = selectElementsOfBOM(Finder);

                foreach (MaterialStructure Element in materialsBOM.Elements)
                {
                    // MaterialType is derived from Tipo for every element. An element that parses
                    // to PartObjectType.Model is later treated as a subassembly with its own BOM
                    // and expanded recursively.
                    Element.MaterialType = PartObjectTypeParser.GetValue(Element.Tipo);
                }

               materialsBOM.Date = Date;
            }

            return materialsBOM;
        }

        /// <summary>
        /// Returns the new element id, or null when the DAL raises a SqlException numbered 44444.
        /// The helper starts no transaction, so the insert runs inside whatever session the mapper
        /// already has.
        /// </summary>
        public int? InsertElemen(MaterialStructure Param)
        {
            return insertElemenOfBOM(Param);
        }

        /// <summary>
        /// Returns false instead of throwing when the update raises a SqlException numbered 44444.
        /// When no session is open, the helper wraps the update in its own transaction and commits
        /// it.
        /// </summary>
        public bool updateElement(MaterialStructure Param)
        {
            return updateElementOfBOM(Param);
        }

        /// <summary>
        /// Cuando eliminamos un elemento del material Structure, también eliminamos todos los sustitutos
        /// </summary>
        /// <param name="IdMaterialStructure"></param>
        public void deleteElement(int IdMaterialStructure)
        {
            // Only IdMaterialStructure is filled in, because both deletes key on that id. The
            // substitutes go first, in their own committed transaction, and the element follows in
            // a second one, so a failure in the second step leaves the element without its
            // substitutes.
            MaterialStructure Param = new MaterialStructure();
            Param.IdMaterialStructure = IdMaterialStructure;
            //Eliminamos todos los sustitutos
            deleteAllMaterialSubstituteByMaterialStructuture(Param);
            //Eliminamos las estructuras de materiales
            deleteElementOfBOM(Param);
        }

        /// <summary>
        /// Returns the substitutes the finder selects. The priority renumbering in deleteSubstitute
        /// relies on the order this query returns them in.
        /// </summary>
        public IList<MaterialSubstitute> selectSubstituteForMaterialStructure(MaterialStructureFinder Param)
        {
            return selectMaterialSubstituteForMaterialStructure(Param);
        }

        /// <summary>
        /// Appends the substitute at the end of the priority order: the current maximum priority
        /// for its element is read first, and the new row gets one more. Example: existing
        /// priorities 1, 2 and 3 give the new row 4; an element with no substitutes yields a null
        /// maximum, so the new row gets 1. Returns the new id, or null when the insert raises a
        /// SqlException numbered 2627.
        /// </summary>
        public int? InsertSubstitute(MaterialSubstitute Param)
        {
            MaterialStructureFinder finder = new MaterialStructureFinder();
            finder.IdMaterialStructure = Param.IdMaterialStructure;

            // The maximum query keys on IdMaterialStructure alone, so Param must already carry the
            // id of the element that owns it.
            int? MaxPriority = SelectMaxPrioriytByIdMaterialStructure(finder);
            //DEPENDIENDO SI TENEMOS ALGUN SUSTITUTO, LE ASIGNAMOS SU PRIORIDAD
            Param.Priority = (MaxPriority == null) ? 1 : MaxPriority.Value + 1;

            return insertMaterialSubstitute(Param);
        }

        public bool updateSubstitute(MaterialSubstitute Param)
        {
            return updateMaterialSubstitute(Param);
        }

        /// <summary>
        /// Removes one substitute and closes the gap, so the priorities run 1..n again. Example:
        /// with priorities 1, 2, 3 and 4, deleting the one at 2 leaves a list holding 1, 3 and 4;
        /// the second entry is rewritten to 2, the third to 3, and the first is left alone.
        /// Renumbering follows list position, so the old order survives only if the query returns
        /// rows sorted by priority.
        /// </summary>
        public void deleteSubstitute(int IdMaterialSubstitute, int IdMaterialStructure)
        {
            MaterialSubstitute Param = new MaterialSubstitute();
            IList<MaterialSubstitute> lst = new List<MaterialSubstitute>();
            MaterialStructureFinder finder = new MaterialStructureFinder();
            //Primero Eliminamos la prioridad de la tabla material substitute
            Param.IdMaterialSubstitute = IdMaterialSubstitute;
            // The delete commits in its own transaction before renumbering starts. The priority
            // updates that follow open no transaction of their own.
            deleteMaterialSubstitute(Param);

            //LUEGO ACTUALIZAMOS AL PRIORIDAD DE LOS MAETRIALES SUSTITUTOS
            finder.IdMaterialStructure = IdMaterialStructure;
            finder.Culture = li.Culture;
            // The finder carries only the element id and the culture, so the element's whole
            // remaining substitute list comes back.
            lst = selectMaterialSubstituteForMaterialStructure(finder);
            for (int i = 0; i <= lst.Count - 1; i++)
            {
                // Only rows whose priority differs from their 1-based position are written, so a
                // list that is already contiguous causes no updates at all.
                if (lst[i].Priority != i + 1)
                {
                    lst[i].Priority = i + 1;
                    updatePriorityMaterialSubstitute(lst[i]);
                }
            }
        }

        /// <summary>
        /// Promotes one substitute to priority 1 and shifts the ones ahead of it down by one. The
        /// finder carries the chosen Priority, and the code treats the returned list as the
        /// substitutes from the top down to the chosen one, with the chosen one last. Example: with
        /// priorities 1, 2 and 3, moving the one at 3 to first turns the old 2 into 3, the old 1
        /// into 2, and sets the old 3 to 1. The list must not be empty, since its last entry is
        /// indexed without a check.
        /// </summary>
        public void MoveFirtsSubstitute(int IdMaterialStructure, int Priority)
        {
            MaterialStructureFinder Param = new MaterialStructureFinder();
            IList<MaterialSubstitute> lst = new List<MaterialSubstitute>();

            //Cambiamos las prioridades de los sustitutos

            Param.IdMaterialStructure = IdMaterialStructure;
            Param.Priority = Priority;
            Param.Culture = li.Culture;
            lst = selectMaterialSubstituteForMaterialStructure(Param);
            //PRIMERO ACTUALIZAMOS LAS PRIORIDADES DE LOS OTROS
            for (int i = lst.Count - 1; i > 0; i--)
            {
                // The loop walks backwards from the end and raises entries 0 to Count-2 by one
                // each. The entry at Count-1 is skipped here and handled after the loop.
                lst[i - 1].Priority = lst[i - 1].Priority + 1;
                updatePriorityMaterialSubstitute(lst[i - 1]);
            }

            //AL FINALIZAR ACTUALIZAMOS LA QUE SE SELECCIONO
            lst[lst.Count - 1].Priority = 1;
            // Each priority change is written by a separate call, and no transaction is begun here
            // to group the whole reorder.
            updatePriorityMaterialSubstitute(lst[lst.Count - 1]);
        }

        /// <summary>
        /// Demotes one substitute to the highest priority and moves the ones after it up by one.
        /// The code treats the returned list as starting with the chosen substitute, followed by
        /// those ranked below it. Example: with priorities 1, 2, 3 and 4, moving the one at 2 to
        /// last turns the list [2, 3, 4] into 4 for the old 2, then 2 for the old 3 and 3 for the
        /// old 4.
        /// </summary>
        public void MoveLastSubstitute(int IdMaterialStructure, int Priority)
        {
            MaterialStructureFinder Param = new MaterialStructureFinder();
            IList<MaterialSubstitute> lst = new List<MaterialSubstitute>();

            //Cambiamos las prioridades de los sustitutos
            Param.IdMaterialStructure = IdMaterialStructure;
            Param.Priority = Priority;
            Param.Culture = li.Culture;

            // The finder keeps IdMaterialStructure, Priority and Culture. It is reused below for
            // the maximum query, which keys on IdMaterialStructure.
            lst = selectMaterialSubstituteForMoveLast(Param);
            //PRIMERO ACTUALIZAMOS LA PRIORIDAD DE LA SELECCIONADA AL MAXIMO

            lst[0].Priority = SelectMaxPrioriytByIdMaterialStructure(Param).Value;

            // The maximum is read before any row changes, so it is the current highest priority.
            // Calling .Value on a null maximum throws InvalidOperationException, so the element
            // must have at least one substitute.
            updatePriorityMaterialSubstitute(lst[0]);

            //LUEGO RESTAMOS LAS PRIORIDADES SUPERIORES
            for (int i = 1; i < lst.Count; i++)
            {
                // Each entry after the first drops by one, filling the slot the chosen substitute
                // left.
                lst[i].Priority = lst[i].Priority - 1;
                updatePriorityMaterialSubstitute(lst[i]);
            }
        }

        /// <summary>
        /// Swaps the chosen substitute with its neighbour: the one at Priority-1 when MoveUp is
        /// true, otherwise the one at Priority+1. Example: moving up the substitute at 3 reads the
        /// one at 2, writes 2 to the chosen row and then 3 to the other. No bounds check is made,
        /// so callers must not move the first entry up or the last one down.
        /// </summary>
        public void MoveUpDown(int IdMaterialStructure, int Priority, bool MoveUp)
        {
            MaterialStructureFinder Param = new MaterialStructureFinder();
            MaterialSubstitute msActual = new MaterialSubstitute();
            MaterialSubstitute msOtro = new MaterialSubstitute();

            //Cambiamos las prioridades de los sustitutos
            Param.IdMaterialStructure = IdMaterialStructure;
            Param.Priority = Priority;
            Param.Culture = li.Culture;

            // Both rows are read before either write. After the first write two rows share a
            // priority, and a lookup by priority would no longer single out one row.
            msActual = selectMaterialSubstituteByPrority(Param);

            // Valor keeps the chosen row's original priority, so the neighbour can receive it
            // after the chosen row has been overwritten.
            int Valor;
            if (MoveUp)
            {
                // The same finder serves the neighbour lookup; only its Priority changes.
                Param.Priority = Priority - 1;
                msOtro = selectMaterialSubstituteByPrority(Param);

                Valor = msActual.Priority;

                //Primero actualizamos a msActual igual msOtro
                msActual.Priority = msOtro.Priority;
                updatePriorityMaterialSubstitute(msActual);

                //Luego actualizamos msOtro al Valor
                msOtro.Priority = Valor;
                updatePriorityMaterialSubstitute(msOtro);
            }
            else
            {
                Param.Priority = Priority + 1;
                msOtro = selectMaterialSubstituteByPrority(Param);

                Valor = msActual.Priority;

                //Primero actualizamos a msActual igual msOtro
                msActual.Priority = msOtro.Priority;
                updatePriorityMaterialSubstitute(msActual);

                //Luego actualizamos msOtro al Valor
                msOtro.Priority = Valor;
                updatePriorityMaterialSubstitute(msOtro);
            }
        }

        /// <summary>
        /// Returns the description of the part given as the parent, read in the culture taken from
        /// li. selectInfoElementOfBOM calls it with an element's child id to fill that element's
        /// Description.
        /// </summary>
        public string GetDescriptionMaterial(int IdPartModel)
        {
            MaterialStructureFinder Finder = new MaterialStructureFinder();
            Finder.Culture = li.Culture;
            Finder.IdPartModelParent = IdPartModel;
            return selectDescriptionParent(Finder);
        }

        public MaterialSubstitute selectSubstituteByID(MaterialStructureFinder Finder)
        {
            return selectMaterialSubstituteByID(Finder);
        }

        /// <summary>
        /// Ends the open period of an existing element before a new one starts. The DAL returns
        /// existing elements matching Param's part number and parent. The first one, in returned
        /// order, that starts before Param gets its EndDate set to the day before Param.StartDate
        /// and is saved, and then the loop stops. Example: an existing element starting on day 3
        /// and a new one starting on day 10 leave the existing one ending on day 9. When no element
        /// starts earlier, nothing changes.
        /// </summary>
        public void ValidElement(MaterialStructure Param)
        {
            // This DAL gets no Map, so the select and the update here are not routed through the
            // mapper that the other helpers use.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            IList<MaterialStructure> lst = new List<MaterialStructure>();

            lst = daoMaterialStructure.SelectElementsOfBOMByPartNumberAndParent(Param);

            if (lst.Count > 0)
            {
                foreach (MaterialStructure Element in lst)
                {
                    // The comparison is strict: an element starting on the same day as Param is
                    // not closed.
                    if (Element.StartDate < Param.StartDate)
                    {
                        DateTime StartDate = Param.StartDate.AddDays(-1);
                        Element.EndDate = StartDate;
                        daoMaterialStructure.updateElementOfBOM(Element);
                        // At most one earlier element is closed per call: the first one the query
                        // returned.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Validates a BOM XML document against the database and annotates it. A BomProcess is
        /// checked only if its first MaterialStructure passes ValidateElementOfBOM; every
        /// MaterialStructure in it then has its company, product model, child part or model, and
        /// optional End_Date resolved, and each failure appends a LogText under a Log element
        /// inside that MaterialStructure. The caller's document is replaced with the annotated
        /// tree, and a Result element holding OK or the text of the first LogText is appended under
        /// Root. Processing stops after the first BomProcess that produced an error.
        /// </summary>
        public XmlDocument ValidBOMbyXML(XmlDocument DocumentXMLBOM)
        {
            XElement xeLog = new XElement("Log");
            XElement xeLogText;
            string strCompany, strPartNumber, strMaterialType;
            int intIDCompany, intIdPartModelParent, intIdPartModelChild;
            bool bErrorFlag = false, bDateTimeFormatFlag = true;

            // The input is reloaded through XmlDataDocument and an XmlNodeReader into an
            // XDocument, so the LINQ to XML edits below work on a copy built from OuterXml rather
            // than on DocumentXMLBOM itself.
            XmlDataDocument xmlDoc = new XmlDataDocument();
            xmlDoc.LoadXml(DocumentXMLBOM.OuterXml);

            XDocument document = XDocument.Load(new XmlNodeReader(xmlDoc));
            XElement root = document.Element("Root");

            // root is null when the document element is not named Root, and this query would then
            // throw.
            var items = from BomProcess in root.Elements("BomProcess")
                        select BomProcess;
            foreach (var item in items)
            {
                // Only the first MaterialStructure of a BomProcess decides whether the whole
                // process is checked. ValidateElementOfBOM can also delete stored rows as a side
                // effect when it finds that entry superseded, or matched by entries marked for
                // deletion.
                if (ValidateElementOfBOM(item.Element("MaterialStructure"), root, this.li))
                {
                    var subitems = from MaterialStructure in item.Elements("MaterialStructure")
                                   select MaterialStructure;
                    //Loop through MaterialStructure child XElements
                    foreach (var subitem in subitems)
                    {
                        //Identificamos la compañia al que pertenece el modelo principal
                        strCompany = subitem.Attribute("IdCompany").Value;
                        // The IdCompany attribute is resolved through SelectObjLocationByNumber
                        // with the type code C, and an IdEntidad of -1 marks an unknown company. A
                        // new UbicacionBLL is created for every entry.
                        UbicacionBLL bllLocation = new UbicacionBLL(li);
                        Ubicacion ubiLocation = new Ubicacion();
                        ubiLocation = bllLocation.SelectObjLocationByNumber(strCompany, "C");
                        intIdPartModelParent = ubiLocation.IdEntidad;
                        // intIdPartModelParent briefly holds the company id and is overwritten
                        // with the model id below, so its meaning changes within this block.
                        if (intIdPartModelParent == -1)
                        {
                            bErrorFlag = true;
                            xeLogText = new XElement("LogText",
                                                     Resources.LogMessages.InvalidCompany + ": " +
                                                     subitem.Attribute("IdCompany").Value + "|");
                            xeLog.Add(xeLogText);
                            // xeLog is one element shared by every entry. The first failing entry
                            // receives the element itself, so every later message also shows up
                            // there; after that, xeLog has a parent and LINQ to XML attaches a
                            // copy on each later Add, carrying all messages gathered so far.
                            subitem.Add(xeLog);
                        }
                        else
                        {
                            intIDCompany = intIdPartModelParent;
                            //Identificamos el modelo principal
                            strPartNumber = subitem.Attribute("IdProduct").Value;
                            try
                            {
                                // An exception from the web-service check is recorded as a LogText
                                // but does not end this entry; only the -1 test below decides
                                // whether to give up on it.
                                intIdPartModelParent = WebServiceValidation.ValidModelNumber(intIDCompany,
                                                                                             strPartNumber);
                            }
                            catch (Exception exc)
                            {
                                bErrorFlag = true;
                                xeLogText = new XElement("LogText",
                                                         exc.Message);
                                xeLog.Add(xeLogText);
                                subitem.Add(xeLog);
                            }
                            if (intIdPartModelParent == -1)
                            {
                                bErrorFlag = true;
                                xeLogText = new XElement("LogText",
                                                         Resources.LogMessages.InvalidModelNumber + ": " +
                                                         subitem.Attribute("IdProduct").Value + "|");
                                xeLog.Add(xeLogText);
                                subitem.Add(xeLog);
                                // The break leaves the MaterialStructure loop for this BomProcess,
                                // and the bErrorFlag test after that loop then leaves the
                                // BomProcess loop too.
                                break;
                            }
                            //Identificamos el componente hijo
                            intIdPartModelChild = intIdPartModelParent;
                            strPartNumber = subitem.Attribute("IdPart").Value;
                            strMaterialType = subitem.Attribute("MaterialType").Value;
                            // Entries typed HALB are looked up as models and every other type as
                            // parts. The resolved id lands in intIdPartModelParent, which the -1
                            // check below reads.
                            if (strMaterialType == "HALB")
                            {
                                try
                                {
                                    intIdPartModelParent = WebServiceValidation.ValidModelNumber(intIDCompany,
                                                                                                 strPartNumber);
                                }
                                catch (Exception exc)
                                {
                                    bErrorFlag = true;
                                    xeLogText = new XElement("LogText",
                                                             exc.Message);
                                    xeLog.Add(xeLogText);
                                    subitem.Add(xeLog);
                                }
                            }
                            else
                            {
                                try
                                {
                                    intIdPartModelParent = WebServiceValidation.ValidPartNumber(intIDCompany,
                                                                                                 strPartNumber);
                                }
                                catch (Exception exc)
                                {
                                    bErrorFlag = true;
                                    xeLogText = new XElement("LogText",
                                                             exc.Message);
                                    xeLog.Add(xeLogText);
                                    subitem.Add(xeLog);
                                }
                            }
                            if (intIdPartModelParent == -1)
                            {
                                bErrorFlag = true;
                                xeLogText = new XElement("LogText",
                                                         Resources.LogMessages.InvalidCompanyPartNumber + ": " +
                                                         subitem.Attribute("IdPart").Value);
                                xeLog.Add(xeLogText);
                                subitem.Add(xeLog);
                            }
                            else
                            {
                                // bDateTimeFormatFlag alone decides the final Result. It is
                                // cleared here when the child resolves after an earlier error in
                                // the run, and further down when End_Date fails to parse.
                                if (bErrorFlag == true && bDateTimeFormatFlag == true)
                                    bDateTimeFormatFlag = false;
                            }

                            #region
                            DateTime datetime;
                            if (subitem.Attribute("End_Date") != null)
                            {
                                // An End_Date equal to the literal 0000-00-00 is accepted without
                                // parsing; any other value must parse with DateTime.TryParse under
                                // the current culture.
                                if (subitem.Attribute("End_Date").Value != "0000-00-00")
                                {
                                    if (!DateTime.TryParse(subitem.Attribute("End_Date").Value, out datetime))
                                    {
                                        bErrorFlag = true;
                                        // The resource text is filled by replacing the {0}, {1}
                                        // and {2} placeholders with the product, the part and the
                                        // rejected date. Plain Replace is used, so any other
                                        // braces in the text are left as they are.
                                        xeLogText = new XElement("LogText",
                                                                 Resources.LogMessages.InvalidDateTimeBOM
                                                                 .Replace("{0}", subitem
                                                                                     .Attribute("IdProduct").Value)
                                                                 .Replace("{1}", subitem
                                                                                     .Attribute("IdPart").Value)
                                                                 .Replace("{2}", subitem
                                                                                     .Attribute("End_Date").Value));
                                        xeLog.Add(xeLogText);
                                        subitem.Add(xeLog);
                                        bDateTimeFormatFlag = false;
                                    }
                                }
                            }
                            #endregion
                        }//END if if (intIdPartModelParent != -1) 
                    }
                    // After the inner loop, any error skips all remaining BomProcess elements.
                    if (bErrorFlag)
                    {
                        break;
                    }
                }
            }
            if (bDateTimeFormatFlag)
            {
                // Passing root, which still belongs to document, to a new XDocument attaches a
                // copy. Its string is then loaded into DocumentXMLBOM, replacing the caller's
                // content with the annotated tree.
                XDocument auxdoc = new XDocument(root);
                DocumentXMLBOM.LoadXml(auxdoc.ToString());
                // The Result element is created in DocumentXMLBOM and appended under Root, so
                // callers read the outcome from Root/Result.
                XmlNode child = DocumentXMLBOM.CreateElement("Result");
                child.InnerText = "OK";
                DocumentXMLBOM.SelectSingleNode("Root").AppendChild(child);
            }
            else
            {
                XDocument auxdoc = new XDocument(root);
                DocumentXMLBOM.LoadXml(auxdoc.ToString());
                // The first LogText in document order supplies the Result text. Every path that
                // clears bDateTimeFormatFlag has appended a LogText first, so this node is present
                // here.
                XmlNode nodeWithLog = DocumentXMLBOM.SelectSingleNode("descendant::LogText");
                string strErrorDescription = nodeWithLog.InnerText;
                XmlNode child = DocumentXMLBOM.CreateElement("Result");
                child.InnerText = strErrorDescription;
                DocumentXMLBOM.SelectSingleNode("Root").AppendChild(child);
            }
            return DocumentXMLBOM;
        }
        /// <summary>
        /// Decides whether an XML entry is the current version of its item. Entries with
        /// DeleteIndicator X are rejected at once. Otherwise the later-starting, undeleted entries
        /// with the same InheritedItem are ordered by start date: if there are none, an entry
        /// starting in the future is rejected and one already started is checked against deleted
        /// twins; if there are some, the entry is superseded, and its stored rows deleted, when the
        /// next start already lies in the past. Example: own start day 1, next start day 5, today
        /// day 10 gives false plus a delete; a next start of day 15 gives true.
        /// </summary>
        public bool ValidateElementOfBOM(XElement ElementToValidate, XElement Root, LoginInfo li)
        {
            bool flag;
            // This entry may lack DeleteIndicator, but the query below reads InheritedItem,
            // Start_Date and DeleteIndicator on sibling entries. A missing attribute on any entry
            // the filter reaches causes a NullReferenceException.
            XAttribute DeleteIndicator = ElementToValidate.Attribute("DeleteIndicator");
            if (DeleteIndicator != null)
            {
                if (DeleteIndicator.Value == "X")
                    return false;
            }
            // Start_Date values are parsed with DateTime.Parse under the current culture each time
            // the query runs. The query is deferred and runs twice: once for Count and again for
            // First.
            var Items = from MaterialStructure_ in Root.Elements("BomProcess").Elements("MaterialStructure")
                        where MaterialStructure_.Attribute("InheritedItem").Value == ElementToValidate.Attribute("InheritedItem").Value
                        && DateTime.Parse(MaterialStructure_.Attribute("Start_Date").Value) > DateTime.Parse(ElementToValidate.Attribute("Start_Date").Value)
                        && MaterialStructure_.Attribute("DeleteIndicator").Value == ""
                        orderby DateTime.Parse(MaterialStructure_.Attribute("Start_Date").Value)
                        select MaterialStructure_;
            // When no later undeleted version exists, the entry counts only if it has already
            // started.
            if (Items.Count() == 0)
            {
                if (DateTime.Parse(ElementToValidate.Attribute("Start_Date").Value) > System.DateTime.Now)
                    flag = false;
                else
                    flag = ValidateElementExist(ElementToValidate, Root, li);
            }
            else
            {
                XElement element = Items.First();
                XAttribute attribute = element.Attribute("Start_Date");
                XAttribute attribute2 = ElementToValidate.Attribute("Start_Date");
                DateTime time = DateTime.Parse(attribute2.Value);
                DateTime time2 = DateTime.Parse(attribute.Value);
                // time < time2 always holds for the entries the query returns, so the outcome
                // depends only on whether the later version started before now.
                if ((time < time2) && (time2 < System.DateTime.Now))
                {
                    flag = false;
                    // The superseded entry's stored rows are deleted here, as a side effect of
                    // validation.
                    DeleteElement(ElementToValidate, li);
                }
                else
                    flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Looks for entries with the same Item and InheritedItem that are marked DeleteIndicator
        /// X. With none, the entry is valid. Otherwise the stored rows that each marked entry
        /// describes are deleted, and the entry is rejected.
        /// </summary>
        private bool ValidateElementExist(XElement elementToValidate, XElement Root, LoginInfo li)
        {
            var Items = from MaterialStructure_ in Root.Elements("BomProcess").Elements("MaterialStructure")
                        where MaterialStructure_.Attribute("Item").Value == elementToValidate.Attribute("Item").Value
                        && MaterialStructure_.Attribute("InheritedItem").Value == elementToValidate.Attribute("InheritedItem").Value
                        && MaterialStructure_.Attribute("DeleteIndicator").Value == "X"
                        select MaterialStructure_;
            if (Items.Count() == 0)
                return true;
            foreach (var item in Items)
            {
                DeleteElement(item, li);
            }
            return false;
        }
        /// <summary>
        /// Deletes the stored BOM rows that an XML entry describes. The company number is resolved
        /// outside any try block, so a failure there propagates; failures resolving the product
        /// model or the child silently skip the delete. The child is resolved as a model for HALB
        /// entries and as a part otherwise. Rows matching company, parent, child, start date and
        /// item are then selected and removed one by one.
        /// </summary>
        private void DeleteElement(XElement ElementToDelete, LoginInfo li)
        {
            IList<MaterialStructure> items = new List<MaterialStructure>();
            MaterialStructureFinder finder = new MaterialStructureFinder();
            // A separate MaterialStructureBLL, built from the li parameter, performs the select
            // and the deletes.
            MaterialStructureBLL bll = new MaterialStructureBLL(li);
            int intIDResult;
            bool bIDCompany = true;
            bool bIDModelParent = true;
            string strCompany;
            strCompany = ElementToDelete.Attribute("IdCompany").Value;
            intIDResult = WebServiceValidation.ValidCompanyXNumber(strCompany);
            finder.IdCompany = intIDResult;
            string strModel = ElementToDelete.Attribute("IdProduct").Value;
            try
            {
                intIDResult = WebServiceValidation.ValidModelNumber(finder.IdCompany.Value, strModel);
                finder.IdPartModelParent = intIDResult;
            }
            catch (Exception exc)
            {
                bIDModelParent = false;
            }
            if (bIDModelParent)
            {
                string strNumberPart = ElementToDelete.Attribute("IdPart").Value;
                string strMaterialType = ElementToDelete.Attribute("MaterialType").Value;
                try
                {
                    if (strMaterialType == "HALB")
                        intIDResult = WebServiceValidation.ValidModelNumber(finder.IdCompany.Value,
                                                                            strNumberPart);
                    else
                        intIDResult = WebServiceValidation.ValidPartNumber(finder.IdCompany.Value,
                                                                           strNumberPart);
                }
                catch (Exception exc)
                {
                    bIDCompany = false;
                }
                if (bIDCompany)
                {
                    finder.IdPartModel = intIDResult;
                    finder.StartDate = System.DateTime.Parse(ElementToDelete.Attribute("Start_Date").Value);
                    // The stored Item is matched against InheritedItem, not against the Item
                    // attribute. int.Parse throws on an empty or non-numeric value.
                    finder.Item = int.Parse(ElementToDelete.Attribute("InheritedItem").Value);
                    items = bll.Select(finder);
                    foreach (MaterialStructure item in items)
                    {
                        // deleteElement removes each row's substitutes before the row, each step
                        // in its own transaction.
                        bll.deleteElement(item.IdMaterialStructure);
                    }
                }
            }
        }

        /// <summary>
        /// Checks a new element against existing ones with the same part number and parent. It
        /// returns the latest end date the new element may have, or null when no existing element
        /// limits it. Every existing element is tested, and the last one that sets DateMax wins.
        /// Existing elements that start before Param are instead closed through ValidElement.
        /// </summary>
        public DateTime? ValidateElementBeforeInsert(MaterialStructure Param)
        {
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            IList<MaterialStructure> lst = new List<MaterialStructure>();
            DateTime? DateMax = null;

            lst = daoMaterialStructure.SelectElementsOfBOMByPartNumberAndParent(Param);
            if (lst.Count > 0)
            {
                foreach (MaterialStructure Element in lst)
                {
                    // Case for an open-ended new element: it must end the day before any existing
                    // element that starts after it, or that still runs past its start. In C#,
                    // comparing against a null Element.EndDate yields false, so an open-ended
                    // existing element counts here only through its start. Example: new start day
                    // 10 and existing start day 15 give DateMax day 14.
                    if ((Param.EndDate == null && (Param.StartDate < Element.StartDate 
                         || Param.StartDate < Element.EndDate)))
                    {
                        DateMax = Element.StartDate.AddDays(-1);
                    }

                    // Case where both elements have an end date: an existing element that starts
                    // after Param, and ends after Param's start, caps Param at the day before it.
                    if (Param.EndDate != null && Element.EndDate != null 
                        && Element.StartDate > Param.StartDate
                        && Element.EndDate > Param.StartDate)
                    {
                        DateMax = Element.StartDate.AddDays(-1);
                    }

                    // Case where both have end dates and the existing element starts first:
                    // ValidElement re-reads the elements and ends the first earlier one on the day
                    // before Param's start. The call repeats for every such element in the loop.
                    if (Param.EndDate != null && Element.EndDate != null
                        && Element.StartDate < Param.StartDate)
                    {
                        ValidElement(Param);
                    }

                    // Case where the new element has an end date and the existing one is
                    // open-ended: a later existing start caps Param, and an earlier one is closed
                    // through ValidElement. Equal start dates match neither branch.
                    if (Param.EndDate != null && Element.EndDate == null)
                    {
                        if (Element.StartDate > Param.StartDate)
                        {
                            DateMax = Element.StartDate.AddDays(-1);
                        }
                        if (Element.StartDate < Param.StartDate)
                        {
                            ValidElement(Param);
                        }
                    }
                }
            }

            // null means no existing element caps Param.
            return DateMax;
        }

        /// <summary>
        /// Selecciona los elementos de la lista de materiales según el componente principal y una fecha
        /// </summary>
        /// <param name="Finder.IdPartModelParent">Componente principal de la estructura de materiales, es obligatorio</param>
        /// <param name="Finder.IdCompany">IdCompany por seguridad</param>
        /// <param name="Finder.DateMax">Lista de materiales para la fecha máxima</param>
        /// <returns>Un Objeto de Tipo BillOfMaterials</returns>
        private IList<MaterialStructure> selectElementsOfBOM(MaterialStructureFinder Finder)
        {
            // Map is set to the shared mapper before the query. A read failure rolls that session
            // back before rethrowing, discarding any uncommitted work of the caller.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                return daoMaterialStructure.selectElementsOfBOM(Finder);

            }
            catch (Exception ex)
            {
                // IsSessionStarted is checked first, so RollBackTransaction is called only when a
                // session is actually open.
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Select de la tabla Material structure
        /// </summary>
        /// <param name="Finder"> 
        /// IdMaterialStructure = para buscar por este campo, 
        /// IdCompany = Por seguridad,
        /// IdPartModel = Obligatorio
        /// StartDate = Obligatorio
        /// Item = Obligatorio
        /// </param>
        /// <returns></returns>
        public MaterialStructure selectMaterialStructure(MaterialStructureFinder Finder)
        {
            // Reads one element using the finder's fields. No transaction is started for this
            // read, but a failure still rolls back any open mapper session.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                return daoMaterialStructure.selectMaterialStructure(Finder);

            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Este metodo llena los datos de la cantidad y la u/m de medida
        /// </summary>
        /// <param name="Finder"></param>
        /// <returns></returns>
        public MaterialStructure selectMaterialStructureDataMass(MaterialStructureFinder Finder)
        {
            // Same rollback-then-rethrow pattern as the other readers; no transaction is opened.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                return daoMaterialStructure.selectMaterialStructureDataMass(Finder);

            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Insertar en la tabla material structure
        /// </summary>
        /// <param name="Param.IdMaterialStructure">Identificador de esta tabla</param>
        /// <param name="Param.IdCompany">Compañía dueña de la BOM</param>
        /// <param name="Param.IdPartModel">Parte o modelo al que va colocar en la estructura de materiales</param>
        /// <param name="Param.IdPartModelParent">Parte modelo principal</param>
        /// <param name="Param.RequiredQty">Cantidad requerida de material</param>
        /// <param name="Param.WasteQty">Cantidad de desperdicio de material</param>
        /// <param name="Param.StartDate">Fecha inicial del material</param>
        /// <param name="Param.ScrapQty">Cantidad de merma de material</param>
        /// <param name="Param.Item">Este valor se calcula</param>
        private int? insertElemenOfBOM(MaterialStructure Param)
        {
            // Starts no transaction of its own, so the insert becomes part of any session the
            // mapper already holds and is committed by whoever owns that session.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                return daoMaterialStructure.insertElemenOfBOM(Param);
            }
            catch (SqlException sqlexc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                // After the rollback, a SqlException numbered 44444 becomes a null id.
                // InsertElemen passes that null on, and
                // insertUpdateMaterialStructureAndMaterialSubstituteByLists calls .Value on it,
                // which throws.
                if (sqlexc.Number == 44444)
                    return null;

                throw sqlexc;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Actualizar Material structure
        /// </summary>
        /// <param name="Param.IdMaterialStructure">Identificador de esta tabla</param>
        /// <param name="Param.IdCompany">Compañía dueña de la BOM</param>
        /// <param name="Param.IdPartModel">Parte o modelo al que va colocar en la estructura de materiales</param>
        /// <param name="Param.IdPartModelParent">Parte modelo principal</param>
        /// <param name="Param.RequiredQty">Cantidad requerida de material</param>
        /// <param name="Param.WasteQty">Cantidad de desperdicio de material</param>
        /// <param name="Param.StartDate">Fecha inicial del material</param>
        /// <param name="Param.ScrapQty">Cantidad de merma de material</param>
        /// <param name="Param.Item">Este valor se calcula</param>
        private bool updateElementOfBOM(MaterialStructure Param)
        {
            // Opens, uses and commits its own transaction only when the mapper has no session.
            // Inside an existing session it just runs the update and leaves commit or rollback to
            // the session's owner.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                if (!mapper.IsSessionStarted)
                {
                    mapper.BeginTransaction();
                    daoMaterialStructure.updateElementOfBOM(Param);
                    mapper.CommitTransaction();
                }
                else
                {
                    daoMaterialStructure.updateElementOfBOM(Param);
                }
                return true;
            }
            catch (SqlException sqlexc)
            {
                // A SqlException numbered 44444 returns false to the caller instead of
                // propagating.
                if (sqlexc.Number == 44444)
                    return false;

                throw sqlexc;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Actualizar parent de estructura de material
        /// </summary>
        /// <param name="Param.IdMaterialStructure">Identificador de esta tabla</param>
        /// <param name="Param.IdPartModel">Parte o modelo al que va colocar en la estructura de materiales</param>
        /// <param name="Param.IdMaterialStructure">Identificador de esta tabla</param>
        public bool updateParentOfMaterialStructure(MaterialStructure Param)
        {
            // Unlike updateElementOfBOM, this begins a transaction without checking for an open
            // session, and commits right after the update.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                daoMaterialStructure.updateParentOfMaterialStructure(Param);
                mapper.CommitTransaction();
                return true;
            }
            catch (SqlException sqlexc)
            {
                //Ya existe ese registro en la base de datos
                if (sqlexc.Number == 44444)
                    return false;

                throw sqlexc;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Eliminar estructura de material
        /// </summary>
        /// <param name="IdMaterialStructure">Identificador de esta tabla</param>
        private void deleteElementOfBOM(MaterialStructure Param)
        {
            // The delete runs in its own transaction and commits at once. deleteElement calls it
            // only after the substitutes are gone.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                daoMaterialStructure.deleteElementOfBOM(Param);
                mapper.CommitTransaction();

            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Selecciona los elementos de la lista de materiales según el componente principal y una fecha
        /// </summary>
        /// <param name="Finder.IdMaterialStructure">Componente principal de la estructura de materiales, es obligatorio</param>
        /// <returns>Un Objeto de Tipo BillOfMaterials</returns>
        private IList<MaterialSubstitute> selectMaterialSubstituteForMaterialStructure(MaterialStructureFinder Param)
        {
            // This DAL is created without setting Map, unlike the other helpers, yet a failure
            // still rolls back the mapper session.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            try
            {
                return daoMaterialStructure.selectMaterialSubstituteForMaterialStructure(Param);

            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Insert Material Substitute
        /// </summary>
        /// <param name="Param.IdMaterialStructure">Identificador de la tabla Material Structure</param>
        /// <param name="Param.IdPartModel">Parte modelo de sutituir el Material Structure, es obligatorio</param>
        /// <param name="Param.RequiredQty">Cantidad Requerida del substituto</param>
        /// <param name="Param.ScrapQty">Merma del substituto</param>
        /// <param name="Param.Priority">Prioridad de utilizacion del sustituto</param>
        private int? insertMaterialSubstitute(MaterialSubstitute Param)
        {
            // The insert runs without a transaction of its own. A SqlException numbered 2627 rolls
            // back any open session and yields null, which InsertSubstitute returns unchanged.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                return daoMaterialStructure.insertMaterialSubstitute(Param);
            }
            catch (SqlException sqlexc)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                if (sqlexc.Number == 2627)
                    return null;

                throw sqlexc;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Update Material Substitute
        /// </summary>
        /// <param name="Param.IdMaterialSubtitute">Identificador de la tabla Material Substitute</param>
        /// <param name="Param.IdMaterialStructure">Identificador de la tabla Material Structure</param>
        /// <param name="Param.IdPartModel">Parte modelo de sutituir el Material Structure, es obligatorio</param>
        /// <param name="Param.RequiredQty">Cantidad Requerida del substituto</param>
        /// <param name="Param.ScrapQty">Merma del substituto</param>
        private bool updateMaterialSubstitute(MaterialSubstitute Param)
        {
            // Always begins and commits its own transaction. A SqlException numbered 2627 rolls
            // back and returns false.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;

            try
            {
                mapper.BeginTransaction();
                daoMaterialStructure.updateMaterialSubstitute(Param);
                mapper.CommitTransaction();
                return true;
            }
            catch (SqlException sqlexc)
            {
                if ( mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                //Ya existe ese registro en la base de datos
                if (sqlexc.Number == 2627)
                    return false;

                throw sqlexc;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Delete Material Substitute
        /// </summary>
        /// <param name="Param.IdMaterialSubtitute">Identificador de la tabla Material Substitute</param>
        /// 
        private void deleteMaterialSubstitute(MaterialSubstitute Param)
        {
            // Deletes a single row, keyed by IdMaterialSubstitute, in its own committed
            // transaction.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                daoMaterialStructure.deleteMaterialSubstitute(Param);
                mapper.CommitTransaction();

            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Delete all Material Substitute
        /// </summary>
        /// <param name="Param.IdMaterialSubtitute">Identificador de la tabla Material Substitute</param>
        /// 
        private void deleteAllMaterialSubstituteByMaterialStructuture(MaterialStructure Param)
        {
            // Removes every substitute of the element given by Param.IdMaterialStructure in one
            // committed transaction. deleteElement relies on this running before the element
            // itself is deleted.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                daoMaterialStructure.deleteAllMaterialSubstituteByMaterialStructuture(Param);
                mapper.CommitTransaction();

            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }
        /// <summary>
        /// Retorna la descripcion correspondiente a un idParteModelo
        /// </summary>
        /// <param name="Finder.IdPartParent/param>
        /// <param name="Finder.Culture/param>

        private string selectDescriptionParent(MaterialStructureFinder Finder)
        {
            // Reader behind GetDescriptionMaterial. It returns whatever string the DAL yields for
            // the finder's parent id and culture.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                return daoMaterialStructure.selectDescriptionParent(Finder);

            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Retorna un Objeto de Material Structure
        /// </summary>
        /// <param name="Finder.IdPartParent/param>
        /// <param name="Finder.IdPartModel/param>
        /// <param name="Finder.StartDate/param>
        /// <param name="Finder.Culture/param>

        public MaterialStructure selectInfoElementOfBOM(MaterialStructureFinder Finder)
        {
            // Completes the element the DAL returns: MaterialType comes from Tipo, and Description
            // is looked up with the element's own IdPartModel. If the DAL returns null, the
            // property access throws and, like any failure here, rolls back the mapper session.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            MaterialStructure ms = new MaterialStructure();
            daoMaterialStructure.Map = mapper;
            try
            {
                ms = daoMaterialStructure.selectInfoElementOfBOM(Finder);
                //Seteanmos los campos de Model/Part
                ms.MaterialType = PartObjectTypeParser.GetValue(ms.Tipo);
                ms.Description = GetDescriptionMaterial(ms.IdPartModel);
                return ms;
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }
        /// <summary>
        /// Retorna la prioridad mas alta de los sustitutos de un materialstructure
        /// </summary>
        /// <param name="Finder.IdMaterialStructure/param>
        private int? SelectMaxPrioriytByIdMaterialStructure(MaterialStructureFinder Finder)
        {
            // A null result means the element has no substitutes. InsertSubstitute maps null to
            // priority 1, whereas MoveLastSubstitute requires a value.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                return daoMaterialStructure.SelectMaxPrioriytByIdMaterialStructure(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }
        /// <summary>
        /// Actualiza la informacion de los sustitutos con la nueva prioridad
        /// </summary>
        /// <param name="Param.IdMaterialStructure/param>
        /// <param name="Param.IdMaterialSubstitute/param>
        /// <param name="Param.Priority/param>

        private void updatePriorityMaterialSubstitute(MaterialSubstitute Param)
        {
            // Writes one priority without beginning or committing a transaction, so a reorder made
            // of several such calls is not grouped as a unit here.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                daoMaterialStructure.updatePriorityMaterialSubstitute(Param);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }
        /// <summary>
        /// Selecciona la informacion de un sustituto
        /// </summary>
        /// <param name="Finder.IdMaterialStructure/param>
        /// <param name="Finder.IdMaterialSubstitute /param>
        private MaterialSubstitute selectMaterialSubstituteByID(MaterialStructureFinder Finder)
        {
            // Reads a single substitute by the ids the finder carries.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                return daoMaterialStructure.selectMaterialSubstituteByID(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Retorna una lista de material substitute del eleemnto pero sin el elemento que se le va a cambiar la prioridad
        /// </summary>
        /// <param name="Finder.IdMaterialStructure/param>
        /// <param name="Finder.Priority/param>
        private IList<MaterialSubstitute> selectMaterialSubstituteForMoveLast(MaterialStructureFinder Finder)
        {
            // Supplies the list that MoveLastSubstitute rewrites; that method treats the first
            // entry as the substitute being moved.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                return daoMaterialStructure.selectMaterialSubstituteForMoveLast(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Retorna un registro de material substitute segun su prioridad
        /// </summary>
        /// <param name="Finder.IdMaterialStructure/param>
        /// <param name="Finder.Priority/param>
        private MaterialSubstitute selectMaterialSubstituteByPrority(MaterialStructureFinder Finder)
        {
            // Returns the substitute at the finder's Priority for the element. MoveUpDown calls it
            // once for the chosen row and once for its neighbour.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                return daoMaterialStructure.selectMaterialSubstituteByPrority(Finder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Console Application - BOM Transfer, obtiene la fecha más reciente del log en BD.
        /// </summary>
        /// <param name="idCompaniaOBRILIO"></param>

        public DateTime? GetDateLogOBRILIO(string idCompaniaOBRILIO)
        {
            // Returns the most recent OBRILIO log date stored for the company number. Read-only,
            // with the usual rollback on failure.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                return daoMaterialStructure.SelectLogOBRILIOMostRecentDateByCompany(idCompaniaOBRILIO);

            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Console Application - BOM Transfer, Inserta log en BD.
        /// </summary>
        /// <param name="idCompaniaOBRILIO"></param>

        public void AddLogOBRILIO(string idCompaniaOBRILIO)
        {
            // Inserts a log row for the company number. The insert is not wrapped in a transaction
            // here; ConfirmLogOBRILIO later updates the most recent row.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                daoMaterialStructure.InsertLogOBRILIONotConfirmedWithCurrentDate(idCompaniaOBRILIO);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Console Application - BOM Transfer, confirma el log más reciente en BD.
        /// </summary>
        /// <param name="idCompaniaOBRILIO"></param>

        public void ConfirmLogOBRILIO(string idCompaniaOBRILIO)
        {
            // Updates the most recent log row for the company number, again without opening a
            // transaction.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                daoMaterialStructure.UpdateLogOBRILIOMostRecentConfirmed(idCompaniaOBRILIO);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Returns the elements the finder selects by maximum date. It calls a different DAL method
        /// from the private reader that GetBillOfMaterials uses.
        /// </summary>
        public IList<MaterialStructure> SelectElementsOfBOMByMaxDate(MaterialStructureFinder Finder)
        {
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                return daoMaterialStructure.SelectElementsOfBOMByMaxDate(Finder);

            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Console Application - BOM Transfer, Get MaterialSubstitute.
        /// </summary>
        /// <param name="param"></param>
        /// <param name="param.IdMaterialStructure"></param>
        /// <param name="param.RequiredQty"></param>
        /// <param name="param.ScrapQty"></param>
        public IList<MaterialSubstitute> selectMaterialSubstitute(MaterialSubstitute param)
        {
            // Lists the substitutes matching the given MaterialSubstitute. The list import passes
            // the element id, part and quantities to find an existing match, while GetXML passes
            // only the element id, with both quantities set to -1.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                return daoMaterialStructure.selectMaterialSubstitute(param);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        /// <summary>
        /// Console Application - BOM Transfer, Actualiza flag en BD.
        /// </summary>
        /// <param name="param"></param>
        public void UpdateERPEnable(MaterialStructure param)
        {
            // Writes the flag in its own committed transaction.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            daoMaterialStructure.Map = mapper;
            try
            {
                mapper.BeginTransaction();
                daoMaterialStructure.UpdateERPEnable(param);
                mapper.CommitTransaction();
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();

                throw ex;
            }
        }

        #region wsTransferenceBOM

        /// <summary>
        /// Método específico para componente de servicios OBRILIO para realizar la recepción del XML 
        /// del BOM y el proceso de inserción en la tabla correspondiente.
        /// </summary>
        /// <returns></returns>
        public ResultObjects LoadXML(XmlDocument XMLDoc, int idLogWebService, LoginInfo objLoginInfo, WSTransferParam objWSTransferParam)
        {
            // Imports a BOM XML document. Entries are read in order and grouped by consecutive
            // company and product; each valid entry and its substitutes are queued. A group is
            // written through insertUpdateMaterialStructureAndMaterialSubstituteByLists when the
            // next group starts or when the entry counter reaches the number of BomProcess
            // elements, unless an error was logged for that group, in which case its queue is
            // dropped. Errors go to LogText lines in the document, to the web-service log when
            // idLogWebService is positive, and to objWSTransferParam.ErrorFlag. Only the first BOM
            // element is processed.
            XmlV2Class.BillOfMaterials.BillOfMaterials2 XMLFile = XmlV2Class.BillOfMaterials.BillOfMaterials2.LoadFromString(XMLDoc.OuterXml);

            XmlV2Class.BillOfMaterials.BOMType BOM = XMLFile.BOM.First;
            XmlV2Class.BillOfMaterials.Log XELog;

            // The first Log2 is reused when present, otherwise one is appended. It is removed
            // again at the end if no LogText was added.
            if (BOM.Log2.Exists)
            {
                XELog = BOM.Log2.First;
            }
            else
            {
                XELog = BOM.Log2.Append();
            }

            ResultObjects objResultObjectsBOMReturn = new ResultObjects();

            MaterialStructure materialStructure = new MaterialStructure();

            MaterialSubstitute materialStructureSubstitute = new MaterialSubstitute();

            IList<MaterialStructure> lstMaterialStructureToInsertUpdateErrors = new List<MaterialStructure>();
            IList<MaterialSubstitute> lstMaterialSubstituteInsertUpdateErrors = new List<MaterialSubstitute>();

            string strCompany, strNumberPart, strMaterialType = null;
            int intIDResult = -1;

            //Bool's
            bool bErrorFlag = false;
            // bStandbyFlag starts true but is cleared at the top of each entry. It becomes true
            // again only when the company lookup throws, which skips the part and model checks for
            // that entry.
            bool bStandbyFlag = true;

            //Integers
            int IdCompany = -1;
            int IdPartModelParent = -1;
            int IdPartModelChild = -1;

            //Validation for MaterialStructureBLL for LoadXML by Business Rules
            bool bIDCompany = false;
            // Counts entries since the last counter reset. It is compared against
            // BOM.BomProcess.Count to decide when to flush the final group.
            int itemCountMaterialStrucAndSubs = 0;
            // strModelConcatenateCompany and strCompanyOfModel hold the product and company of the
            // current group; a change in either one starts a new group.
            string strModelConcatenateCompany = "";
            string strCompanyConcatenateModel = "";
            string strCompanyOfModel = "";


            foreach (BomProcessType BomProcess in BOM.BomProcess)
            {
                try
                {
                    int iBomProcessCount = BOM.BomProcess.Count;

                    // Example: three BomProcess elements with one MaterialStructure each, for
                    // products A, A and B. Entry 1 opens group A and entry 2 joins it. Entry 3
                    // differs, so A is flushed and B is opened; the counter then equals 3, so B is
                    // flushed and the counter resets.
                    foreach (MaterialStructureType MaterialStructure in BomProcess.MaterialStructure)
                    {
                        bStandbyFlag = false;
                        materialStructure = new SupplyTrack.Objects.MaterialStructure();

                        itemCountMaterialStrucAndSubs = itemCountMaterialStrucAndSubs + 1;

                        // strCompany holds the product number here only for the group comparison;
                        // further down it is reassigned to the company number.
                        strCompany = MaterialStructure.IdProduct.Value;
                        strCompanyConcatenateModel = MaterialStructure.IdCompany.Value;
                        // The first entry after a reset opens a group without flushing, since the
                        // previous queues were already flushed or dropped.
                        if (itemCountMaterialStrucAndSubs == 1)
                        {
                            strModelConcatenateCompany = MaterialStructure.IdProduct.Value;
                            strCompanyOfModel = MaterialStructure.IdCompany.Value;
                            bIDCompany = false;
                            bErrorFlag = false;
                        }
                        else
                        {
                            if (strCompanyOfModel != strCompanyConcatenateModel || strModelConcatenateCompany != strCompany)
                            {
                                // An error anywhere in the finished group discards its whole
                                // queue, so each group is written all or nothing.
                                if (bErrorFlag == true)
                                {
                                    lstMaterialStructureToInsertUpdateErrors = new List<SupplyTrack.Objects.MaterialStructure>();
                                    lstMaterialSubstituteInsertUpdateErrors = new List<MaterialSubstitute>();
                                }
                                else
                                {
                                    insertUpdateMaterialStructureAndMaterialSubstituteByLists(lstMaterialStructureToInsertUpdateErrors, lstMaterialSubstituteInsertUpdateErrors);
                                    lstMaterialStructureToInsertUpdateErrors = new List<SupplyTrack.Objects.MaterialStructure>();
                                    lstMaterialSubstituteInsertUpdateErrors = new List<MaterialSubstitute>();
                                }

                                strModelConcatenateCompany = MaterialStructure.IdProduct.Value;
                                strCompanyOfModel = MaterialStructure.IdCompany.Value;
                                bIDCompany = false;
                                bErrorFlag = false;
                            }

                        }

                        // A fresh MaterialStructure is built for each entry and filled as
                        // validation proceeds. Fields from a failed lookup stay unset, but such
                        // entries are never queued, because bErrorFlag is set.
                        materialStructure.WasteQty = MaterialStructure.WasteQty.Value;

                        strCompany = MaterialStructure.IdCompany.Value;

                        UbicacionBLL objUbicacionBLL = new UbicacionBLL(li);
                        Ubicacion objUbicacion = new Ubicacion();
                        try
                        {
                            // The company number is resolved as a location with the type code C.
                            // An IdEntidad of -1 and a thrown exception both count as an unknown
                            // company.
                            objUbicacion = objUbicacionBLL.SelectObjLocationByNumber(strCompany, "C");
                            IdCompany = objUbicacion.IdEntidad;
                        }
                        catch (Exception exc)
                        {
                            IdCompany = -1;
                            bStandbyFlag = true;
                            ErrorLog.Insert(exc);
                        }

                        if (IdCompany == -1)
                        {
                            // bIDCompany makes sure the "cannot be transferred" header is written
                            // once per group, before its first detail message. Every error branch
                            // below repeats this check.
                            if (!bIDCompany)
                            {
                                XELog.LogText.Append().Value = Resources.LogMessages.BomModelCannotBeTransferred.Replace("{0}", strModelConcatenateCompany);
                                bIDCompany = true;
                            }

                            XELog.LogText.Append().Value = "BOM Model #" + strModelConcatenateCompany + " " + Resources.LogMessages.CompanyNotExist + "#" + strCompany;

                            // Entries are logged to the web-service log only for a positive log
                            // id. The node and the document number taken from XMLDoc identify the
                            // failing entry there.
                            if (idLogWebService > 0)
                                WebServiceClass.RegisterLog(li, idLogWebService, MaterialStructure.Node, Resources.LogMessages.CompanyNotExist + "#" + strCompany, WebServiceClass.GetDocumentNumber(WebServiceType.BOM, XMLDoc));

                            // Setting bErrorFlag stops this entry, and every later entry of the
                            // group, from being queued. objWSTransferParam.ErrorFlag is raised
                            // once and never cleared here.
                            bErrorFlag = true;
                            if (!objWSTransferParam.ErrorFlag)
                                objWSTransferParam.ErrorFlag = true;
                        }
                        else
                        {
                            materialStructure.IdCompany = IdCompany;
                            // intIDResult carries the company id into the part, model and
                            // substitute lookups below.
                            intIDResult = IdCompany;
                        }
                        


                            // The part and model checks run only when the company lookup did not
                            // throw.
                            if (bStandbyFlag == false)
                            {

                                //Existing:      Check for existing Part number under User's Company
                                //Not Exisiting: Send NACK
                                strNumberPart = MaterialStructure.IdPart.Value;
                                strMaterialType = MaterialStructure.MaterialType.Value;
                                // Both branches resolve the IdPart value with ValidPartNumber. A
                                // thrown exception is logged and treated like -1.
                                if (strMaterialType == "HALB")
                                {
                                    try
                                    {
                                        IdPartModelParent = WebServiceValidation.ValidPartNumber(intIDResult, strNumberPart);
                                    }
                                    catch (Exception exc)
                                    {
                                        IdPartModelParent = -1;
                                        ErrorLog.Insert(exc);
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        IdPartModelParent = WebServiceValidation.ValidPartNumber(intIDResult, strNumberPart);
                                    }
                                    catch (Exception exc)
                                    {
                                        IdPartModelParent = -1;
                                        ErrorLog.Insert(exc);
                                    }
                                }

                                if (IdPartModelParent == -1)
                                {
                                    if (!bIDCompany)
                                    {
                                        XELog.LogText.Append().Value = Resources.LogMessages.BomModelCannotBeTransferred.Replace("{0}", strModelConcatenateCompany);
                                        bIDCompany = true;
                                    }

                                    XELog.LogText.Append().Value = "BOM Model #" + strModelConcatenateCompany + " " + Resources.LogMessages.InvalidCompanyPartNumber
                                        + "#" + strNumberPart;

                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLog(li, idLogWebService, MaterialStructure.Node, Resources.LogMessages.InvalidCompanyPartNumber + "#" + strNumberPart, WebServiceClass.GetDocumentNumber(WebServiceType.BOM, XMLDoc));

                                    bErrorFlag = true;
                                    if (!objWSTransferParam.ErrorFlag)
                                        objWSTransferParam.ErrorFlag = true;
                                }
                                else
                                {
                                    materialStructure.IdPartModel = IdPartModelParent;
                                    // IDListMaterialStructure stores the child id as text. The
                                    // flush step matches this string to attach each queued
                                    // substitute to its element.
                                    materialStructure.IDListMaterialStructure = IdPartModelParent.ToString();
                                }
                                //Check for existing Model number under User's Company
                                //Not Exisiting: Send NACK
                                strNumberPart = MaterialStructure.IdProduct.Value;

                                try
                                {
                                    // The product is resolved as a model and becomes the element's
                                    // parent.
                                    IdPartModelParent = WebServiceValidation.ValidModelNumber(intIDResult, strNumberPart);
                                }
                                catch (Exception exc)
                                {
                                    IdPartModelParent = -1;
                                    ErrorLog.Insert(exc);
                                }

                                if (IdPartModelParent == -1)
                                {
                                    if (!bIDCompany)
                                    {
                                        XELog.LogText.Append().Value = Resources.LogMessages.BomModelCannotBeTransferred.Replace("{0}", strModelConcatenateCompany);
                                        bIDCompany = true;
                                    }

                                    XELog.LogText.Append().Value = "BOM Model #" + strModelConcatenateCompany + " " + Resources.LogMessages.InvalidModelNumber
                                        + "#" + strNumberPart;
                                    if (idLogWebService > 0)
                                        WebServiceClass.RegisterLog(li, idLogWebService, MaterialStructure.Node, Resources.LogMessages.InvalidModelNumber + "#" + strNumberPart, WebServiceClass.GetDocumentNumber(WebServiceType.BOM, XMLDoc));

                                    bErrorFlag = true;
                                    if (!objWSTransferParam.ErrorFlag)
                                        objWSTransferParam.ErrorFlag = true;
                                }
                                else
                                {
                                    materialStructure.IdPartModelParent = IdPartModelParent;
                                }
                            }

                        
                        

                        // BaseQty scales the reported quantity: RequiredQty is divided by it
                        // unless it is 0 or 1. Example: RequiredQty 12 with BaseQty 4 stores 3;
                        // with BaseQty 0 the 12 is stored unchanged, which also avoids a division
                        // by zero.
                        decimal decBaseQty = MaterialStructure.BaseQty.Value;
                        decimal decRequiredQty = MaterialStructure.RequiredQty.Value;
                        if (decBaseQty != 1 && decBaseQty != 0) //Valor reportado que debe ser dividido por el base qty /BaseQty = 0 o 1
                            materialStructure.RequiredQty = decRequiredQty / decBaseQty;
                        else
                            materialStructure.RequiredQty = decRequiredQty;


                        // Start_Date's value is unwrapped twice. Any exception in this loop aborts
                        // the whole import through the catch below.
                        materialStructure.StartDate = MaterialStructure.Start_Date.Value.Value;
                        materialStructure.ScrapQty = MaterialStructure.ScrapQty.Value;


                        // Item comes from InheritedItem and must parse as an integer. An empty or
                        // null ItemDisplay is stored as 0.
                        materialStructure.Item = int.Parse(MaterialStructure.InheritedItem.Value);
                        if (MaterialStructure.ItemDisplay.Value == null || MaterialStructure.ItemDisplay.Value == "")
                        {
                            materialStructure.ItemDisplay = 0;
                        }
                        else
                        {
                            materialStructure.ItemDisplay = int.Parse(MaterialStructure.ItemDisplay.Value);
                        }
                        // Only entries of a group with no error so far are queued. The queue is
                        // still dropped if a later entry of the same group fails.
                        if (!bErrorFlag)
                        {
                            lstMaterialStructureToInsertUpdateErrors.Add(materialStructure);
                        }




                        // Substitutes are considered only while the group is error-free, and only
                        // those with a non-empty IdPart, RequiredQty and ScrapQty. Others are
                        // skipped without a log line.
                        foreach (MaterialSubstituteType MaterialSubstitute in MaterialStructure.MaterialSubstitute)
                        {
                            if (!bErrorFlag)
                            {
                                materialStructureSubstitute = new SupplyTrack.Objects.MaterialSubstitute();
                                // The substitute inherits its element's link string, so it is
                                // written with whichever queued element has the same child id.
                                materialStructureSubstitute.IDListMaterialStructure = materialStructure.IDListMaterialStructure;

                                //Realizar la misma validación - 2 de 2 -
                                if (!string.IsNullOrEmpty(MaterialSubstitute.IdPart.Value)
                                     && !string.IsNullOrEmpty(MaterialSubstitute.RequiredQty.Value)
                                     && !string.IsNullOrEmpty(MaterialSubstitute.ScrapQty.Value))
                                {
                                    //Existing:      Check for existing Part number under User's Company
                                    //Not Exisiting: Send NACK    
                                    strNumberPart = MaterialSubstitute.IdPart.Value;
                                    try
                                    {
                                        // Substitute parts are always resolved with
                                        // ValidPartNumber under the entry's company.
                                        IdPartModelChild = WebServiceValidation.ValidPartNumber(intIDResult, strNumberPart);
                                    }
                                    catch (Exception exc)
                                    {
                                        IdPartModelChild = -1;
                                        ErrorLog.Insert(exc);
                                    }

                                    if (IdPartModelChild == -1)
                                    {
                                        if (!bIDCompany)
                                        {
                                            XELog.LogText.Append().Value = Resources.LogMessages.BomModelCannotBeTransferred.Replace("{0}", strModelConcatenateCompany);
                                            bIDCompany = true;
                                        }

                                        XELog.LogText.Append().Value = Resources.LogMessages.BomModelInvalidSubstitutePart.Replace("{0}", strModelConcatenateCompany).Replace("{1}", strNumberPart);

                                        if (idLogWebService > 0)
                                            WebServiceClass.RegisterLog(li, idLogWebService, MaterialStructure.Node, Resources.LogMessages.InvalidModelNumber + "#" + strNumberPart, WebServiceClass.GetDocumentNumber(WebServiceType.BOM, XMLDoc));

                                        bErrorFlag = true;
                                        if (!objWSTransferParam.ErrorFlag)
                                            objWSTransferParam.ErrorFlag = true;
                                    }
                                    else
                                    {
                                        materialStructureSubstitute.IdPartModel = IdPartModelChild;
                                    }


                                    // Quantities are parsed with decimal.Parse under the current
                                    // culture, and WasteQty is fixed at 0. A parse failure aborts
                                    // the import through the outer catch.
                                    materialStructureSubstitute.RequiredQty = decimal.Parse(MaterialSubstitute.RequiredQty.Value);
                                    materialStructureSubstitute.ScrapQty = decimal.Parse(MaterialSubstitute.ScrapQty.Value);
                                    materialStructureSubstitute.WasteQty = 0.0M;
                                    if (!bErrorFlag)
                                    {
                                        lstMaterialSubstituteInsertUpdateErrors.Add(materialStructureSubstitute);
                                    }
                                }
                            }
                        }

                        int itemCountLstValidation = iBomProcessCount;
                        // iBomProcessCount is the number of BomProcess elements, while the counter
                        // counts MaterialStructure entries, so the final flush fires when those
                        // two numbers agree.
                        if (itemCountLstValidation == itemCountMaterialStrucAndSubs)
                        {
                            if (bErrorFlag)
                            {
                                lstMaterialStructureToInsertUpdateErrors = new List<SupplyTrack.Objects.MaterialStructure>();
                                lstMaterialSubstituteInsertUpdateErrors = new List<MaterialSubstitute>();
                            }
                            else
                            {
                                insertUpdateMaterialStructureAndMaterialSubstituteByLists(lstMaterialStructureToInsertUpdateErrors, lstMaterialSubstituteInsertUpdateErrors);
                                lstMaterialStructureToInsertUpdateErrors = new List<SupplyTrack.Objects.MaterialStructure>();
                                lstMaterialSubstituteInsertUpdateErrors = new List<MaterialSubstitute>();
                            }
                            // Resetting the counter makes the next entry open a new group without
                            // flushing.
                            itemCountMaterialStrucAndSubs = 0;
                        }

                    }


                }
                catch (Exception ex)
                {
                    // Any exception stops the whole import. It is wrapped in
                    // SupplyTrackUnhandledException, whose message includes the inner message only
                    // for a SupplyTrackValidationException, then logged through ErrorLogBLL and
                    // rethrown. Groups that were queued but not yet flushed are never written.
                    Exception objUnhandledException = new SupplyTrackUnhandledException(Resources.LogMessages.WS_UnhandledExceptionBOM + ((ex is SupplyTrackValidationException) ? '\n' + ex.Message : string.Empty), ex);
                    ErrorLogBLL.InsertErrorLog(objUnhandledException, li);
                    throw objUnhandledException;
                }

            }
            // Removing an empty Log2 keeps an empty log element out of the returned document.
            if (!XELog.LogText.Exists)
            {
                BOM.Log2.Remove();
            }

            // Any non-zero log id finishes the web-service execution, whereas the per-entry
            // logging above needs a positive id.
            if (idLogWebService != 0)
                WebServiceClass.FinishExecution(idLogWebService);

            // XMLDoc is reloaded from the generated document, so the caller's XmlDocument object
            // now carries the log lines; that same object is returned inside ResultObjects.
            XMLDoc.LoadXml(XMLFile.Node.OuterXml);

            objResultObjectsBOMReturn.XMLDoc = XMLDoc;
            return objResultObjectsBOMReturn;
        }

        /// <summary>
        /// Realizar las inserciones o modificaciones de los dos parametros.
        /// Se realiza para ver los cambios unicamente al finalizar una etiqueta (<MaterialStructure></MaterialStructure>)
        /// </summary>
        /// <param name="LstMaterialStructureToInsertUpdate">Lista de inserciones o modificaciones para MaterialStructure</param>
        /// <param name="lstMaterialSubstituteInsertUpdate">Lista de inserciones o modificaciones para MaterialStructure</param>
        public void insertUpdateMaterialStructureAndMaterialSubstituteByLists(IList<MaterialStructure> LstMaterialStructureToInsertUpdate, IList<MaterialSubstitute> lstMaterialSubstituteInsertUpdate)
        {
            // Writes one validated group. For each queued element it looks up an existing row by
            // company, parent, child, start date and item, and if none is found, by company,
            // parent, start date and item alone. A match is updated; otherwise earlier open
            // elements are closed with ValidElement and a new row is inserted. Then each queued
            // substitute whose link string equals the element's is either inserted at the next
            // priority or updated when selectMaterialSubstitute finds it. An entry with an empty
            // link string throws.
            try
            {
                // flag is never changed, so the lookup and the write run for every element.
                bool flag = true;
                bool MRPLocalBool = false;
                int materialStructureId = -1;
                bool MRPLocalBoolMaterialSubstitute = false;


                MaterialStructureBLL bllMateriaStructure = new MaterialStructureBLL(li);
                // The same materialStructure and materialSubstitute objects are refilled for each
                // entry, so any field not copied below keeps the value from the previous entry.
                MaterialStructure materialStructure = new MaterialStructure();
                MaterialStructureFinder finder;
                IList<MaterialStructure> tmpLstFindMaterialStructure = new List<MaterialStructure>();
                IList<MaterialSubstitute> lstMaterialSubstitute = new List<MaterialSubstitute>();
                MaterialSubstitute materialSubstitute = new MaterialSubstitute();


                //Fase de recolección información para la inserccion del registro
                foreach (MaterialStructure materialStructureTemp in LstMaterialStructureToInsertUpdate)
                {
                    if (materialStructureTemp.IDListMaterialStructure != null && materialStructureTemp.IDListMaterialStructure != "")
                    {
                        materialStructure.WasteQty = materialStructureTemp.WasteQty;
                        materialStructure.IdCompany = materialStructureTemp.IdCompany;
                        materialStructure.IdPartModel = materialStructureTemp.IdPartModel;
                        materialStructure.IdPartModelParent = materialStructureTemp.IdPartModelParent;
                        materialStructure.RequiredQty = materialStructureTemp.RequiredQty;
                        materialStructure.StartDate = materialStructureTemp.StartDate;
                        materialStructure.ScrapQty = materialStructureTemp.ScrapQty;
                        materialStructure.Item = materialStructureTemp.Item;
                        materialStructure.ItemDisplay = materialStructureTemp.ItemDisplay;

                        if (flag)
                        {
                            tmpLstFindMaterialStructure = new List<MaterialStructure>();

                            finder = new MaterialStructureFinder();
                            finder.IdCompany = materialStructure.IdCompany;
                            finder.IdPartModelParent = materialStructure.IdPartModelParent;
                            finder.IdPartModel = materialStructure.IdPartModel;
                            finder.StartDate = materialStructure.StartDate;
                            finder.Item = materialStructure.Item;

                            tmpLstFindMaterialStructure = bllMateriaStructure.Select(finder);

                            // The fallback drops the child id, so an existing element with the
                            // same parent, item and start date but a different child is updated to
                            // the new child rather than joined by a second row.
                            if (tmpLstFindMaterialStructure.Count == 0)
                            {
                                finder = new MaterialStructureFinder();
                                finder.IdCompany = materialStructure.IdCompany;
                                finder.IdPartModelParent = materialStructure.IdPartModelParent;
                                finder.StartDate = materialStructure.StartDate;
                                finder.Item = materialStructure.Item;
                                tmpLstFindMaterialStructure = bllMateriaStructure.Select(finder);
                            }

                            MRPLocalBool = (tmpLstFindMaterialStructure.Count > 0);

                            if (!MRPLocalBool)
                            {
                                // ValidElement first ends any earlier element of the same part and
                                // parent on the day before this one starts.
                                bllMateriaStructure.ValidElement(materialStructure);
                                // .Value throws InvalidOperationException when the insert returned
                                // null because of SqlException 44444; the outer catch then rewraps
                                // it.
                                materialStructureId = bllMateriaStructure.InsertElemen(materialStructure).Value;
                            }
                            else
                            {
                                materialStructure.IdMaterialStructure = tmpLstFindMaterialStructure[0].IdMaterialStructure;
                                bllMateriaStructure.updateElement(materialStructure);
                                materialStructureId = materialStructure.IdMaterialStructure;
                            }
                        }

                        // All queued substitutes are scanned for each element, so if two queued
                        // elements share a child id, each one receives the substitutes of both.
                        foreach (MaterialSubstitute materialSubstituteTemp in lstMaterialSubstituteInsertUpdate)
                        {
                            if (materialSubstituteTemp.IDListMaterialStructure != null && materialSubstituteTemp.IDListMaterialStructure != "")
                            {
                                if (materialSubstituteTemp.IDListMaterialStructure == materialStructureTemp.IDListMaterialStructure)
                                {
                                    materialSubstitute.IdMaterialStructure = materialStructureId;
                                    materialSubstitute.IdPartModel = materialSubstituteTemp.IdPartModel;
                                    materialSubstitute.RequiredQty = materialSubstituteTemp.RequiredQty;
                                    materialSubstitute.ScrapQty = materialSubstituteTemp.ScrapQty;
                                    materialSubstitute.WasteQty = materialSubstituteTemp.WasteQty;


                                    lstMaterialSubstitute = new List<MaterialSubstitute>();
                                    // Whether the substitute exists is decided by
                                    // selectMaterialSubstitute on the element id, part and
                                    // quantities just set. A match is updated in place and keeps
                                    // its priority; a new row goes to the end of the order through
                                    // InsertSubstitute.
                                    lstMaterialSubstitute = bllMateriaStructure.selectMaterialSubstitute(materialSubstitute);
                                    MRPLocalBoolMaterialSubstitute = (lstMaterialSubstitute.Count > 0);

                                    if (!MRPLocalBoolMaterialSubstitute)
                                    {
                                        bllMateriaStructure.InsertSubstitute(materialSubstitute);
                                    }
                                    else
                                    {
                                        materialSubstitute.IdMaterialSubstitute = lstMaterialSubstitute[0].IdMaterialSubstitute;
                                        bllMateriaStructure.updateSubstitute(materialSubstitute);
                                    }

                                }
                            }
                            else
                            {
                                throw new Exception("Error: failure to identify from MaterialSubstitute List for insert the values(details from MaterialStructure)");
                            }

                        }
                    }
                    else
                    {
                        throw new Exception("Error: failure to identify from MaterialStructure List for insert the values");
                    }
                }


            }
            catch (Exception ex)
            {
                // Every failure is rethrown as a plain Exception with the same message and the
                // original as InnerException.
                throw new Exception(ex.Message, ex);
            }
        }

        #endregion

        /// <summary>
        /// Serves outbound BOM requests described by a parameter list. With OperationType GET and a
        /// company number, it records a transfer log and returns a BOM document of all pending
        /// items with their substitutes. With Confirm, it marks the companies of the pending items
        /// as sent and confirms the log. Any other combination returns an empty XmlDocument inside
        /// the result.
        /// </summary>
        public ResultObjects GetXML(XmlDocument p_xmlDoc, LoginInfo objLoginInfo, int idLogWebService, string login)
        {
            ResultObjects objResultObjects = new ResultObjects();
            XmlDocument xmlDoc = new XmlDocument();

            XElement LogText;
            XElement Log = new XElement("Log");

            GenericOutbound2 genericOutbound = GenericOutbound2.LoadFromString(p_xmlDoc.OuterXml);
            GenericOutboundType xmlParameterList = genericOutbound.GenericOutbound3.First;

            IList<MaterialStructureSchema> lstTransferOBRILIOData = new List<MaterialStructureSchema>();

            LogTransferenceBLL logTransferenceBLL = new LogTransferenceBLL(objLoginInfo);

            string strOBRILIOCompanyNumber = string.Empty;
            string OperationTypeProcess = string.Empty;

            // Parameters are matched by exact name. Unknown names are ignored, and a repeated name
            // keeps its last value.
            for (int i = 0; i < xmlParameterList.Parameter.Count; i++)
            {
                string strParameter = xmlParameterList.Parameter.At(i).Name.Value;
                string strParameterValue = xmlParameterList.Parameter.At(i).Value2.Value;

                switch (strParameter)
                {
                    case "OBRILIOCompanyNumber":
                        {
                            strOBRILIOCompanyNumber = strParameterValue;
                            break;
                        }

                    case "OperationType":
                        {
                            OperationTypeProcess = strParameterValue;
                            break;
                        }

                    default:
                        break;
                }
            }

            if (!string.IsNullOrEmpty(strOBRILIOCompanyNumber) && OperationTypeProcess == "GET")
            {
                #region AddlogOBRILIO_GET
                DateTime? dateLogs = logTransferenceBLL.GetDateLog(strOBRILIOCompanyNumber, "OBRILIO_BOM");

                DateTime? currentdate = new DateTime?(System.DateTime.Now);

                // The stored log date is compared with the full current timestamp, so a log row is
                // added unless no log exists or the two values are exactly equal.
                if (dateLogs != currentdate || dateLogs == null)
                {
                    logTransferenceBLL.AddLog(strOBRILIOCompanyNumber, "OBRILIO_BOM");
                }
                #endregion

                //Create document
                BillOfMaterials2 BOMDoc = BillOfMaterials2.CreateDocument();

                // A single BOM element holds one BomProcess per pending item, each with exactly
                // one MaterialStructure.
                BOMType BOM = BOMDoc.BOM.Append();

                BOMDoc.SetSchemaLocation("BillOfMaterials.xsd");

                //obtenemos todos los registros pendientes
                lstTransferOBRILIOData = GetPendingItemsOBRILIO(strOBRILIOCompanyNumber);

                // Items are used in the order the DAL returns them; the as-cast to the same type
                // does not filter out any entry.
                foreach (var objTransferOBRILIOData in lstTransferOBRILIOData)
                {
                    MaterialStructureSchema objTransferOBRILIOData2 = objTransferOBRILIOData as MaterialStructureSchema;

                    BomProcessType BomProcess = BOM.BomProcess.Append();
                    MaterialStructureType MaterialStructure = BomProcess.MaterialStructure.Append();
                    #region MaterialStructure Component

                    if (!objTransferOBRILIOData2.ItemDisplay.HasValue)
                    {
                        MaterialStructure.ItemDisplay.Value = "";
                    }
                    else
                    {
                        MaterialStructure.ItemDisplay.Value = objTransferOBRILIOData2.ItemDisplay.ToString();
                    }
                    if (!objTransferOBRILIOData2.Item.HasValue)
                    {
                        MaterialStructure.Item.Value = "";
                    }
                    else
                    {
                        MaterialStructure.Item.Value = objTransferOBRILIOData2.Item.Value.ToString();
                    }
                    // BaseQty is written as 0, so importing this document through LoadXML stores
                    // RequiredQty without dividing it.
                    MaterialStructure.BaseQty.Value = 0;
                    MaterialStructure.RequiredQty.Value = objTransferOBRILIOData2.RequiredQty.Value;
                    MaterialStructure.DeleteIndicator.Value = "";
                    MaterialStructure.ScrapQty.Value = objTransferOBRILIOData2.ScrapQty.Value;
                    // InheritedItem and MaterialType are sent empty, while Item carries the stored
                    // item number.
                    MaterialStructure.InheritedItem.Value = "";
                    // The start date is formatted as yyyy-MM-dd and parsed back, which keeps only
                    // its date part.
                    MaterialStructure.Start_Date.Value = Altova.Types.DateTime.Parse(objTransferOBRILIOData2.StartDate.ToString("yyyy-MM-dd"));
                    MaterialStructure.IdProduct.Value = objTransferOBRILIOData2.PartModelParent;
                    MaterialStructure.IdCompany.Value = objTransferOBRILIOData2.CompanyNumber;
                    MaterialStructure.IdPart.Value = objTransferOBRILIOData2.PartModel;
                    // WasteQty is cast to int, dropping any fraction: 2.7 is sent as 2.
                    MaterialStructure.WasteQty.Value = (int)objTransferOBRILIOData2.WasteQty.Value;
                    MaterialStructure.MaterialType.Value = "";


                    #endregion

                    #region MaterialStructureSubstitutes
                    IList<MaterialSubstitute> lstMatrialSubstitutes = new List<MaterialSubstitute>();
                    MaterialSubstitute objMatrialSubstitutes = new MaterialSubstitute();
                    objMatrialSubstitutes.IdMaterialStructure = objTransferOBRILIOData2.IdMaterialStructure;
                    objMatrialSubstitutes.RequiredQty = -1;
                    objMatrialSubstitutes.ScrapQty = -1;
                    // Substitutes are fetched by element id with -1 quantities. Each one's part
                    // number comes from the ParteModelo looked up by its IdPartModel.
                    lstMatrialSubstitutes = selectMaterialSubstitute(objMatrialSubstitutes);
                    foreach (var objMatrialSubstitute in lstMatrialSubstitutes)
                    {
                        ParteModeloBLL objParteModeloBLL = new ParteModeloBLL(li);
                        ParteModelo objParteModelo = new ParteModelo();
                        objParteModelo.IdParte = objMatrialSubstitute.IdPartModel;
                        objParteModelo = objParteModeloBLL.SelectParteById(objParteModelo);

                        MaterialSubstituteType MaterialSubstitute = MaterialStructure.MaterialSubstitute.Append();
                        MaterialSubstitute.IdPart.Value = objParteModelo.NumeroCompania;
                        MaterialSubstitute.RequiredQty.Value = objMatrialSubstitute.RequiredQty.ToString();
                        MaterialSubstitute.ScrapQty.Value = objMatrialSubstitute.ScrapQty.ToString();

                    }
                    #endregion MaterialStructureSubstitutes
                }
                // The document is first loaded with a not-successful result and then overwritten
                // by the BOM document, so on this path the returned XML is the BOM itself.
                xmlDoc.LoadXml(WebServiceClass.XMLResult(Resources.LogMessages.UpdatedNoSuccesfull).OuterXml);
                string xmlString = BOMDoc.SaveToString(true);
                xmlDoc.LoadXml(xmlString);
                objResultObjects.XMLDoc = xmlDoc;
            }
            else if (!string.IsNullOrEmpty(strOBRILIOCompanyNumber) && OperationTypeProcess == "Confirm")
            {
                #region Confirm_BOM
                //obtenemos todos los registros pendientes
                lstTransferOBRILIOData = GetPendingItemsOBRILIO(strOBRILIOCompanyNumber);

                int previousidmaterialstructure = -1;
                List<int> lstCompanyids = new List<int>();
                foreach (MaterialStructureSchema objTransferOBRILIOData in lstTransferOBRILIOData)
                {
                    MaterialStructureSchema objTS = objTransferOBRILIOData as MaterialStructureSchema;

                    if (previousidmaterialstructure == objTS.IdMaterialStructure)
                        continue;
                    lstCompanyids.Add(objTS.IdCompany);
                }
                // Distinct leaves one entry per company, so each company is marked as sent once,
                // however many pending items it has.
                lstCompanyids = lstCompanyids.Distinct().ToList();
                foreach(int idcompanybom in lstCompanyids)
                {
                    // For each company, a successful SetDateSent confirms the log for the company
                    // number. xmlDoc is overwritten on every pass, so the returned result reflects
                    // the last company processed; with no pending items, xmlDoc stays empty.
                    if (SetDateSent(idcompanybom))
                    {
                        //AddLogDate
                        logTransferenceBLL.ConfirmLog(strOBRILIOCompanyNumber, "OBRILIO_BOM");

                        LogText = new XElement("LogText", Resources.LogMessages.UpdatedSuccesfull);
                        Log.Add(LogText);

                        xmlDoc.LoadXml(WebServiceClass.XMLResult(Resources.LogMessages.UpdatedSuccesfull).OuterXml);
                    }
                    else
                    {
                        LogText = new XElement("LogText", Resources.LogMessages.UpdatedNoSuccesfull);
                        Log.Add(LogText);

                        xmlDoc.LoadXml(WebServiceClass.XMLResult(Resources.LogMessages.UpdatedNoSuccesfull).OuterXml);
                    }
                }
                #endregion Confirm_BOM
            }
            // xmlDoc is assigned here on the Confirm path and in the fall-through case. On the GET
            // path it was already assigned and is set again to the same object.
            objResultObjects.XMLDoc = xmlDoc;
            return objResultObjects;
        }

        /// <summary>
        /// Reads the pending outbound items for a company number directly from a DAL that has no
        /// Map assigned.
        /// </summary>
        public IList<MaterialStructureSchema> GetPendingItemsOBRILIO(string p_MaterialStructureSchema)
        {
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
            return daoMaterialStructure.SelectOBRILIOItemsBOM(p_MaterialStructureSchema);
        }

        /// <summary>
        /// Returns false both when the DAL reports no update and when it throws. Exceptions are
        /// logged through ErrorLog and not rethrown.
        /// </summary>
        public bool SetDateSent(int p_IdCompany)
        {
            try
            {
                MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();
                bool bValue = daoMaterialStructure.UpdateDateSend(p_IdCompany);
                if (!bValue)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Insert(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Entry point for the report; it delegates to SelectforReportExploded with the same
        /// arguments.
        /// </summary>
        public static DataSet SelectforReport(MaterialStructureFinder finderMaterialStructure, int CantidadInicial)
        {
            LoginInfo li = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            DataSet ds = null;

            ds = SelectforReportExploded(finderMaterialStructure, CantidadInicial);
            return ds;
        }

        /// <summary>
        /// Builds a DataSet with one table, named MaterialStructure, listing the exploded BOM of
        /// finderMaterialStructure.IdPartModel at DateMax, with each quantity multiplied by
        /// CantidadInicial. Without a positive IdPartModel, the DataSet has no tables.
        /// </summary>
        public static DataSet SelectforReportExploded(MaterialStructureFinder finderMaterialStructure, int CantidadInicial)
        {
            LoginInfo li = SupplyTrack.Objects.LoginInfo.CurrentLoginInfo;
            IList<MaterialStructureReport> lstMaterialStructureReport = new List<MaterialStructureReport>();
            MaterialStructureBLL materialStructureBLL = new MaterialStructureBLL(li);
            BillOfMaterials BillOfMaterial = new BillOfMaterials();
            DataTable dt = new DataTable();
            DataSet ds = new DataSet();
            if (finderMaterialStructure.IdPartModel.HasValue && finderMaterialStructure.IdPartModel.Value > 0)
            {
                BillOfMaterial = materialStructureBLL.GetBillOfMaterials(finderMaterialStructure.IdPartModel.Value, finderMaterialStructure.DateMax);
                // Expansion starts at level 1 with no parent quantity, so top-level rows keep
                // their own quantities. Exploded decides whether deeper levels are multiplied by
                // their parent's quantity.
                lstMaterialStructureReport =materialStructureBLL.ReportExploded(BillOfMaterial.Elements, finderMaterialStructure.DateMax, 1, null, finderMaterialStructure.Exploded);
                IList<MaterialStructureReport> lstTemp = new List<MaterialStructureReport>();
                foreach (MaterialStructureReport objMaterialStructureReport in lstMaterialStructureReport)
                {
                    // Example: a component needing 2 per unit with CantidadInicial 5 reports 10.
                    // TotalQty, already the sum of the three quantities, scales the same way.
                    objMaterialStructureReport.RequiredQty = (objMaterialStructureReport.RequiredQty) * CantidadInicial;
                    objMaterialStructureReport.ScrapQty = objMaterialStructureReport.ScrapQty * CantidadInicial;
                    objMaterialStructureReport.TotalQty = objMaterialStructureReport.TotalQty * CantidadInicial;
                    objMaterialStructureReport.WasteQty = objMaterialStructureReport.WasteQty * CantidadInicial;
                    lstTemp.Add(objMaterialStructureReport);
                }
                dt = listToDataTable(lstTemp);
                dt.TableName = "MaterialStructure";
                ds.Tables.Add(dt);
            }
            return ds;
        }


        /// <summary>
        /// Depth-first walk: each element's report row is added, then a Model-type element is
        /// expanded through GetBillOfMaterials, and its rows follow right after it at Level + 1.
        /// The parent row's RequiredQty, already scaled when exploding, is handed down, so
        /// quantities compound along each path. The recursion ends only if the stored structures
        /// contain no cycle.
        /// </summary>
        private IList<MaterialStructureReport> ReportExploded(IList<MaterialStructure> Elements, DateTime? Date, int Level, decimal? QtyParent, bool Explosionado)
        {
            List<MaterialStructureReport> lstMaterialStructureReportTemp = new List<MaterialStructureReport>();
            foreach (MaterialStructure objMaterialStrucuture in Elements)
            {

                MaterialStructureReport objMaterialStructureReport = new MaterialStructureReport();
                objMaterialStructureReport = GetInfoElementReport(objMaterialStrucuture, Level, QtyParent, Explosionado);
                lstMaterialStructureReportTemp.Add(objMaterialStructureReport);
                if (objMaterialStrucuture.MaterialType == PartObjectType.Model)
                {
                    BillOfMaterials objMaterial = new BillOfMaterials();
                    objMaterial = GetBillOfMaterials(objMaterialStrucuture.IdPartModel, Date);
                    int count = lstMaterialStructureReportTemp.Count;
                    // Example when exploding: subassembly S is needed 2 times and S needs 3 of
                    // part P, so S's row shows 2 and P's row shows 3 × 2 = 6.
                    lstMaterialStructureReportTemp.AddRange(ReportExploded(objMaterial.Elements, Date, Level + 1, lstMaterialStructureReportTemp[count - 1].RequiredQty, Explosionado));
                }
            }
            return lstMaterialStructureReportTemp;
        }

        /// <summary>
        /// Builds one report row: model number and description from the parent, part number and
        /// description from the child, dates as short strings, quantities scaled by QtyParent only
        /// when exploding with a parent quantity, TotalQty as their sum, and a unit-of-measure
        /// name.
        /// </summary>
        private MaterialStructureReport GetInfoElementReport(MaterialStructure objMaterialStructure, int Level, decimal? QtyParent, bool Explosionado)
        {
            MaterialStructureReport objMatMaterialStructureReportTemp = new MaterialStructureReport();
            ModeloBLL objModeloBLL = new ModeloBLL(li);
            Modelo objModelo = new Modelo();
            ParteModeloBLL objParteModeloBLL = new ParteModeloBLL(li);
            ParteModelo objParteModelo = new ParteModelo();

            objModelo = objModeloBLL.Select(objMaterialStructure.IdPartModelParent.Value);
            objMatMaterialStructureReportTemp.ModelNumber = objModelo.NumeroCompania;
            objMatMaterialStructureReportTemp.ModelDescription = objModelo.Description;

            objParteModelo = objParteModeloBLL.Select(objMaterialStructure.IdPartModel);
            objMatMaterialStructureReportTemp.PartNumber = objParteModelo.NumeroCompania;
            objMatMaterialStructureReportTemp.PartDescription = objParteModelo.DescParte;

            objMatMaterialStructureReportTemp.StartDate = objMaterialStructure.StartDate.ToShortDateString();
            // For a null EndDate, ToString on the empty Nullable gives an empty string, so the
            // column is blank rather than null.
            objMatMaterialStructureReportTemp.EndDate = objMaterialStructure.EndDate == null ? objMaterialStructure.EndDate.ToString() : objMaterialStructure.EndDate.Value.ToShortDateString();
            if (QtyParent == null || Explosionado == false)
            {
                objMatMaterialStructureReportTemp.RequiredQty = objMaterialStructure.RequiredQty;
                objMatMaterialStructureReportTemp.ScrapQty = objMaterialStructure.ScrapQty;
                objMatMaterialStructureReportTemp.WasteQty = objMaterialStructure.WasteQty;
            }
            else
            {
                objMatMaterialStructureReportTemp.RequiredQty = objMaterialStructure.RequiredQty * QtyParent.Value;
                objMatMaterialStructureReportTemp.ScrapQty = objMaterialStructure.ScrapQty * QtyParent.Value;
                objMatMaterialStructureReportTemp.WasteQty = objMaterialStructure.WasteQty * QtyParent.Value;
            }

            // TotalQty is computed after scaling. Example: required 6, scrap 0.5 and waste 0.25
            // give 6.75.
            objMatMaterialStructureReportTemp.TotalQty = objMatMaterialStructureReportTemp.WasteQty + objMatMaterialStructureReportTemp.ScrapQty + objMatMaterialStructureReportTemp.RequiredQty;


            CatalogoBLL objCatalogoBLL = new CatalogoBLL(li);
            Catalogo objCatalogo = new Catalogo();

            if (objMaterialStructure.IdUM == null)
            {
                // When the element has no unit, the part's IdUMC is used, or IdUMP if IdUMC is
                // negative.
                objCatalogo.IdCatalogo = objParteModelo.IdUMC < 0 ? objParteModelo.IdUMP : objParteModelo.IdUMC;
                objCatalogo = objCatalogoBLL.selectObjCatalogo(objCatalogo);
            }
            else
            {
                objCatalogo.IdCatalogo = objMaterialStructure.IdUM.Value;
                objCatalogo = objCatalogoBLL.selectObjCatalogo(objCatalogo);
            }


            // The unit name is left unset when the catalog lookup returns null.
            if (objCatalogo != null)
                objMatMaterialStructureReportTemp.UnifOfMeasure = objCatalogo.Name;

            objMatMaterialStructureReportTemp.Level = Level;

            return objMatMaterialStructureReportTemp;
        }

        /// <summary>
        /// Converts report rows to a DataTable with one column per public property of
        /// MaterialStructureReport. Nullable property types become their underlying type, and null
        /// values become DBNull.Value. An empty list yields a table with columns but no rows.
        /// </summary>
        public static DataTable listToDataTable(IList<MaterialStructureReport> list)
        {
            DataTable dt = new DataTable();

            foreach (PropertyInfo info in typeof(MaterialStructureReport).GetProperties())
            {
                dt.Columns.Add(new DataColumn(info.Name, Nullable.GetUnderlyingType(info.PropertyType) ?? info.PropertyType));
            }
            foreach (MaterialStructureReport t in list)
            {
                DataRow row = dt.NewRow();
                foreach (PropertyInfo info in typeof(MaterialStructureReport).GetProperties())
                {
                    row[info.Name] = info.GetValue(t, null) ?? DBNull.Value;
                }
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// Builds a merged DataSet by calling the report procedure for each element and, for
        /// Model-type elements, recursing into their BOM at the same date. Merge runs with
        /// preserveChanges true and MissingSchemaAction.AddWithKey, which adds missing tables and
        /// keys, so rows with the same primary key are merged rather than duplicated.
        /// </summary>
        public DataSet explosionar(IList<MaterialStructure> Elements, DateTime? Date, int Level, bool Scrap, bool Waste, int BOM)
        {
            DataSet ds = new DataSet();

            foreach (MaterialStructure Element in Elements)
            {
                // Each call passes the element's IdPartModel as the model filter, the company and
                // culture from li, the BOM number, and the Scrap and Waste switches. The second
                // date argument is passed as null.
                ds.Merge(MELTEMEX.SupplyTrack.Clases.clsPrepedimento.ST_ReportBillOfMaterialsWithoutWasteScrap(
                                                Tools.ApplicationSettings.ConnectionString,
                                                Date,
                                                null, //Date as of
                                                Element.IdPartModel, //by modelo
                                                BOM,
                                                li.IdCompany, //by compañía
                                                li.Culture, //by Culture
                                                Scrap,//by Scrap
                                                Waste //by Waste
                                                     ), true, MissingSchemaAction.AddWithKey);

                if (Element.MaterialType == PartObjectType.Model)
                {
                    BillOfMaterials objMaterial = new BillOfMaterials();
                    objMaterial = GetBillOfMaterials(Element.IdPartModel, Date);
                    ds.Merge(explosionar(objMaterial.Elements, Date, Level + 1, Scrap, Waste, BOM), true, MissingSchemaAction.AddWithKey);
                }
            }
            return ds;
        }

        /// <summary>
        /// Console Application - BOM Transfer, Select material structure for physical inventory and validate BOM
        /// </summary>
        /// <param name="param"></param>
        /// <param name="param.ParParent"></param>
        /// <param name="param.PlantCode"></param>
        public IList<MaterialStructure> selectMaterialStructurePhysicalInventory(MaterialStructureFinder finder)
        {
            // Passes the finder straight to a DAL with no Map assigned, as do the data-mass
            // helpers below.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();

            return daoMaterialStructure.selectMaterialStructurePhysicalInventory(finder);
        }
        /// <summary>
        /// Consulta la cantidad de hijos que va a tener la BOM
        /// </summary>
        /// <param name="IdMaterialStructure">Identificador de la estructura de la lista de materiales</param>
        /// <returns></returns>
        public int SelectNumberOfChildren(int IdMaterialStructure)
        {
            // Returns the count directly from the DAL, without any rollback handling.
            MaterialStructureDAL daoMaterialStructure = new MaterialStructureDAL();

            return daoMaterialStructure.SelectNumberOfChildren(IdMaterialStructure);
        }

        /// <summary>
        /// Seleccionar información de material substitute para transferencia de BOM
        /// </summary>
        /// <param name="objDataMassLoading_MaterialSubstitute"></param>
        public DataMassLoading_MaterialSubstitute SelectDataMassLoading_MaterialSubstitute(DataMassLoading_MaterialSubstitute objDataMassLoading_MaterialSubstitute)
        {
            // Direct DAL call; exceptions reach the caller unchanged, and no transaction is
            // involved.
            MaterialStructureDAL DAL = new MaterialStructureDAL();

            return DAL.SelectDataMassLoading_MaterialSubstitute(objDataMassLoading_MaterialSubstitute);
        }

        /// <summary>
        /// Seleccionar información de material substitutes para ser reprocesados
        /// </summary>
        /// <param name="IdProcessFile"></param>
        public DataMassLoading_MaterialSubstitute SelectProcessedRecord_MaterialSubstitute(int IdProcessFile)
        {
            // Returns the record for the processing file id directly from the DAL.
            MaterialStructureDAL DAL = new MaterialStructureDAL();

            return DAL.SelectProcessedRecord_MaterialSubstitute(IdProcessFile);
        }

        /// <summary>
        /// Cambia el status a i-Delete para un registro material structure dataMass
        /// </summary>
        /// <param name="IdDataMassLoading_MaterialSubstitute"></param>
        public void DeleteDataMassLoading_MaterialSubstitute(int IdDataMassLoading_MaterialSubstitute)
        {
            // Passes the id to the DAL delete; nothing here checks whether a row was affected.
            MaterialStructureDAL DAL = new MaterialStructureDAL();

            DAL.DeleteDataMassLoading_MaterialSubstitute(IdDataMassLoading_MaterialSubstitute);
        }
        /// <summary>
        /// Obtiene los MaterialSubstitute en base a un IdProcessingFile 
        /// </summary>
        /// <param name="IdProcessFile"></param>
        public IList<DataMassLoading_MaterialSubstitute> SelectDataMassLoading_MaterialSubstitute2(int IdProcessFile)
        {
            // Returns every substitute data-mass record for the processing file id, straight from
            // the DAL.
            MaterialStructureDAL DAL = new MaterialStructureDAL();
            return DAL.SelectDataMassLoading_MaterialSubstitute2(IdProcessFile);
        }
        /// <summary>
        /// Metodo para Actualizar el registro Dataloading a unprocessed
        /// </summary>
        /// <param name="IdDataMassLoading_MaterialSubstitute"></param>

        public void UpdateDataMassLoading_MaterialSubstitute(DataMassLoading_MaterialSubstitute obj)
        {
            // Hands the object to the DAL update without opening a transaction.
            MaterialStructureDAL DAL = new MaterialStructureDAL();

            DAL.UpdateDataMassLoading_MaterialSubstitute(obj);
        }
        /// <summary>
        /// Selecciona el registro sin procesar de la tabla DataMassLoading_StandardBOM
        /// </summary>
        /// <param name="dataMassLoading_StandardBOM"></param>
        public DataMassLoading_StandardBOM SelectUnprocessRecordStandardBOMDataMassLoading(DataMassLoading_StandardBOM dataMassLoading_StandardBOM)
        {
            // Returns the record the DAL selects for the given StandardBOM criteria.
            MaterialStructureDAL DAL = new MaterialStructureDAL();
            return DAL.SelectUnprocessRecordStandardBOMDataMassLoading(dataMassLoading_StandardBOM);
        }
        /// <summary>
        /// Actualiza el registro de la tabla DataMassLoading_StandardBOM
        /// </summary>
        /// <param name="dataMassLoadingStandardBOM"></param>
        public void UpdateStandardBOMDataMassLoading(DataMassLoading_StandardBOM dataMassLoadingStandardBOM)
        {
            // Hands the record to the DAL update; any exception propagates as thrown.
            MaterialStructureDAL DAL = new MaterialStructureDAL();

            DAL.UpdateStandardBOMDataMassLoading(dataMassLoadingStandardBOM);
        }
        /// <summary>
        /// Metodo que actualiza el registro de la tabla Dataloading_StandarBom a estatus nI-Delete
        /// </summary>
        /// <param name="IdDataMassLoading_StandardBOM"></param>
        public void DeleteDataMassLoadingStandardBOM(int IdDataMassLoading_StandardBOM)
        {
            // Passes the id straight to the DAL delete method.
            MaterialStructureDAL DAL = new MaterialStructureDAL();

            DAL.DeleteDataMassLoadingStandardBOM(IdDataMassLoading_StandardBOM);
        }
        /// <summary>
        /// Selecciona el registro de la tabla DataMassLoading_stndarbom en base a IdProcessingFile
        /// </summary>
        /// <param name="IdProcessingFile"></param>
        public IList<DataMassLoading_StandardBOM> SelectDataMassLoadingStandardBOMByIdProcessingFile(int IdProcessingFile)
        {
            // Returns the StandardBOM records for the processing file id directly from the DAL.
            MaterialStructureDAL DAL = new MaterialStructureDAL();
            return DAL.SelectDataMassLoadingStandardBOMByIdProcessingFile(IdProcessingFile);
        }
    }
}

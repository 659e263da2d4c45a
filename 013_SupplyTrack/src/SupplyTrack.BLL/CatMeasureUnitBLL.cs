/*
 * Manages measure-unit entries in the general catalog. Units are read from purchase-order and
 * sales-order XML wrappers and stored through CatalogoBLL in domain 15, with the unit name as Name
 * and the unit type in StringVar4; the create methods also copy the optional ISO code into
 * StringVar3. The create methods insert without looking for an existing entry, so callers use the
 * matching check method first to avoid duplicates. GenerateMeasureUnit does both steps itself: it
 * resolves a measure type from domain 67, then reuses a matching unit or inserts a new one, and
 * returns its id or -1.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.ExceptionHandling;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Web;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Catalog's BLL 
    /// </summary>
    public class CatMeasureUnitBLL : GenericCatalogBLL<CatMeasureUnit, CatMeasureUnitDAL, int, CatalogFinder>
    {
        #region *** Constructors ***
        public CatMeasureUnitBLL(LoginInfo info) : base(info)
        {
        }
        #endregion

        
        /// <summary>
        /// Select type description
        /// </summary>
        /// <param name="measure">Measure to search</param>
        /// <returns>The measure catalog</returns>
        public Catalogo SelectMeasure(Catalogo measure)
        {
            // Hands the search straight to a new DAL instance; no business rule is applied to the
            // criteria or to the result.
            CatMeasureUnitDAL dalcatMT = new CatMeasureUnitDAL();
            return dalcatMT.SelectMeasure(measure);
        }

        /// <summary>
        /// Builds the entry from the first measure unit of the first Length element only. Name and
        /// Type2 are read without an Exists check, so they must be present; ISOCode is copied only
        /// when present, otherwise StringVar3 stays unset. Calling this twice for the same unit
        /// inserts two entries.
        /// </summary>
        public void createLength(string culture, XmlV2Class.Purchase_Order.Dimension dimension) 
        {
            Catalogo objResult = new Catalogo();
            CatalogoBLL businessCatalog = new CatalogoBLL(li);
            // Every entry this class writes or searches uses domain 15; if it differs between a
            // create method and a check method, the check will not find what was created.
            objResult.IdDominio = 15;
            objResult.Culture = culture;
            objResult.Name = dimension.Length.First.MeasureUnit2.First.Name.Value;
            if (dimension.Length.First.MeasureUnit2.First.ISOCode.Exists()) objResult.StringVar3 = dimension.Length.First.MeasureUnit2.First.ISOCode.Value;
            objResult.StringVar4 = dimension.Length.First.MeasureUnit2.First.Type2.Value;
            businessCatalog.InsertCatalogo(objResult);
        }
        
        /// <summary>
        /// Same mapping as createLength, taken from the first Width element.
        /// </summary>
        public void createWidth(string culture, XmlV2Class.Purchase_Order.Dimension dimension) 
        {
            Catalogo objResult = new Catalogo();
            CatalogoBLL businessCatalog = new CatalogoBLL(li);
            objResult.IdDominio = 15;
            objResult.Culture = culture;
            objResult.Name = dimension.Width.First.MeasureUnit2.First.Name.Value;
            if (dimension.Width.First.MeasureUnit2.First.ISOCode.Exists()) objResult.StringVar3 = dimension.Width.First.MeasureUnit2.First.ISOCode.Value;
            objResult.StringVar4 = dimension.Width.First.MeasureUnit2.First.Type2.Value;
            businessCatalog.InsertCatalogo(objResult);
        }

        /// <summary>
        /// Same mapping as createLength, taken from the first Height element.
        /// </summary>
        public void createHeight(string culture, XmlV2Class.Purchase_Order.Dimension dimension) 
        {
            Catalogo objResult = new Catalogo();
            CatalogoBLL businessCatalog = new CatalogoBLL(li);
            objResult.IdDominio = 15;
            objResult.Culture = culture;
            objResult.Name = dimension.Height.First.MeasureUnit2.First.Name.Value;
            if (dimension.Height.First.MeasureUnit2.First.ISOCode.Exists()) objResult.StringVar3 = dimension.Height.First.MeasureUnit2.First.ISOCode.Value;
            objResult.StringVar4 = dimension.Height.First.MeasureUnit2.First.Type2.Value;
            businessCatalog.InsertCatalogo(objResult); 
        }

        /// <summary>
        /// Purchase-order variant that reads the unit directly from a Measure element instead of
        /// from a dimension.
        /// </summary>
        public void createMeasureUnit(string culture, XmlV2Class.Purchase_Order.Measure measure)
        {
            Catalogo objResult = new Catalogo();
            CatalogoBLL businessCatalog = new CatalogoBLL(li);
            objResult.IdDominio = 15;
            objResult.Culture = culture;
            objResult.Name = measure.MeasureUnit2.First.Name.Value;
            if (measure.MeasureUnit2.First.ISOCode.Exists()) objResult.StringVar3 = measure.MeasureUnit2.First.ISOCode.Value;
            objResult.StringVar4 = measure.MeasureUnit2.First.Type2.Value;
            businessCatalog.InsertCatalogo(objResult);
        }

        /// <summary>
        /// Same mapping as createMeasureUnit for the sales-order Measure type, which is a separate
        /// generated class and so has its own method.
        /// </summary>
        public void createMeasureUnitSO(string culture, XmlV2Class.Sales_Order.Measure measure)
        {
            Catalogo objResult = new Catalogo();
            CatalogoBLL businessCatalog = new CatalogoBLL(li);
            objResult.IdDominio = 15;
            objResult.Culture = culture;
            objResult.Name = measure.MeasureUnit2.First.Name.Value;
            if (measure.MeasureUnit2.First.ISOCode.Exists()) objResult.StringVar3 = measure.MeasureUnit2.First.ISOCode.Value;
            objResult.StringVar4 = measure.MeasureUnit2.First.Type2.Value;
            businessCatalog.InsertCatalogo(objResult);
        }

        /// <summary>
        /// Returns true when SelectCatalogoAll returns at least one row for the search object. Only
        /// domain 15 and the unit name are set on it; culture, ISO code and type are not among the
        /// criteria passed.
        /// </summary>
        public bool checkMeasureUnitExistence(XmlV2Class.Purchase_Order.Measure measure) 
        {
            bool sw;
            IList<Catalogo> objResultCollection = new List<Catalogo>();
            Catalogo objResult = new Catalogo();
            CatalogoBLL businessCatalog = new CatalogoBLL(li);
            objResult.IdDominio = 15;
            objResult.Name = measure.MeasureUnit2.First.Name.Value;
            objResultCollection = businessCatalog.SelectCatalogoAll(objResult);
            if (objResultCollection.Count > 0)
                sw = true;
            else
                sw = false;

            return sw;
        }

        /// <summary>
        /// Sales-order counterpart of checkMeasureUnitExistence, with the same criteria and the
        /// same true-on-any-row rule.
        /// </summary>
        public bool checkMeasureUnitExistenceSO(XmlV2Class.Sales_Order.Measure measure)
        {
            bool sw;
            IList<Catalogo> objResultCollection = new List<Catalogo>();
            Catalogo objResult = new Catalogo();
            CatalogoBLL businessCatalog = new CatalogoBLL(li);
            objResult.IdDominio = 15;
            objResult.Name = measure.MeasureUnit2.First.Name.Value;
            objResultCollection = businessCatalog.SelectCatalogoAll(objResult);
            if (objResultCollection.Count > 0)
                sw = true;
            else
                sw = false;

            return sw;
        }

        /// <summary>
        /// This method Returns the ID of the Measure Unit created using a given CatalogVAR4.
        /// The type will be based on the SupplyTrack Catalog MeasureType.
        /// If the requested Measure Unit with this VAR4 does not exists then is created and returns
        /// the inserted ID.
        /// </summary>
        /// <param name="nameUnit">Catalogo Name of the Unit</param>
        /// <param name="typeUnit">Catalogo type of the unit</param>
        /// <returns>the ID of the new Measure Unit created</returns>
        public int GenerateMeasureUnit(string nameUnit, string typeUnit)
        {
            // Stays -1 when the measure type is unknown or when the newly inserted unit cannot be
            // read back.
            int idSavedUnitMeasure = -1;
            CatalogoBLL businesscat = new CatalogoBLL(li);
            Catalogo objVAR4Search = new Catalogo();
            //id for the Measure type domain
            objVAR4Search.Name = typeUnit;
            objVAR4Search.IdDominio = 67;
            Catalogo objMeasureType = businesscat.SelectCatalogTypeMeasureUnit(objVAR4Search);
            
            // A null type means typeUnit did not match a measure type, so nothing is created and
            // the method returns -1.
            if (objMeasureType != null)
            {
                //firt check if the Measure Unit existst
                CatMeasureUnitDAL dalMeasure = new CatMeasureUnitDAL();
                CatalogFinder financat = new CatalogFinder();
                // Existing units are matched on the type's StringVar1 and the unit name. These are
                // the same values that a new unit stores in StringVar4 and Name below, so a unit
                // created here is found on the next call.
                financat.Type = objMeasureType.StringVar1;
                financat.Name = nameUnit;
                IList<CatMeasureUnit> currentMeasure = dalMeasure.SelectCatalogMeasureUnit(financat);
                if (currentMeasure.Count > 0)
                {
                    // When several units match, the id of the first row returned is used.
                    idSavedUnitMeasure = (int)currentMeasure[0].IdCatalog;
                }
                else
                {
                    Catalogo objNewMeasureUnit = new Catalogo();
                    objNewMeasureUnit.Name = nameUnit;
                    objNewMeasureUnit.IdDominio = 15;
                    // Unlike the create methods, StringVar3 here holds the measure type's catalog
                    // id as text, not an ISO code.
                    objNewMeasureUnit.StringVar4 = objMeasureType.StringVar1; 
                    objNewMeasureUnit.StringVar3 = objMeasureType.IdCatalogo.ToString();
                    // The culture comes from the login info, not from the caller.
                    objNewMeasureUnit.Culture = li.Culture;
                    // The return value of Insert is not used. The new id is obtained by reading
                    // the entry back by name and domain; if that read returns null, the method
                    // still returns -1.
                    businesscat.Insert(objNewMeasureUnit);
                    Catalogo objSearchCatalog = businesscat.SelectCatalogoByNameAndDominio(objNewMeasureUnit);
                    if (objSearchCatalog != null)
                    {
                        idSavedUnitMeasure = objSearchCatalog.IdCatalogo;
                    }
                }
            }
            

            return idSavedUnitMeasure;
        }

    }
}

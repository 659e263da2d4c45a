/*
 * Checks unit-of-measure names against catalog domain 15 and links each unit to its related code
 * tables. ValidInsertUnitMeasure and ValidUnitMeasure first resolve an optional unit type through
 * CatalogoBLL and then search domain 15 by name. The first inserts an entry when no match exists;
 * the second only reads and returns -1 when nothing is found. ValidMU checks a code against the
 * catalog and then the SAP unit table. ApplyUnitsOfMeasureDML adds or updates one mass-loaded
 * unit, then adds or updates its customs, COVE, US customs and FDA links keyed by the resulting
 * catalog id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.Data;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Exceptions.DAL;
using System.Data.Common;
using System.Data.SqlClient;
using System.Web;


namespace SupplyTrack.BLL
{
   /// <summary>
   /// Business layer for units of measure on GenericBLL, which also uses UnitMeasure as its finder
   /// type; unit rows themselves are read and written as Catalogo objects through CatalogoBLL and
   /// UnitMeasureDAL.
   /// </summary>
   public class UnitMeasureBLL : GenericBLL<UnitMeasure, UnitMeasureDAL, int, UnitMeasure>
    {
       /// <summary>
       /// The base keeps the login as li; its Culture goes on inserted catalog rows, and li is
       /// passed on to the CatalogoBLL and code BLLs created below.
       /// </summary>
       public UnitMeasureBLL(LoginInfo li)
           : base(li)
       {
       }

       /// <summary>
       /// Returns the IdCatalogo of a domain-15 entry for the given name, reusing a matching row or
       /// inserting a new one. With a type, the match needs name, description and type code.
       /// Without a type, a name-plus-description match is reused first, and a name-only search
       /// comes next.
       /// </summary>
       public int ValidInsertUnitMeasure(string TipoUnidad, string DescripcionUnidaMedida, string NombreUnidadMedida)
       {
           CatalogoBLL catalogoBLL = new CatalogoBLL(li);
           CatalogoDAL catalogoDAL = new CatalogoDAL();
           CatalogoFinder catalogoFinder = new CatalogoFinder();
           Catalogo catalogoTemp = new Catalogo();
                      
           Catalogo catalogoType = null;
           Catalogo catalogoInsert = new Catalogo();

           IList<Catalogo> listCat = new List<Catalogo>();

           bool Ok = true;
           bool insert = false;

           // Only a non-empty type name triggers the type lookup; otherwise catalogoType stays
           // null and the untyped branch below runs.
           if (TipoUnidad != string.Empty)
           {
               catalogoTemp.Name = TipoUnidad;
               catalogoType = catalogoBLL.SelectCatalogTypeMeasureUnit(catalogoTemp);
           }


           if (catalogoType != null)
           {
               catalogoFinder.IdDominio = 15;
               catalogoFinder.Name = NombreUnidadMedida;
               catalogoFinder.Descripcion = DescripcionUnidaMedida;
               // A unit row stores its type's StringVar1 code in StringVar4, the same pairing
               // written at insert time, so the match is limited to units of that type.
               catalogoFinder.StringVar4 = catalogoType.StringVar1;

               listCat = catalogoBLL.Select(catalogoFinder);
               if (listCat.Count == 0)
                   insert = true;
           }
           else
           {


               // Ok is the flag that stops further searching: an existing name-plus-description
               // match sets it false, insert stays false, and the method returns
               // listCat[0].IdCatalogo at the end.
               if (Ok && DescripcionUnidaMedida != string.Empty)
               {
                   catalogoFinder = new CatalogoFinder();
                   catalogoFinder.IdDominio = 15;
                   catalogoFinder.Name = NombreUnidadMedida;
                   catalogoFinder.Descripcion = DescripcionUnidaMedida;

                   listCat = catalogoBLL.Select(catalogoFinder);
                   if (listCat.Count > 0)
                       Ok = false;
               }

               // Name-only search: with no hits an insert follows, and with hits the first row
               // with that name is returned without inserting.
               if (Ok && NombreUnidadMedida != string.Empty)
               {
                   catalogoFinder = new CatalogoFinder();
                   catalogoFinder.IdDominio = 15;
                   catalogoFinder.Name = NombreUnidadMedida;

                   listCat = catalogoBLL.Select(catalogoFinder);
                   if (listCat.Count == 0)
                       insert = true;
               }

              
           }

           // The new row gets the same value in both Name/Nombre and Descripcion/Description, and
           // is stamped with the caller's culture.
           if (insert)
           {
               catalogoInsert.IdDominio = 15;
               catalogoInsert.Name = NombreUnidadMedida;
               catalogoInsert.Nombre = NombreUnidadMedida;
               catalogoInsert.Descripcion = DescripcionUnidaMedida;
               catalogoInsert.Description = DescripcionUnidaMedida;
               catalogoInsert.Culture = li.Culture;
               // Typed units store the type's catalog id as text in StringVar3 and the type code
               // in StringVar4, the fields the typed search above matches on.
               if (catalogoType != null)
               {
                   catalogoInsert.StringVar3 = catalogoType.IdCatalogo.ToString();
                   catalogoInsert.StringVar4 = catalogoType.StringVar1;
               }

               int idCatalogo = catalogoBLL.Insert(catalogoInsert);
               // An Insert result of 0 means no id came back. The code then looks up a row with
               // the same fields through CatalogoDAL and returns its id. If that lookup also finds
               // nothing, 0 is returned.
               if (idCatalogo == 0)
               {
                   catalogoFinder.IdDominio = 15;
                   catalogoFinder.Name = NombreUnidadMedida;
                   catalogoFinder.Nombre = NombreUnidadMedida;
                   catalogoFinder.Descripcion = DescripcionUnidaMedida;
                   catalogoFinder.Description = DescripcionUnidaMedida;
                   if (catalogoType != null)
                   {
                       catalogoFinder.StringVar3 = catalogoType.IdCatalogo.ToString();
                       catalogoFinder.StringVar4 = catalogoType.StringVar1;
                   }
                   catalogoInsert = catalogoDAL.SelectObjectCatalogo(catalogoFinder);
                   if (catalogoInsert != null)
                       idCatalogo = catalogoInsert.IdCatalogo;
               }
               return idCatalogo;
           }
           else
                return listCat[0].IdCatalogo;
       }

       /// <summary>
       /// Returns string.Empty when the code is known and the code itself when it is not. For
       /// example, code "KG" missing from domain 15 and from the SAP units of company 3 returns
       /// "KG".
       /// </summary>
       public string ValidMU(int idCompany, string code)
       {
           // The catalog lookup uses a newly constructed LoginInfo, not this instance's li.
           CatalogoBLL catalogoBLL = new CatalogoBLL(new LoginInfo());

           Catalogo units = new Catalogo();
           Catalogo unitTemp = new Catalogo();


           SAPMeasurementUnitDAL sapMU_DAL = new SAPMeasurementUnitDAL();
           SAPMeasurementUnit unitMeasure = new SAPMeasurementUnit();
           SAPMeasurementUnitFinder muFinder = new SAPMeasurementUnitFinder();


           unitTemp.Name = code;
           unitTemp.IdDominio = 15;
           unitTemp.Description = code;

           units = catalogoBLL.SelectCatalogoByNameAndDominio(unitTemp);

           // Only when the catalog has no row for the code does the SAP measurement unit table for
           // the given company decide the result.
           if (units == null)
           {
              
               muFinder.IdCompany = idCompany;
               muFinder.Code = code;

               unitMeasure = sapMU_DAL.SelectSAPMeasurementUnit(muFinder);
               if (unitMeasure == null)
                   return code;
               else
                   return string.Empty;
              

           }
           else
           {
               // A catalog row counts as known only if its IdCatalogo is positive.
               if (units.IdCatalogo > 0)
                   return string.Empty;
               else
                   return code;
           }
       }

       /// <summary>
       /// Returns the IdCatalogo of the first domain-15 row with the given name, or -1. The type
       /// must resolve for the search to run, but its fields are not added to the finder, so the
       /// match is by name alone.
       /// </summary>
       public int ValidUnitMeasure(string TipoUnidad, string NombreUnidadMedida)
       {
           CatalogoBLL catalogoBLL = new CatalogoBLL(li);
           CatalogoDAL catalogoDAL = new CatalogoDAL();
           CatalogoFinder catalogoFinder = new CatalogoFinder();
           Catalogo catalogoTemp = new Catalogo();

           Catalogo catalogoType = null;
           Catalogo catalogoInsert = new Catalogo();

           IList<Catalogo> listCat = new List<Catalogo>();

           bool Ok = false;
  

           if (TipoUnidad != string.Empty)
           {
               catalogoTemp.Name = TipoUnidad;
               catalogoType = catalogoBLL.SelectCatalogTypeMeasureUnit(catalogoTemp);
           }


           if (catalogoType != null)
           {
               catalogoFinder.IdDominio = 15;
               // A null name becomes an empty string in the finder.
               catalogoFinder.Name = NombreUnidadMedida ?? string.Empty;

               listCat = catalogoBLL.Select(catalogoFinder);
               if (listCat.Count > 0)
                   Ok = true;
           }

           // -1 covers both an empty or unknown type and a name with no rows.
           if(Ok)
               return listCat[0].IdCatalogo;
           else
               return -1;
          
       }

       /// <summary>
       /// Retrieve from DataMassLoading_UnitsOfMeasure DB table based on specific DataMassLoading_UnitsOfMeasure.
       /// </summary>
       /// <param name="objDML">DataMassLoading_UnitsOfMeasure object</param>
       /// <returns>DataMassLoading_UnitsOfMeasure</returns>
       public DataMassLoading_UnitsOfMeasure SelectDataMassLoadingUnitsOfMeasure(DataMassLoading_UnitsOfMeasure objDML)
       {
           // A new UnitMeasureDAL is created for each call here and in the other mass-loading
           // pass-throughs; no shared mapper is assigned to it.
           UnitMeasureDAL unitMeasureDAL = new UnitMeasureDAL();
           return unitMeasureDAL.SelectDataMassLoadingUnitsOfMeasure(objDML);
       }

       /// <summary>
       /// Update on DataMassLoading_UnitsOfMeasure based on DataMassLoading_UnitsOfMeasure object.
       /// </summary>
       /// <param name="objDML">DataMassLoading_UnitsOfMeasure object</param>
       public void UpdateDataMassLoadingUnitsOfMeasure(DataMassLoading_UnitsOfMeasure objDML)
       {
           UnitMeasureDAL unitMeasureDAL = new UnitMeasureDAL();
           unitMeasureDAL.UpdateDataMassLoadingUnitsOfMeasure(objDML);
       }

       /// <summary>
       /// Apply the data massloading for Units of Measure.
       /// </summary>
       /// <param name="objUM">unit information</param>
       public void ApplyUnitsOfMeasureDML(Catalogo objUM, string UMType, string MXCustomsCode, string COVECode, int IdUSCustomsCode, int IdFDACode)
       {
           // Adds or updates one unit from a mass-loading row and then attaches its codes. objUM
           // is changed in place: IdDominio, Activo, IdCatalogo (on update) and
           // StringVar3/StringVar4 are written into it.
           CatalogoBLL catalogoBLL = new CatalogoBLL(new LoginInfo());
           Catalogo catalogoFound = new Catalogo();
           Catalogo catalogoTemp = new Catalogo();
           Catalogo UMTempType = new Catalogo();
           int result = -1;

           catalogoTemp.Name = objUM.Name;
           // The chained assignment forces domain 15 on both the lookup probe and objUM,
           // overriding any domain the caller set.
           catalogoTemp.IdDominio = objUM.IdDominio = 15;
           
           // Finding a row by name decides between updating that row and inserting a new one.
           catalogoFound = catalogoBLL.SelectCatalogoByNameAndDominio(catalogoTemp);

           //Apply UM Type
           if (!string.IsNullOrEmpty(UMType))
           {
               // The type is looked up in domain 67 by its StringVar1 code through
               // SelectUMTypeByStringVar below.
               UMTempType = this.SelectUMTypeByStringVar(UMType);
           }

           if (catalogoFound != null)
           {
               // result takes the existing row's id, and objUM carries that id into
               // UnitMeasureDAL.UpdateUnitMeasure.
               result = objUM.IdCatalogo = catalogoFound.IdCatalogo;
               objUM.Activo = true;

               if (UMTempType != null)
               {
                   objUM.StringVar3 = UMTempType.IdCatalogo.ToString();
                   objUM.StringVar4 = UMTempType.StringVar1;
               }

               this.UpdateUnitMeasure(objUM);
               
           }
           else
           {
               objUM.Activo = true;

               if (UMTempType != null)
               {
                   objUM.StringVar3 = UMTempType.IdCatalogo.ToString();
                   objUM.StringVar4 = UMTempType.StringVar1;
               }

               // On insert, result is the id returned by CatalogoBLL.Insert; a result of 0 or less
               // skips every code link below.
               result = catalogoBLL.Insert(objUM);
           }

           if (result > 0)
           {

               CodigosBLL codigosBLL = new CodigosBLL(li);
              
               // The MX customs code is written only when it has 1 to 50 characters; longer values
               // are skipped without an error.
               if (!string.IsNullOrEmpty(MXCustomsCode) && MXCustomsCode.Length <= 50)
               {
                   Codigos codigoTemp = new Codigos();
                   Codigos codigoFound = new Codigos();
                   IList<Codigos> codigos = new List<Codigos>();

                   // Probe for an existing active code row for this catalog id with
                   // OfficialAnnex22 set, Tipo "A" and IdPais 193; its presence decides between
                   // update and insert.
                   codigoFound.IdCatalogo = result;
                   codigoFound.OfficialAnnex22 = true;
                   codigoFound.Tipo = "A";
                   codigoFound.IdPais = 193;
                   codigoFound.Activo = true;

                   codigos = codigosBLL.Select(codigoFound);

                   // Both branches build the same Codigos object; they differ only in calling
                   // UpdateCodigosByIdCatalogo or Insert.
                   if (codigos.Count > 0)
                   {
                       codigoTemp.IdCatalogo = result;
                       codigoTemp.IdPais = 193;
                       codigoTemp.Codigo = MXCustomsCode;
                       codigoTemp.Activo = true;
                       codigoTemp.Descripcion = objUM.Descripcion;
                       codigoTemp.Description = objUM.Description;
                       codigoTemp.IdDominio = 15;
                       codigoTemp.Name = objUM.Name;
                       codigoTemp.Nombre = objUM.Nombre;
                       codigoTemp.OfficialAnnex22 = true;
                       codigoTemp.Tipo = "A";
                       codigosBLL.UpdateCodigosByIdCatalogo(codigoTemp);
                   }
                   else
                   {
                       codigoTemp.IdCatalogo = result;
                       codigoTemp.IdPais = 193;
                       codigoTemp.Codigo = MXCustomsCode;
                       codigoTemp.Activo = true;
                       codigoTemp.Descripcion = objUM.Descripcion;
                       codigoTemp.Description = objUM.Description;
                       codigoTemp.IdDominio = 15;
                       codigoTemp.Name = objUM.Name;
                       codigoTemp.Nombre = objUM.Nombre;
                       codigoTemp.OfficialAnnex22 = true;
                       codigoTemp.Tipo = "A";
                       codigosBLL.Insert(codigoTemp);
                   }
               }

               // The COVE code is written only when it has 1 to 5 characters. The row is updated
               // if SelectCatalogoUMCOVE finds any for this catalog id and inserted otherwise.
               if (!string.IsNullOrEmpty(COVECode) && COVECode.Length <= 5)
               {
                   COVEMeasurementUnitBLL COVEBLL = new COVEMeasurementUnitBLL();
                   IList<COVEMeasurementUnit> covesFound = new List<COVEMeasurementUnit>();
                   COVEMeasurementUnit covePersist = new COVEMeasurementUnit();

                   covesFound = COVEBLL.SelectCatalogoUMCOVE(result);

                   if (covesFound.Count > 0)
                   {
                       covePersist.IdCatalogo = result;
                       covePersist.ClaveUM = COVECode;
                       COVEBLL.UpdateCOVEMeasurementUnit(covePersist);
                   }
                   else
                   {
                       covePersist.IdCatalogo = result;
                       covePersist.ClaveUM = COVECode;
                       COVEBLL.InsertCOVEMeasurementUnit(covePersist);
                   }
               }

               // A positive US customs code id is linked to the catalog id. The existing-link
               // lookup is made with Culture "en-US", and its result count decides between update
               // and insert.
               if (IdUSCustomsCode > 0)
               {
                   MainCodeBLL mainCodeBLL = new MainCodeBLL(li);
                   MainCode mainCodePersist = new MainCode();
                   IList<MainCode> mainCodeFound = new List<MainCode>();

                   mainCodeFound = mainCodeBLL.SelectMeasurementUnitXCatalogo(new MainCode() { IdCatalogo = result, Culture = "en-US" });
                  
                   mainCodePersist.IdCatalogo = result;
                   mainCodePersist.IdMainCode = IdUSCustomsCode;

                   if (mainCodeFound.Count > 0)
                   {
                       mainCodeBLL.updateMeasurementUnitXCatalogo(mainCodePersist);
                   }
                   else
                   {
                       mainCodeBLL.insertMeasurementUnitXCatalogo(mainCodePersist);
                   }
               }

               // A positive FDA unit id is linked the same way, with an en-US lookup deciding
               // between update and insert.
               if (IdFDACode > 0)
               {
                   FDACodesBLL fdaCodesBLL = new FDACodesBLL(li);
                   FDACodes fdaCodePersist = new FDACodes();
                   IList<FDACodes> fdaCodeFound = new List<FDACodes>();

                   fdaCodeFound = fdaCodesBLL.SelectFDAMeasurementUnitCatalogo(new FDACodes() { IdCatalogo = result, Culture = "en-US" });

                   fdaCodePersist.IdCatalogo = result;
                   fdaCodePersist.IdFDAMeasurementUnit = IdFDACode;

                   if (fdaCodeFound.Count > 0)
                   {
                       fdaCodesBLL.UpdateFDAMeasurementUnitCatalogo(fdaCodePersist);
                   }
                   else
                   {
                       fdaCodesBLL.InsertFDAMeasurementUnitCatalogo(fdaCodePersist);
                   }
               }
           }
       }


       /// <summary>
       /// Retrieve a list of DataMassLoading_UnitsOfMeasure based on specific DataMassLoading_UnitsOfMeasure.
       /// </summary>
       /// <param name="objDML">DataMassLoading_UnitsOfMeasure object</param>
       /// <returns>DataMassLoading_UnitsOfMeasure list</returns>
       public IList<DataMassLoading_UnitsOfMeasure> SelectDMLUnitsOfMeasureByIdProcessingFile(DataMassLoading_UnitsOfMeasure objDML)
       {
           UnitMeasureDAL unitMeasureDAL = new UnitMeasureDAL();
           return unitMeasureDAL.SelectDMLUnitsOfMeasureByIdProcessingFile(objDML);
       }

       public void UpdateUnitMeasure(Catalogo objCatalogo)
       {
           UnitMeasureDAL unitMeasureDAL = new UnitMeasureDAL();
           unitMeasureDAL.UpdateUnitMeasure(objCatalogo);
       }

       /// <summary>
       /// Delete DataMassLoading_UnitsOfMeasure based on DataMassLoading_UnitsOfMeasure.
       /// </summary>
       /// <param name="IdDataMassLoadingUnitsOfMeasure">DataMassLoading_UnitsOfMeasure Id</param>
       public void DeleteDataMassLoading_UnitsOfMeasure(int IdDataMassLoadingUnitsOfMeasure)
       {
           UnitMeasureDAL unitMeasureDAL = new UnitMeasureDAL();
           unitMeasureDAL.DeleteDataMassLoading_UnitsOfMeasure(IdDataMassLoadingUnitsOfMeasure);
       }

       /// <summary>
       /// Select Unit of Measure Type by its StringVar1 field.
       /// </summary>
       /// <param name="Code">StringVar1 field</param>
       public Catalogo SelectUMTypeByStringVar(string Code)
       {
           // Unit types live in catalog domain 67 and are matched on StringVar1;
           // ApplyUnitsOfMeasureDML uses this to fill a unit's StringVar3 and StringVar4.
           Catalogo objCatalogo = new Catalogo();
           
           objCatalogo.StringVar1 = Code;
           objCatalogo.IdDominio = 67;

           UnitMeasureDAL unitMeasureDAL = new UnitMeasureDAL();
           return unitMeasureDAL.SelectUMTypeByStringVar(objCatalogo);
       }
    }
}

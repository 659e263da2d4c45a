/*
 * Handles the bank catalogue through the shared GenericCatalogBLL operations and adds LoadXML,
 * which turns a Bank node from invoice XML into a catalogue id. LoadXML looks the bank up by the
 * culture and text of its first Name entry, and inserts a new active row from the first Name and
 * Description2 entries if none is found. It then pairs every Name entry with every Description2
 * entry of the same culture and adds a language row through a local CatBankDAL for each pair that
 * Select does not already return. Select and Insert come from the base class.
 */
using System;
using Objects = SupplyTrack.Objects;
using DAL = SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Utils;
using XmlV2Class.Logistic_Invoice;
using DataMapper = IBatisNet.DataMapper;

namespace SupplyTrack.BLL
{ 
    public class CatBankBLL : GenericCatalogBLL<Objects.CatBank, DAL.CatBankDAL, Int32, Objects.CatalogFinder>
    {

        public CatBankBLL(Objects.LoginInfo info) :
            base(info)
        {
        }

        /// <summary>
        /// Leer nodo cargado
        /// </summary>
        /// <param name="nodoBank"></param>
        /// <param name="objLoginInfo"></param>
        /// <param name="idLogWebService"></param>
        public int LoadXML(Bank nodoBank, Objects.LoginInfo objLoginInfo, int idLogWebService)
        {
            try
            {
                // Stays -1 only if neither branch below assigns it.
                int id = -1;
                //Verificar si existe el catalogo
                System.Collections.Generic.IList<Objects.CatBank> listCat = null;
                Objects.CatalogFinder catFinder = new Objects.CatalogFinder();
                DAL.CatBankDAL catDAL = new DAL.CatBankDAL();
                Objects.CatBank catObj = new Objects.CatBank();

                catFinder.Nombre = nodoBank.Name.First.DisplayDescription.Value;
                catFinder.Culture = nodoBank.Name.First.Culture.Value;

                // Only the first match is used when Select returns several rows.
                listCat = this.Select(catFinder);
                //Si existe obtener su Id 
                if (listCat.Count > 0)
                    id = int.Parse(listCat[0].IdCatalog.ToString());
                else
                {
                    //si no existe insertarlo
                    catObj.Culture = nodoBank.Name.First.Culture.Value;
                    // Nombre/Name and Descripcion/Description get the same text.
                    catObj.Nombre = nodoBank.Name.First.DisplayDescription.Value;
                    catObj.Name = nodoBank.Name.First.DisplayDescription.Value;
                    catObj.Descripcion = nodoBank.Description2.First.DisplayDescription.Value;
                    catObj.Description = nodoBank.Description2.First.DisplayDescription.Value;
                    catObj.Active = true;
                    // The id returned by Insert becomes the method's result.
                    id = this.Insert(catObj);

                }

                string culture1 = string.Empty;
                string culture2 = string.Empty;

                //Apoyo de idiomas de la categoria
                foreach (Description nodoName in nodoBank.Name)
                {
                    // Each Name entry is compared with each Description2 entry. For example, Name
                    // entries in es-MX and en-US and descriptions in the same two cultures give
                    // four comparisons and two matching pairs.
                    foreach (Description nodoDesc in nodoBank.Description2)
                    {
                        culture1 = nodoName.Culture.Value.ToString();
                        culture2 = nodoDesc.Culture.Value.ToString();

                        // Plain ordinal string equality, so "en-US" and "en-us" do not pair.
                        if (culture1 == culture2)
                        {
                            //Verificar que el Catalogo / idioma no exista
                            catFinder.Nombre = nodoName.DisplayDescription.Value;
                            catFinder.Culture = nodoName.Culture.Value;

                            // A name and culture pair that Select already returns is skipped, so
                            // running LoadXML again adds no duplicate language rows.
                            listCat = this.Select(catFinder);

                            if (listCat.Count == 0)
                            {
                                // The same catObj is reused for every language row, and only these
                                // three members change between inserts.
                                catObj.Culture = nodoName.Culture.Value;
                                catObj.Name = nodoName.DisplayDescription.Value;
                                catObj.Description = nodoDesc.DisplayDescription.Value;

                                catDAL.InsertCatalogoLng(catObj);

                            }
                        }
                    }
                }
                
                return id;
            }
            catch (Exception exp)
            {
                // Callers get a plain Exception that carries only the original message, not the
                // original exception type.
                throw new Exception(exp.Message);
            }

        }
    }


}

/*
 * Randomly reorders lists and checks numbered tables of GLOSA data for one file. Each map method
 * builds its own GLOSABLL from getLoginInfo() and loads mapping rows with the matching SelectMapeo
 * call, passing the caller's finder. It then loads stored rows for the same Patente, Pedimento and
 * CustomSection under IdFile, with Table set to the method's number, and compares a fixed set of
 * fields. The page class declares no fields, so the methods share no state and can be called in
 * any order. An empty mapping result gives false and an empty stored result gives true, so stored
 * data that is missing does not count as a mismatch. orderList stands apart from the map methods
 * and empties the list it is given while building a shuffled copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AuditGLOSA : SupplyTrackPage
    {
        /// <summary>
        /// Returns the items of input in random order by repeatedly drawing a random index from
        /// what is left, moving that item to output and removing it from input. Each item is moved
        /// once, so output ends with as many items as input started with. An empty input skips the
        /// loop and returns an empty list. The caller's list is consumed, so pass a copy if it is
        /// still needed. It must also be writable, because RemoveAt on a read-only IList throws.
        /// </summary>
        protected IList<GLOSA> orderList(IList<GLOSA> input)
        {
            // Create a new list to hold the randomly sorted items
            IList<GLOSA> output = new List<GLOSA>();
            // Create a new instance of the Random number generator
            Random random = new Random();

            // Loop through each item in the input, while the input actually
            // still has items in it, as it will be emptied as we go through it.
            while(input.Count > 0)
            {
                // i is the index of the item to move; Random.Next(0, Count) returns a value from 0
                // to Count - 1, so with four items left it picks 0, 1, 2 or 3 and never runs past
                // the end.
                int i;

                // Check if we're at the end of the list and if we are pick the last item
                // if we're not, find a random one to pick
                if (input.Count == 1)
                    i = 0;
                else
                    i = random.Next(0, input.Count);

                // Add the randomly selected item to the output array and remove
                // it from the input array
                output.Add(input[i]);
                // Removing shifts every later item down one place, so the next draw over the
                // smaller Count still covers each remaining item; for example, removing index 1
                // from [a, b, c] leaves [a, c] for a draw of 0 or 1.
                input.RemoveAt(i);
            }

            // Return the output as the input will be empty at this point
            return output;
        }

        /// <summary>
        /// Checks the single record for table 501. It returns false when SelectMapeo501 finds no
        /// mapping record and true when no stored 501 record exists for the file; otherwise it
        /// returns true only if all nineteen listed fields match. Unlike the list-based map
        /// methods, both sides are single objects, so there is no loop and the result rests on one
        /// comparison.
        /// </summary>
        protected bool map501(GLOSAFinder objGlosaFinder, int IdFile)
        {
            // A new GLOSABLL is built on each call from the current login info, and this one
            // instance serves both queries below.
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());
            // A separate finder is filled for the stored lookup, so the caller's objGlosaFinder,
            // which the mapping query below uses as given, is not written to.
            GLOSAFinder objFinder = new GLOSAFinder();
            // The mapping record is looked up first because its absence decides the result without
            // any stored lookup.
            GLOSA objGlosa = objGLOSABLL.SelectMapeo501(objGlosaFinder);

            // Without a mapping record there is nothing to compare against, so the method returns
            // false before the stored record is queried.
            if (objGlosa == null)
                return false;

            // IdFile ties the stored lookup to one file, while the key fields are copied from the
            // caller so that both queries name the same Patente, Pedimento and CustomSection.
            objFinder.IdField = IdFile;
            objFinder.Patente = objGlosaFinder.Patente;
            objFinder.Pedimento = objGlosaFinder.Pedimento;
            objFinder.CustomSection = objGlosaFinder.CustomSection;
            // Table carries the text "501", matching the method's number; every other map method
            // sets its own number the same way.
            objFinder.Table = "501";
            // Here the stored side is fetched with SelectGLOSA501 as one object, where the other
            // map methods use SelectGeneral and get a list.
            GLOSA objGLOSA501 = objGLOSABLL.SelectGLOSA501(objFinder);
            // No stored record means nothing can disagree, so the check passes; this is the
            // opposite of the missing-mapping case above.
            if (objGLOSA501 == null)
                return true;

            // Any single differing field among the nineteen fails the check. The conditions are
            // joined with ||, so evaluation stops at the first difference: a differing RFC returns
            // false without reading GrossWeight or any later field.
            if (objGLOSA501.OperationType != objGlosa.OperationType ||
                objGLOSA501.KeyDocument != objGlosa.KeyDocument ||
                objGLOSA501.InputCustomSection != objGlosa.InputCustomSection ||
                objGLOSA501.CurpContributor != objGlosa.CurpContributor ||
                objGLOSA501.RFC != objGlosa.RFC ||
                objGLOSA501.CurpCustomBroker != objGlosa.CurpCustomBroker ||
                objGLOSA501.ExchangeType != objGlosa.ExchangeType ||
                objGLOSA501.TotalFreight != objGlosa.TotalFreight ||
                objGLOSA501.TotalInsurances != objGlosa.TotalInsurances ||
                objGLOSA501.TotalPackages != objGlosa.TotalPackages ||
                objGLOSA501.TotalIncrementables != objGlosa.TotalIncrementables ||
                objGLOSA501.GrossWeight != objGlosa.GrossWeight ||
                objGLOSA501.DestinyMerchandise != objGlosa.DestinyMerchandise ||
                objGLOSA501.ContributorName != objGlosa.ContributorName ||
                objGLOSA501.ContributorCP != objGlosa.ContributorCP ||
                objGLOSA501.ContributorCity != objGlosa.ContributorCity ||
                objGLOSA501.ContributorState != objGlosa.ContributorState ||
                objGLOSA501.ContributorCountry != objGlosa.ContributorCountry ||
                objGLOSA501.ReceptionDate != objGlosa.ReceptionDate)
                return false;

            // Reached only when every one of the nineteen compared fields is equal.
            return true;
        }

        /// <summary>
        /// Checks table 502 carrier data. Each mapping row from SelectMapeo502 is compared with
        /// every stored 502 row for the file on CarrierRFC, CarrierCURP, CarrierName,
        /// CarrierCountry and TransportIdentifier. A mapping row's verdict is true when all stored
        /// rows equal it on those fields, or when there are no stored rows. It is false at the
        /// first stored row that differs. Because output is reassigned for each mapping row, the
        /// value returned is the verdict for the last mapping row.
        /// </summary>
        protected bool map502(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            // Starts false so that an empty mapping list yields false; every other path assigns
            // output explicitly before returning.
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            // The caller's finder drives the mapping query as given; IdFile is used only for the
            // stored rows fetched inside the loop.
            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo502(objGLOSAFinder);
            // With no mapping rows there is nothing to compare, and the method returns false
            // without querying the stored table.
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                // Each pass overwrites output. For example, with mapping rows A then B, where A
                // differs from a stored row and B equals all of them, output goes false for A,
                // then true for B, and true is returned.
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    // The finder is rebuilt on each pass, but nothing from the mapping row is put
                    // into it, so every pass asks for the same stored 502 rows.
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Pedimento = objGLOSAFinder.Pedimento;
                    objFinder.CustomSection = objGLOSAFinder.CustomSection;
                    objFinder.Patente = objGLOSAFinder.Patente;
                    objFinder.Table = "502";
                    // SelectGeneral serves every list-based map method; the Table value set just
                    // above is what separates 502 rows from the other tables.
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // With no stored 502 rows, the current mapping row counts as a pass.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        // Every stored row is held against the same mapping row, so a mapping row
                        // passes only if all stored rows agree with it.
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // All five carrier fields must be equal for this stored row to keep
                            // output true.
                            if (objGLOSAMapeo.CarrierRFC == objGlosa.CarrierRFC && objGLOSAMapeo.CarrierCURP == objGlosa.CarrierCURP &&
                              objGLOSAMapeo.CarrierName == objGlosa.CarrierName && objGLOSAMapeo.CarrierCountry == objGlosa.CarrierCountry &&
                              objGLOSAMapeo.TransportIdentifier == objGlosa.TransportIdentifier)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                // break leaves only the inner loop; the outer loop still moves to
                                // the next mapping row, which may set output back to true.
                                break;
                            }
                        }
                    }

                }
            }

            // Holds the verdict for the final mapping row, or false when there were no mapping
            // rows.
            return output;
        }

        /// <summary>
        /// Checks table 505 with the same pattern as map502. Each stored 505 row must equal the
        /// mapping row on fifteen invoice and supplier fields, from InvoiceDate through
        /// SupplierCity. An empty mapping list gives false, an empty stored list gives true, and
        /// the last mapping row's verdict is returned.
        /// </summary>
        protected bool map505(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            // The mapping rows come from SelectMapeo505 with the caller's finder unchanged.
            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo505(objGLOSAFinder);
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Pedimento = objGLOSAFinder.Pedimento;
                    objFinder.CustomSection = objGLOSAFinder.CustomSection;
                    objFinder.Patente = objGLOSAFinder.Patente;
                    // The text "505" selects this table's rows in the SelectGeneral call below.
                    objFinder.Table = "505";
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // No stored 505 rows for the file means this mapping row passes.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // A stored row passes only if all fifteen fields are equal; one
                            // differing field, such as SupplierCity alone, sets output false for
                            // this mapping row.
                            if (objGLOSAMapeo.InvoiceDate == objGlosa.InvoiceDate && objGLOSAMapeo.InvoiceNumber == objGlosa.InvoiceNumber &&
                                objGLOSAMapeo.KeyInvoice == objGlosa.KeyInvoice && objGLOSAMapeo.Currency == objGlosa.Currency &&
                                objGLOSAMapeo.DollarValue == objGlosa.DollarValue && objGLOSAMapeo.ForeignCurrencyValue == objGlosa.ForeignCurrencyValue &&
                                objGLOSAMapeo.InvoiceCountry == objGlosa.InvoiceCountry && objGLOSAMapeo.InvoiceState == objGlosa.InvoiceState &&
                                objGLOSAMapeo.SupplierRFC == objGlosa.SupplierRFC && objGLOSAMapeo.Supplier == objGlosa.Supplier &&
                                objGLOSAMapeo.SupplierStreet == objGlosa.SupplierStreet && objGLOSAMapeo.SupplierNumInt == objGlosa.SupplierNumInt &&
                                objGLOSAMapeo.SupplierNumExt == objGlosa.SupplierNumExt && objGLOSAMapeo.SupplierCP == objGlosa.SupplierCP &&
                                objGLOSAMapeo.SupplierCity == objGlosa.SupplierCity)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                // Stops checking the remaining stored rows for this mapping row
                                // only; the outer loop continues.
                                break;
                            }
                        }
                    }

                }
            }

            return output;
        }

        /// <summary>
        /// Checks table 504 containers with the same pattern, matching ContainerNumber and
        /// ContainerType. Every stored row is compared with the same mapping row, so a mapping row
        /// passes only when all stored 504 rows share its number and type. For example, with stored
        /// containers C1 and C2 of different numbers, mapping row C1 fails on C2 and mapping row C2
        /// fails on C1.
        /// </summary>
        protected bool map504(GLOSAFinder objGlosaFinder, int IdFile)
        {
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            // The mapping rows for containers come from SelectMapeo504, using the caller's finder.
            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo504(objGlosaFinder);
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Patente = objGlosaFinder.Patente;
                    objFinder.Pedimento = objGlosaFinder.Pedimento;
                    objFinder.CustomSection = objGlosaFinder.CustomSection;
                    objFinder.Table = "504";
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // No stored 504 rows for the file means this mapping row passes.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // Both fields must agree; a stored row with the same ContainerNumber
                            // but a different ContainerType still fails.
                            if (objGlosa.ContainerNumber == objGLOSAMapeo.ContainerNumber && objGlosa.ContainerType == objGLOSAMapeo.ContainerType)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                break;
                            }
                        }
                    }

                }
            }

            // Holds the last mapping row's verdict, or false when SelectMapeo504 returned no rows.
            return output;
        }

        /// <summary>
        /// Checks table 510 with the same pattern, except that each mapping row's KeyContributions
        /// also goes into the finder for the stored rows. The stored query can therefore change
        /// from one mapping row to the next. A stored row passes when KeyContributions,
        /// MethodPayment and Ammount all equal the mapping row's.
        /// </summary>
        protected bool map510(GLOSAFinder objGlosaFinder, int IdFile)
        {
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            // The mapping rows come from SelectMapeo510 with the caller's finder.
            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo510(objGlosaFinder);
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Pedimento = objGlosaFinder.Pedimento;
                    objFinder.CustomSection = objGlosaFinder.CustomSection;
                    objFinder.Patente = objGlosaFinder.Patente;
                    // Only map510 and map509 copy a value from the mapping row into the stored-row
                    // finder; here it is KeyContributions, which the comparison below also checks.
                    objFinder.KeyContributions = objGLOSAMapeo.KeyContributions;
                    objFinder.Table = "510";
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // With no stored 510 rows for this finder, including its KeyContributions, the
                    // mapping row passes.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // All three fields must be equal; a differing Ammount alone sets
                            // output false and stops the scan of this mapping row's stored list.
                            if (objGlosa.KeyContributions == objGLOSAMapeo.KeyContributions && objGlosa.MethodPayment == objGLOSAMapeo.MethodPayment &&
                                objGlosa.Ammount == objGLOSAMapeo.Ammount)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                break;
                            }
                        }
                    }
                }
            }

            // Holds the verdict for the last mapping row and its own stored query, or false when
            // there were no mapping rows.
            return output;
        }

        /// <summary>
        /// Checks table 520 recipient data with the same pattern. Each stored 520 row must equal
        /// the mapping row on RecipientRFC, Recipient, RecipientCP, RecipientState and
        /// RecipientCountry. An empty mapping list gives false and an empty stored list gives true.
        /// </summary>
        protected bool map520(GLOSAFinder objGlosaFinder, int IdFile)
        {
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            // The recipient mapping rows come from SelectMapeo520 with the caller's finder.
            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo520(objGlosaFinder);
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Pedimento = objGlosaFinder.Pedimento;
                    objFinder.CustomSection = objGlosaFinder.CustomSection;
                    objFinder.Patente = objGlosaFinder.Patente;
                    objFinder.Table = "520";
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // No stored 520 rows for the file means this mapping row passes.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // All five recipient fields must match for this stored row to keep
                            // output true.
                            if (objGlosa.RecipientRFC == objGLOSAMapeo.RecipientRFC && objGlosa.Recipient == objGLOSAMapeo.Recipient &&
                                objGlosa.RecipientCP == objGLOSAMapeo.RecipientCP && objGlosa.RecipientState == objGLOSAMapeo.RecipientState &&
                                objGlosa.RecipientCountry == objGLOSAMapeo.RecipientCountry)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                break;
                            }
                        }
                    }

                }
            }

            // Holds the last mapping row's verdict, or false when there were no mapping rows.
            return output;
        }

        /// <summary>
        /// Checks table 556 with the same pattern, requiring Fraction, KeyContributions,
        /// RateContribution and TypeRate to agree. Unlike map509, which also checks
        /// KeyContributions, this method does not add the key to the finder, so each mapping row is
        /// compared with every stored 556 row for the file.
        /// </summary>
        protected bool map556(GLOSAFinder objGlosaFinder, int IdFile)
        {
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo556(objGlosaFinder);
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Pedimento = objGlosaFinder.Pedimento;
                    objFinder.CustomSection = objGlosaFinder.CustomSection;
                    objFinder.Patente = objGlosaFinder.Patente;
                    objFinder.Table = "556";
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // No stored 556 rows for the file means this mapping row passes.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // A stored row with the same Fraction but a different TypeRate, or any
                            // other single difference, sets output false for this mapping row.
                            if (objGlosa.Fraction == objGLOSAMapeo.Fraction && objGlosa.KeyContributions == objGLOSAMapeo.KeyContributions &&
                                objGlosa.RateContribution == objGLOSAMapeo.RateContribution && objGlosa.TypeRate == objGLOSAMapeo.TypeRate)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                break;
                            }
                        }
                    }

                }
            }

            return output;
        }

        /// <summary>
        /// Checks table 511 with the same pattern, using Observations as the only compared field.
        /// map558 runs the same comparison on table 558.
        /// </summary>
        protected bool map511(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            // The mapping rows come from SelectMapeo511 with the caller's finder.
            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo511(objGLOSAFinder);
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Pedimento = objGLOSAFinder.Pedimento;
                    objFinder.CustomSection = objGLOSAFinder.CustomSection;
                    objFinder.Patente = objGLOSAFinder.Patente;
                    objFinder.Table = "511";
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // No stored 511 rows for the file means this mapping row passes.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // Only Observations is checked, so a stored row with equal
                            // Observations passes whatever its other fields hold.
                            if (objGLOSAMapeo.Observations == objGlosa.Observations)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                break;
                            }
                        }
                    }

                }
            }

            return output;
        }

        /// <summary>
        /// Checks table 551 merchandise lines with the same pattern. Each stored 551 row must equal
        /// the mapping row on nineteen fields, from Fraction through KeyDocument. An empty mapping
        /// list gives false, an empty stored list gives true, and the last mapping row's verdict is
        /// returned.
        /// </summary>
        protected bool map551(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo551(objGLOSAFinder);
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Pedimento = objGLOSAFinder.Pedimento;
                    objFinder.CustomSection = objGLOSAFinder.CustomSection;
                    objFinder.Patente = objGLOSAFinder.Patente;
                    objFinder.Table = "551";
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // No stored 551 rows for the file means this mapping row passes.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // All nineteen fields must match. OperationType and KeyDocument are
                            // also among the fields map501 checks on its single record.
                            if (objGLOSAMapeo.Fraction == objGlosa.Fraction && objGLOSAMapeo.FractionSecuency == objGlosa.FractionSecuency &&
                                objGLOSAMapeo.FractionSubdivision == objGlosa.FractionSubdivision && objGLOSAMapeo.MerchandiseDescription == objGlosa.MerchandiseDescription &&
                                objGLOSAMapeo.UnitPrice == objGlosa.UnitPrice && objGLOSAMapeo.CustomValue == objGlosa.CustomValue && objGLOSAMapeo.ComercialValue == objGlosa.ComercialValue &&
                                objGLOSAMapeo.DollarValue == objGlosa.DollarValue && objGLOSAMapeo.QuantityUMC == objGlosa.QuantityUMC && objGLOSAMapeo.KeyUMC == objGlosa.KeyUMC && 
                                objGLOSAMapeo.QuantityUMT == objGlosa.QuantityUMT && objGLOSAMapeo.KeyUMT == objGlosa.KeyUMT && objGLOSAMapeo.ValueAdded == objGlosa.ValueAdded &&
                                objGLOSAMapeo.KeyEntailment == objGlosa.KeyEntailment && objGLOSAMapeo.KeyValorization == objGlosa.KeyValorization &&
                                objGLOSAMapeo.OriginDestinyCountry == objGlosa.OriginDestinyCountry && objGLOSAMapeo.BuyerSellerCountry == objGlosa.BuyerSellerCountry &&
                                objGLOSAMapeo.OperationType == objGlosa.OperationType && objGLOSAMapeo.KeyDocument == objGlosa.KeyDocument)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                break;
                            }
                        }
                    }

                }
            }

            return output;
        }

        /// <summary>
        /// Checks table 554 with the same pattern, comparing only Fraction; a stored row with the
        /// same Fraction passes whatever else differs.
        /// </summary>
        protected bool map554(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo554(objGLOSAFinder);
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Pedimento = objGLOSAFinder.Pedimento;
                    objFinder.CustomSection = objGLOSAFinder.CustomSection;
                    objFinder.Patente = objGLOSAFinder.Patente;
                    objFinder.Table = "554";
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // No stored 554 rows for the file means this mapping row passes.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // Every stored 554 row must carry the mapping row's Fraction, so
                            // stored rows with two different Fraction values make every mapping
                            // row fail.
                            if (objGLOSAMapeo.Fraction == objGlosa.Fraction)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                break;
                            }
                        }
                    }

                }
            }

            return output;
        }

        /// <summary>
        /// Checks table 557 with the same pattern, comparing KeyContributions and Ammount. Unlike
        /// map510, the key is not added to the finder, so every stored 557 row must carry the same
        /// KeyContributions and Ammount as the mapping row for it to pass.
        /// </summary>
        protected bool map557(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo557(objGLOSAFinder);
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Pedimento = objGLOSAFinder.Pedimento;
                    objFinder.CustomSection = objGLOSAFinder.CustomSection;
                    objFinder.Patente = objGLOSAFinder.Patente;
                    objFinder.Table = "557";
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // No stored 557 rows for the file means this mapping row passes.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // Both fields must agree; a matching KeyContributions with a different
                            // Ammount still sets output false.
                            if (objGLOSAMapeo.KeyContributions == objGlosa.KeyContributions && objGLOSAMapeo.Ammount == objGlosa.Ammount)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                break;
                            }
                        }
                    }

                }
            }

            return output;
        }

        /// <summary>
        /// Checks table 503 with the same pattern, comparing only GuideNumber between each mapping
        /// row and every stored 503 row for the file.
        /// </summary>
        protected bool map503(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo503(objGLOSAFinder);
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Pedimento = objGLOSAFinder.Pedimento;
                    objFinder.CustomSection = objGLOSAFinder.CustomSection;
                    objFinder.Patente = objGLOSAFinder.Patente;
                    objFinder.Table = "503";
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // No stored 503 rows for the file means this mapping row passes.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // Each stored row must have the mapping row's GuideNumber; the first
                            // one that differs ends the scan for this mapping row.
                            if (objGLOSAMapeo.GuideNumber == objGlosa.GuideNumber)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                break;
                            }
                        }
                    }

                }
            }

            return output;
        }

        /// <summary>
        /// Checks table 506 with the same pattern, comparing only OperationDate between each
        /// mapping row and every stored 506 row for the file.
        /// </summary>
        protected bool map506(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo506(objGLOSAFinder);
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Pedimento = objGLOSAFinder.Pedimento;
                    objFinder.CustomSection = objGLOSAFinder.CustomSection;
                    objFinder.Patente = objGLOSAFinder.Patente;
                    objFinder.Table = "506";
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // No stored 506 rows for the file means this mapping row passes.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // OperationDate is compared with ==, so the two values must be exactly
                            // equal; the first stored row that differs fails this mapping row.
                            if (objGLOSAMapeo.OperationDate == objGlosa.OperationDate)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                break;
                            }
                        }
                    }

                }
            }

            return output;
        }

        /// <summary>
        /// Checks table 509 with the same pattern as map510. Each mapping row's KeyContributions is
        /// added to the stored-row finder, and a stored row passes when TypeRate, KeyContributions
        /// and RateContribution all equal the mapping row's.
        /// </summary>
        protected bool map509(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo509(objGLOSAFinder);
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Pedimento = objGLOSAFinder.Pedimento;
                    objFinder.CustomSection = objGLOSAFinder.CustomSection;
                    objFinder.Patente = objGLOSAFinder.Patente;
                    // As in map510, the finder takes KeyContributions from the current mapping
                    // row, so each mapping row gets its own stored query.
                    objFinder.KeyContributions = objGLOSAMapeo.KeyContributions;
                    objFinder.Table = "509";
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // No stored 509 rows for this finder, including its KeyContributions, means
                    // the mapping row passes.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // All three fields must match; KeyContributions is checked again here
                            // even though it was given to the query.
                            if (objGLOSAMapeo.TypeRate == objGlosa.TypeRate && objGLOSAMapeo.KeyContributions == objGlosa.KeyContributions &&
                                objGLOSAMapeo.RateContribution == objGlosa.RateContribution)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                break;
                            }
                        }
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Checks table 512 with the same pattern, requiring OriginalFraction, OriginalUM and
        /// MerchandiseQty to equal the mapping row's in every stored 512 row.
        /// </summary>
        protected bool map512(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo512(objGLOSAFinder);
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Pedimento = objGLOSAFinder.Pedimento;
                    objFinder.CustomSection = objGLOSAFinder.CustomSection;
                    objFinder.Patente = objGLOSAFinder.Patente;
                    objFinder.Table = "512";
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // No stored 512 rows for the file means this mapping row passes.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // A difference in any one of the three fields, such as MerchandiseQty
                            // alone, sets output false for this mapping row.
                            if (objGLOSAMapeo.OriginalFraction == objGlosa.OriginalFraction && objGLOSAMapeo.OriginalUM == objGlosa.OriginalUM &&
                                objGLOSAMapeo.MerchandiseQty == objGlosa.MerchandiseQty)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                break;
                            }
                        }
                    }

                }
            }

            return output;
        }

        /// <summary>
        /// Checks table 558 in the same way map511 checks table 511: Observations is the only
        /// compared field, and the last mapping row's verdict is returned.
        /// </summary>
        protected bool map558(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo558(objGLOSAFinder);
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Pedimento = objGLOSAFinder.Pedimento;
                    objFinder.CustomSection = objGLOSAFinder.CustomSection;
                    objFinder.Patente = objGLOSAFinder.Patente;
                    objFinder.Table = "558";
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // No stored 558 rows for the file means this mapping row passes.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // Any stored row whose Observations differ from the mapping row's ends
                            // the scan with output false.
                            if (objGLOSAMapeo.Observations == objGlosa.Observations)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                break;
                            }
                        }
                    }

                }
            }

            return output;
        }

        /// <summary>
        /// Checks table 507 with the same pattern, requiring KeyCase, CaseIdentifier,
        /// CaseComplement and TypePedimento to equal the mapping row's in every stored 507 row.
        /// </summary>
        protected bool map507(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo507(objGLOSAFinder);
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Pedimento = objGLOSAFinder.Pedimento;
                    objFinder.CustomSection = objGLOSAFinder.CustomSection;
                    objFinder.Patente = objGLOSAFinder.Patente;
                    objFinder.Table = "507";
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // No stored 507 rows for the file means this mapping row passes.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // All four fields must match; a stored row that differs only in
                            // CaseComplement still fails this mapping row.
                            if (objGLOSAMapeo.KeyCase == objGlosa.KeyCase && objGLOSAMapeo.CaseIdentifier == objGlosa.CaseIdentifier &&
                                objGLOSAMapeo.CaseComplement == objGlosa.CaseComplement && objGLOSAMapeo.TypePedimento == objGlosa.TypePedimento)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                break;
                            }
                        }
                    }

                }
            }

            return output;
        }

        /// <summary>
        /// Checks table 508 with the same pattern. Each stored 508 row must equal the mapping row
        /// on ten fields, from IssuingInstitutionCustom through TitlesAssigned. An empty mapping
        /// list gives false, an empty stored list gives true, and the last mapping row's verdict is
        /// returned.
        /// </summary>
        protected bool map508(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo508(objGLOSAFinder);
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Pedimento = objGLOSAFinder.Pedimento;
                    objFinder.CustomSection = objGLOSAFinder.CustomSection;
                    objFinder.Patente = objGLOSAFinder.Patente;
                    objFinder.Table = "508";
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // No stored 508 rows for the file means this mapping row passes.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // All ten fields must be equal; the && chain stops at the first
                            // difference, so a differing Folio skips the remaining comparisons and
                            // sets output false.
                            if (objGLOSAMapeo.IssuingInstitutionCustom == objGlosa.IssuingInstitutionCustom &&
                                objGLOSAMapeo.AccountNumber == objGlosa.AccountNumber && objGLOSAMapeo.Folio == objGlosa.Folio &&
                                objGLOSAMapeo.AccountDate == objGlosa.AccountDate && objGLOSAMapeo.AccountType == objGlosa.AccountType &&
                                objGLOSAMapeo.WarrantKey == objGlosa.WarrantKey && objGLOSAMapeo.UnitValue == objGlosa.UnitValue &&
                                objGLOSAMapeo.Total == objGlosa.Total && objGLOSAMapeo.Quantity == objGlosa.Quantity &&
                                objGLOSAMapeo.TitlesAssigned == objGlosa.TitlesAssigned)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                break;
                            }
                        }
                    }

                }
            }

            return output;
        }

        /// <summary>
        /// Checks table 552 with the same pattern, requiring VIN and Kilometers to equal the
        /// mapping row's in every stored 552 row for the file.
        /// </summary>
        protected bool map552(GLOSAFinder objGLOSAFinder, int IdFile)
        {
            bool output = false;
            GLOSABLL objGLOSABLL = new GLOSABLL(getLoginInfo());

            IList<GLOSA> objGLOSAListMapeo = objGLOSABLL.SelectMapeo552(objGLOSAFinder);
            if (objGLOSAListMapeo.Count == 0)
            {
                output = false;
            }
            else
            {
                foreach (GLOSA objGLOSAMapeo in objGLOSAListMapeo)
                {
                    GLOSAFinder objFinder = new GLOSAFinder();
                    objFinder.IdField = IdFile;
                    objFinder.Pedimento = objGLOSAFinder.Pedimento;
                    objFinder.CustomSection = objGLOSAFinder.CustomSection;
                    objFinder.Patente = objGLOSAFinder.Patente;
                    objFinder.Table = "552";
                    IList<GLOSA> objGLOSAList = objGLOSABLL.SelectGeneral(objFinder);
                    // No stored 552 rows for the file means this mapping row passes.
                    if (objGLOSAList.Count == 0)
                        output = true;
                    else
                    {
                        foreach (GLOSA objGlosa in objGLOSAList)
                        {
                            // Both VIN and Kilometers must agree; a stored row with the same VIN
                            // but different Kilometers still fails.
                            if (objGLOSAMapeo.VIN == objGlosa.VIN &&
                                objGLOSAMapeo.Kilometers == objGlosa.Kilometers)
                            {
                                output = true;
                            }
                            else
                            {
                                output = false;
                                break;
                            }
                        }
                    }

                }
            }

            // Holds the verdict for the last mapping row, or false when SelectMapeo552 returned no
            // rows.
            return output;
        }
    }
}

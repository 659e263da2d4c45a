/*
 * Sorts a mixed collection of transport accumulated records into two lists by each record's
 * discriminant: freight billing totals go to one list and freight analysis records to the other.
 * Callers can then read each group on its own. Both lists start empty, and their setters replace a
 * null with a new empty list, so a value assigned through the properties is never null. The class
 * is marked serializable and derives from Generic.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Acumulado de transporte.
    /// </summary>
    [Serializable()]
    public class CarrierAnalysisAccumulated : Generic
    {
        #region Properties.               
        protected List<TransportAccumulated> lstFreightBilling = new List<TransportAccumulated>();
        protected List<TransportAccumulated> lstFreightAnalysis = new List<TransportAccumulated>();
        #endregion

        #region Access methods.
        public List<TransportAccumulated> LstFreightAnalysis
        {
            get { return lstFreightAnalysis; }
            // A null value is swapped for an empty list, so code that enumerates
            // LstFreightAnalysis after assigning through this property does not need a null check.
            set { this.lstFreightAnalysis = value ?? new List<TransportAccumulated>(); }
        }
        public List<TransportAccumulated> LstFreightBilling
        {
            get { return lstFreightBilling; }
            set { this.lstFreightBilling = value ?? new List<TransportAccumulated>(); }
        }        
        #endregion

        #region Constructors.
        /// <summary>
        /// Constructor por defecto.
        /// </summary>
        public CarrierAnalysisAccumulated()
        {

        }
        /// <summary>
        /// Constructor que obtiene la información desde una colección de objetos.
        /// </summary>
        /// <param name="collection">Colección de objetos.</param>
        public CarrierAnalysisAccumulated(IList collection)
        {
            // A null collection is accepted and leaves both lists empty, which gives the same
            // result as the default constructor.
            if (collection != null)
            {
                foreach (object obj in collection)
                {
                    // Elements that are not TransportAccumulated, including null entries, make the
                    // cast give null and are skipped without error.
                    TransportAccumulated aux = obj as TransportAccumulated;

                    if (aux != null)
                    {
                        // Only the two listed discriminant values are kept, and a record with any
                        // other discriminant falls out of the switch and lands in neither list.
                        switch (aux.Discriminant)
                        {
                            case TransportAccumulatedDiscriminats.FreightBillingTotal:
                                lstFreightBilling.Add(aux);
                                break;
                            case TransportAccumulatedDiscriminats.FreightAnalysis:
                                lstFreightAnalysis.Add(aux);
                                break;                                                        
                        }
                    }
                }
            }
        }
        #endregion
    }
}

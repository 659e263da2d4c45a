/*
 * Groups filter values for a pedimento contribution query, with -1 for ids that are not set and
 * false for every switch by default. Only Culture transforms its input; all other properties store
 * and return values unchanged.
 */
using System;
namespace SupplyTrack.Objects
{
    public class PedimentoContributionFinder 
    {

        public int IdSCMInvoiceException
        {
            get
            {
                return idSCMInvoiceException;
            }
            set
            {
                idSCMInvoiceException = value;
            }
        }
        public bool IncludeOtherChargesConcept
        {
            get
            {
                return includeOtherChargesConcept;
            }
            set
            {
                includeOtherChargesConcept = value;
            }
        }
        public string Culture
        {
            get
            {
                return culture;
            }
            set
            {
                // Keeps only the first two characters, so "es-MX" becomes "es", while
                // one-character or empty input becomes empty; a null value throws
                // NullReferenceException on Length.
                culture = value.Length > 1 ? value.Substring(0, 2) : string.Empty;
            }
        }
        public int IdPedimento
        {
            get
            {
                return idPedimento;
            }
            set
            {
                idPedimento = value;
            }
        }
        public int IdPedimentoContribution
        {
            get
            {
                return idPedimentoContribution;
            }
            set
            {
                idPedimentoContribution = value;
            }
        }
        public bool IsNotSCMRelated
        {
            get
            {
                return isNotSCMRelated;
            }
            set
            {
                isNotSCMRelated = value;
            }
        }
        public bool WithService
        {
            get
            {
                return withService;
            }
            set
            {
                withService = value;
            }
        }

        #region Atributos
        /// <summary>
        /// Starts empty and stays empty unless a value of two or more characters is assigned
        /// through Culture.
        /// </summary>
        protected string culture = String.Empty;
        /// <summary>
        /// Ids start at -1 so an unset id is distinct from zero.
        /// </summary>
        protected int idPedimento = -1;
        protected int idPedimentoContribution = -1;
        protected bool isNotSCMRelated = false;
        protected bool withService = false;
        protected bool includeOtherChargesConcept = false;
        protected int idSCMInvoiceException = -1;
        #endregion
    }
}

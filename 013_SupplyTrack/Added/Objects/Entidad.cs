// Written for the build: an entity of GT_ENTIDADES (company, customer, supplier, location...), with the members its
// callers and maps use. No first-commit file holds it.
using System;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class Entidad : Generic
    {
        /// <summary>
        /// IdEntidad is the only member marked with KeyProperty; IdEntidadP below is a separate
        /// plain int that nothing here relates to it.
        /// </summary>
        [KeyProperty] public int IdEntidad { get; set; }
        public int IdEntidadP { get; set; }
        public string NumeroEntidad { get; set; }
        /// <summary>
        /// Tipo is a char, so an object never given one holds '\0', which the Type property below
        /// treats as no type at all.
        /// </summary>
        public char Tipo { get; set; }
        public string RazonSocial { get; set; }
        public string NombreCorto { get; set; }
        public string RFC { get; set; }
        public string Culture { get; set; }
        /// <summary>
        /// Country, city and state each appear twice, as an id (IdPais, IdCiudad, IdEstado) and as
        /// text (Pais, Ciudad, Estado), and nothing here keeps each pair consistent.
        /// </summary>
        public int IdPais { get; set; }
        public string Dir1 { get; set; }
        public string Dir2 { get; set; }
        public int IdDefaultLocation { get; set; }
        public string Email { get; set; }
        public string CP { get; set; }
        public string NumeroCorporativo { get; set; }
        public int IdCiudad { get; set; }
        public string Ciudad { get; set; }
        public bool Activo { get; set; }
        public string Telefono1 { get; set; }
        public string Estado { get; set; }
        public string URLLogo { get; set; }
        public string PgWeb1 { get; set; }
        public string UserRated { get; set; }
        public int IdEstado { get; set; }
        public string Pais { get; set; }
        public bool Productor { get; set; }
        public string Fax { get; set; }
        public string LoginContacto { get; set; }
        public string Contacto { get; set; }
        public bool IsDummy { get; set; }
        public string Telefono2 { get; set; }
        public string Street { get; set; }
        public string ScacCode { get; set; }
        public bool EmitsCTM { get; set; }
        public int IdGiro { get; set; }
        public string Giro { get; set; }
        public string CAAT { get; set; }
        /// <summary>
        /// LastTranfer is not nullable, so an unassigned value reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime LastTranfer { get; set; }
        public int Vinculo { get; set; }
        public decimal ToleranciaCantidad { get; set; }
        public int IdTimeZone { get; set; }
        public EntityObjectType EntityType { get; set; }
        public string Neighborhood { get; set; }
        public int IdCurrency { get; set; }
        /// <summary>
        /// The getter returns the stored string when one was set, otherwise Tipo as a one-letter
        /// string, or null when Tipo is '\0'. For example, with Tipo 'C' and nothing set it gives
        /// "C". Setting Type to "P" then gives "P" while Tipo stays 'C', because the setter writes
        /// only the backing field, and assigning null brings back the fallback to Tipo.
        /// </summary>
        public string Type { get { return type ?? (Tipo == '\0' ? null : Tipo.ToString()); } set { type = value; } } string type; // the entity's type letter (InsertEntidad), Tipo's when not set
        public int NumeroCI { get; set; }
        public bool ByInvitation { get; set; }
        public string ExtNumber { get; set; }
        public string IntNumber { get; set; }
        public string Siglas { get; set; }
        public decimal ToleranciaPrecio { get; set; }
        public int MinimoHonorarios { get; set; }
        public int PorcentajeHonorarios { get; set; }
        /// <summary>
        /// The six role flags are independent bools, so one entity can carry several roles at once,
        /// and nothing here checks them against Tipo.
        /// </summary>
        public bool IsVendor { get; set; }
        public bool IsCustomer { get; set; }
        public bool IsCarrier { get; set; }
        public bool IsCustomsBroker { get; set; }
        public bool IsWarehouse { get; set; }
        public bool IsInsurance { get; set; }
        public int Nivel { get; set; }
        public string DischargeMode { get; set; }
        public string NumeroGafeteUnico { get; set; }
        /// <summary>
        /// IdDefaultInvoiceType is nullable but starts at -1, so a new object reads -1 and becomes
        /// null only when null is assigned explicitly.
        /// </summary>
        public int? IdDefaultInvoiceType { get; set; } = -1;
        public string PgWeb2 { get; set; }
        public string Curp { get; set; }
        public string RepresentanteLegal { get; set; }
        public string RFCRepresentanteLegal { get; set; }
        public string NEEC { get; set; }
        public int IdDischargeScenario { get; set; }
        public int CTPAT { get; set; }
        public string FullDescription { get; set; }
    }
}

// Written for the build: objects of the entities (GT_ENTIDADES) that EntidadDAL/EntidadBLL and the mass loading of
// entities pass to the maps. No first-commit file holds them; members are the ones their callers use.
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Tools;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// A row of the mass loading of entities: the uploaded columns as text, checked and copied into an Entidad.
    /// </summary>
    [Serializable]
    public partial class DataMassLoading_Entities
    {
        public int IdDataMassLoading_Entities { get; set; }
        public int IdProcessingFile { get; set; }
        public int IdDataMassLoadingEntities { get; set; }
        public string Tipo { get; set; }
        public string NumeroGafeteUnico { get; set; }
        public string NumeroEntidad { get; set; }
        public string NumeroCorporativo { get; set; }
        public string RazonSocial { get; set; }
        public string NombreCorto { get; set; }
        public string RFC { get; set; }
        public string Dir1 { get; set; }
        public string ExtNumber { get; set; }
        public string IntNumber { get; set; }
        public string Neighborhood { get; set; }
        public string CP { get; set; }
        public string Giro { get; set; }
        public string DefaultInvoiceType { get; set; }
        public string Pais { get; set; }
        public string Estado { get; set; }
        public string Ciudad { get; set; }
        public string Telefono1 { get; set; }
        public string Telefono2 { get; set; }
        public string Fax { get; set; }
        public string Contacto { get; set; }
        public string PgWeb1 { get; set; }
        public string PgWeb2 { get; set; }
        public string Siglas { get; set; }
        public string URLLogo { get; set; }
        public string Curp { get; set; }
        public string RepresentanteLegal { get; set; }
        public string RFCRepresentanteLegal { get; set; }
        public string NEEC { get; set; }
        public string CAAT { get; set; }
        public string Activo { get; set; }
        public string Productor { get; set; }
        public string IsDummy { get; set; }
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public bool CanDeleted { get; set; }
        public int FillAll { get; set; }
        public int Internalid { get; set; }
        public int LimitFillAll { get; set; }
        public int StartFillAll { get; set; }
        public string Status { get; set; }
    }

    /// <summary>
    /// A key an entity is known by (SelectClaveXEntidad).
    /// </summary>
    [Serializable]
    public class ClavesXEntidad
    {
        public int IdEntidad { get; set; }
        public int IdEntidadP { get; set; }
        public string NumeroEntidad { get; set; }
        public string Clave { get; set; }
    }

    /// <summary>
    /// Another address (RFC, name, zip code, street) a company or location is known by in outside documents
    /// (SAT audit, GLOSA), pointing at the entity and location it stands for.
    /// </summary>
    [Serializable]
    public class AlternativeAddress
    {
        public int IdAlternativeAddress { get; set; }
        public int? IdEntidad { get; set; }
        public int? IdUbicacion { get; set; }
        public string RFC { get; set; }
        public string RazonSocial { get; set; }
        public string CP { get; set; }
        public string Calle { get; set; }

        /// <summary>The entity the data stands for, or null when no single one matches.</summary>
        public static int? ChooseEntityID(IList<AlternativeAddress> list, string rfc, string name, string cp, string street)
        {
            return Choose(list, rfc, name, cp, street, a => a.IdEntidad);
        }

        /// <summary>As above; when the data leaves more than one entity, the given company wins if it has that RFC.</summary>
        public static int? ChooseEntityID(IList<AlternativeAddress> list, string rfc, string name, string cp, string street, int? idCompany)
        {
            int? id = ChooseEntityID(list, rfc, name, cp, street);
            if (id == null && idCompany.HasValue && list != null && list.Any(a => a.IdEntidad == idCompany && StringHelper.HumanEquals(a.RFC, rfc)))
                return idCompany;
            return id;
        }

        /// <summary>The location the data stands for, or null when no single one matches.</summary>
        public static int? ChooseLocationID(IList<AlternativeAddress> list, string rfc, string name, string cp, string street)
        {
            return Choose(list, rfc, name, cp, street, a => a.IdUbicacion);
        }

        // The addresses with the RFC, narrowed by name, zip code and street while more than one id is left.
        private static int? Choose(IList<AlternativeAddress> list, string rfc, string name, string cp, string street, Func<AlternativeAddress, int?> id)
        {
            if (list == null)
                return null;
            List<AlternativeAddress> found = list.Where(a => StringHelper.HumanEquals(a.RFC, rfc) && id(a).HasValue).ToList();
            Func<AlternativeAddress, string>[] fields = { a => a.RazonSocial, a => a.CP, a => a.Calle };
            string[] values = { name, cp, street };
            for (int i = 0; found.Select(id).Distinct().Count() > 1 && i < fields.Length; i++)
            {
                int f = i;
                List<AlternativeAddress> narrowed = found.Where(a => StringHelper.HumanEquals(fields[f](a), values[f])).ToList();
                if (narrowed.Count > 0)
                    found = narrowed;
            }
            return found.Select(id).Distinct().Count() == 1 ? id(found[0]) : null;
        }
    }

    [Serializable]
    public class AlternativeAddressFinder
    {
        public string EntityType { get; set; }
    }
}

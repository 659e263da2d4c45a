/*
 * Plain data objects whose properties pass straight through to their backing fields, with no
 * validation. MVPedimentos derives from Generic and marks IdMVPedimentos with
 * KeyPropertyAttribute; the other three classes stand alone. Non-nullable integer ids start at -1,
 * and optional values start as null or as empty text. This lets a freshly constructed object show
 * which members were never assigned.
 */
using System;

namespace SupplyTrack.Objects
{
    public class MVPedimentos : Generic
    {
        /// <summary>
        /// Starting at -1 instead of 0 lets an unassigned id be told apart from a stored 0.
        /// IdMVInformacionCove follows the same convention.
        /// </summary>
        protected int idMVPedimentos = -1;
        protected int idMVInformacionCove = -1;
        /// <summary>
        /// This field is nullable, so the link can be absent altogether. Null is distinct from
        /// every number, including -1.
        /// </summary>
        protected int? idPedimento = null;
        protected string numeroPedimento = String.Empty;
        protected string aduana = String.Empty;
        protected string patente = String.Empty;
        /// <summary>
        /// DateTime.Now is read in local time each time an object is constructed, so two objects
        /// built moments apart get different values. An object loaded from storage keeps its
        /// construction time unless both dates are assigned through the setters.
        /// </summary>
        protected DateTime createdDate = DateTime.Now;
        protected DateTime modifiedDate = DateTime.Now;

        [KeyPropertyAttribute]
        public int IdMVPedimentos { get => idMVPedimentos; set => idMVPedimentos = value; }
        public int IdMVInformacionCove { get => idMVInformacionCove; set => idMVInformacionCove = value; }
        public int? IdPedimento { get => idPedimento; set => idPedimento = value; }
        public string NumeroPedimento { get => numeroPedimento; set => numeroPedimento = value; }
        public string Aduana { get => aduana; set => aduana = value; }
        public string Patente { get => patente; set => patente = value; }
        /// <summary>
        /// The public names carry an ML suffix that the fields lack. Anything that binds by
        /// property name sees CreatedDateML and ModifiedDateML.
        /// </summary>
        public DateTime CreatedDateML { get => createdDate; set => createdDate = value; }
        public DateTime ModifiedDateML { get => modifiedDate; set => modifiedDate = value; }
    }

    public class ImportPedimentoData
    {
        /// <summary>
        /// The fields here are private and all start as empty strings, so no member reads null
        /// until a caller assigns one.
        /// </summary>
        private string fullImportPedimentoNumber = string.Empty;
        private string importPedimentoNumber = string.Empty;
        private string patent = string.Empty;
        private string customsNumber = string.Empty;
        private string pedimentoCode = string.Empty;
        private string regime = string.Empty;

        public string FullImportPedimentoNumber { get => fullImportPedimentoNumber; set => fullImportPedimentoNumber = value; }
        public string ImportPedimentoNumber { get => importPedimentoNumber; set => importPedimentoNumber = value; }
        public string Patent { get => patent; set => patent = value; }
        public string CustomsNumber { get => customsNumber; set => customsNumber = value; }
        public string PedimentoCode { get => pedimentoCode; set => pedimentoCode = value; }
        public string Regime { get => regime; set => regime = value; }
    }

    public class COVEInfoDetail
    {
        private int idCOVEInfoDetail = -1;
        private int idCOVEInfo = -1;
        /// <summary>
        /// Every field except the two ids starts as null, and the amounts are decimal?, so a
        /// missing quantity or price is null rather than 0. Lifted arithmetic propagates null:
        /// CantidadUMC of 3 times a null ValorUnitario gives null, not 0.
        /// </summary>
        private string descripcionMercancia = null;
        private string _UMC = null;
        private decimal? cantidadUMC = null;
        private string moneda = null;
        private decimal? valorUnitario = null;
        private decimal? total = null;
        private decimal? totalDolares = null;
        private string marca = null;
        private string modelo = null;
        private string subModelo = null;
        private string noSerie = null;

        public int IdCOVEInfoDetail { get => idCOVEInfoDetail; set => idCOVEInfoDetail = value; }
        public int IdCOVEInfo { get => idCOVEInfo; set => idCOVEInfo = value; }
        public string DescripcionMercancia { get => descripcionMercancia; set => descripcionMercancia = value; }
        public string UMC { get => _UMC; set => _UMC = value; }
        public decimal? CantidadUMC { get => cantidadUMC; set => cantidadUMC = value; }
        public string Moneda { get => moneda; set => moneda = value; }
        public decimal? ValorUnitario { get => valorUnitario; set => valorUnitario = value; }
        public decimal? Total { get => total; set => total = value; }
        public decimal? TotalDolares { get => totalDolares; set => totalDolares = value; }
        public string Marca { get => marca; set => marca = value; }
        public string Modelo { get => modelo; set => modelo = value; }
        public string SubModelo { get => subModelo; set => subModelo = value; }
        public string NoSerie { get => noSerie; set => noSerie = value; }
    }

    public class Actions
    {
        /// <summary>
        /// This class follows the same -1 id convention, with an empty-string description.
        /// </summary>
        protected int idAction = -1;
        protected string actionDescription = String.Empty;

        public int IdAction { get => idAction; set => idAction = value; }
        public string ActionDescription { get => actionDescription; set => actionDescription = value; }
    }
}

/*
 * Carries FIEL lookup values as plain get/set properties with no logic. The one exception is the
 * two integer id getters, which return -1 whenever the stored value is zero or negative, so an
 * unset id reads as -1 rather than 0.
 */
namespace SupplyTrack.Objects {
    public class FIELFinder {
        private int idFIEL;
        private string rFC;
        private int idCompany;
        private string code;
        private bool active;
        protected int idEntidad;
        private bool industriaAutomotriz;
        /// <summary>
        /// Example: a fresh instance holds idFIEL 0, so IdFIEL returns -1, while after setting 7 it
        /// returns 7.
        /// </summary>
        public int IdFIEL { get { return (idFIEL > 0) ? idFIEL : -1; } set { idFIEL = value; } }
        public string RFC { get { return rFC; } set { rFC = value; } }
        public int IdCompany { get { return (idCompany > 0) ? idCompany : -1; } set { idCompany = value; } }
        public string Code { get { return code; } set { code = value; } }
        public bool Active { get { return active; } set { active = value; } }
        public string CIECUser { get; set; }
        public string CIECPassword { get; set; }
        public string ANAMUser { get; set; }
        public string ANAMPassword { get; set; }
        public string NumeroPatente { get; set; }
        public int IdEntidad { get { return idEntidad; } set { idEntidad = value; } }
        public bool IndustriaAutomotriz { get { return industriaAutomotriz; } set { industriaAutomotriz = value; } }
    }
}

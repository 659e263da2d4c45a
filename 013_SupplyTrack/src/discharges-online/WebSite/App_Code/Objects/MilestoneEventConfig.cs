namespace SupplyTrack.Objects
{
    /// <summary>
    /// Clase que representa la relación de llave primaria de hito, con su configuración que lo restringue a solo un botón.
    /// </summary>
    public class MilestoneEventConfig
    {
        /*Funciona a nivel de documento de transporte CRT*/
        protected int idDocumentType = -1;
        protected int idAction = -1;
        protected int idMilestoneConfiguration = -1;

        /*Funciona a Nivel de agente de aduana*/
        protected string accion = string.Empty;

        public string Accion
        {
            get { return accion; }
            set { accion = value; }
        }

        public int IdDocumentType
        {
            get { return idDocumentType; }
            set { idDocumentType = value; }
        }

        public int IdAction
        {
            get { return idAction; }
            set { idAction = value; }
        }

        public int IdMilestoneConfiguration
        {
            get { return idMilestoneConfiguration; }
            set { idMilestoneConfiguration = value; }
        }

    }
}

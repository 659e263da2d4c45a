namespace SupplyTrack.Objects
{
    /// <summary>
    /// Groups class.
    /// </summary>
    public class Groups
    {
    /// <summary>
    /// Value of idGroup.
    /// </summary>
        protected int idGroup = -1;
    /// <summary>
    /// Value of groupName.
    /// </summary>
        protected string groupName = string.Empty;
    /// <summary>
    /// Value of groupDescription.
    /// </summary>
        protected string groupDescription = string.Empty;
    /// <summary>
    /// Value of code.
    /// </summary>
        protected string code = string.Empty;

    /// <summary>
    /// Value of IdGroup.
    /// </summary>
        public int IdGroup
        {
            get { return idGroup; }
            set { idGroup = value; }
        }
    /// <summary>
    /// Value of GroupName.
    /// </summary>
        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }
    /// <summary>
    /// Value of GroupDescription.
    /// </summary>
        public string GroupDescription
        {
            get { return groupDescription; }
            set { groupDescription = value; }
        }
    /// <summary>
    /// Value of Code.
    /// </summary>
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
    }
}

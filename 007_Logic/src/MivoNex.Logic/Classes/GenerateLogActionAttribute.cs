namespace SupplyTrack.Objects{

    using System;

    /// <summary>
    /// Indicates whether a class generates a log action.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited=true, AllowMultiple=false)]
    public sealed class GenerateLogActionAttribute: Attribute{

        readonly bool generatesLogAction;

        /// <summary>
        /// Constructor for a GenerateLogActionAttribute with a value of true for generatesLogAction.
        /// </summary>
        public GenerateLogActionAttribute(){
            this.generatesLogAction = true;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="generatesLogAction">Whether a log action is generated.</param>
        public GenerateLogActionAttribute(bool generatesLogAction){
            this.generatesLogAction = generatesLogAction;
        }

        /// <summary>
        /// Getter for the generatesLogAction attribute.
        /// </summary>
        public bool GeneratesLogAction{
            get { return this.generatesLogAction; }
        }
    }
}

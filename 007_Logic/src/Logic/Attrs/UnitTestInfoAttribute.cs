using System;

namespace SupplyTrack.Attrs
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public partial class UnitTestInfoAttribute : Attribute
    {
        #region Atributes

        public readonly UnitTestDevelopmentStatusEnum UnitTestDevelopmentStatus;

        public string Description;

        #endregion


        #region constructors
        /// <summary>
        /// Creates the attribute with the status of the unit test.
        /// </summary>
        /// <param name="utDevelopmentStatus">Status of the unit test</param>
        public UnitTestInfoAttribute(UnitTestDevelopmentStatusEnum utDevelopmentStatus)
        {
            this.UnitTestDevelopmentStatus = utDevelopmentStatus;
        }

        /// <summary>
        /// Creates the attribute with the status of the unit test and its description.
        /// </summary>
        /// <param name="utDevelopmentStatus">Status of the unit test</param>
        /// <param name="Description">Description of the unit test status</param>
        public UnitTestInfoAttribute(UnitTestDevelopmentStatusEnum utDevelopmentStatus, String Description)
        {
            this.UnitTestDevelopmentStatus = utDevelopmentStatus;
            this.Description = Description;
        }
        #endregion

        #region Basic methods

        public override string ToString()
        {
            string msg;
            switch (UnitTestDevelopmentStatus)
            {
                case UnitTestDevelopmentStatusEnum.CodedAndDone:
                    msg = "Method tested succesfully.";
                    break;
                case UnitTestDevelopmentStatusEnum.CodedButNotDone:
                    msg = "The method has unit tests, but not entirely.";

                    if (!string.IsNullOrEmpty(Description))
                    {
                        msg += "\nDescription:\n" + Description;
                    }

                    break;
                case UnitTestDevelopmentStatusEnum.CodedButSpecialSetting:
                    msg = "The method has unit tests, but an special setting is needed.";

                    if (!string.IsNullOrEmpty(Description))
                    {
                        msg += "\nDescription:\n" + Description;
                    }

                    break;
                default:
                    msg = UnitTestDevelopmentStatus + " " + this.Description;
                    break;
            }

            return msg.Trim();
        }
        #endregion
    }
}

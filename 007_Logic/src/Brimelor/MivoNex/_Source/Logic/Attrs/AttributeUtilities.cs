/*
 * Declares module and test-status enumerations and an attribute that tags a class with a module
 * and a display name. The attribute can be applied several times to one class, so one form can be
 * registered under more than one module.
 */
using System;
using System.Reflection;

namespace SupplyTrack.Attrs
{
    public enum ModuleEnum
    {
        Unknown = 0,
        PurchaseOrder = 1,
        SalesOrder = 2,
        /// <summary>
        /// These aliases reuse the values 1 and 2, so ComprasMenu == PurchaseOrder is true, and a
        /// switch cannot list both as case labels.
        /// </summary>
        ComprasMenu = PurchaseOrder,
        VentasMenu = SalesOrder,
    }

    public enum UnitTestDevelopmentStatusEnum
    {
        CodedAndDone,
        CodedButNotDone,
        CodedButSpecialSetting,
        Completed, Completed_Tested, Implemented, IsTested_Failed, NotCreated, NotStarted, Partial, Ready, TODO, Test_Has_Problems, Test_Ok, Tested,
    }


    /// <summary>
    /// This attribute permits to name interface-oriented forms.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class FormAttribute : Attribute
    {
        public readonly ModuleEnum Module;
        public readonly string Name;

        public FormAttribute(ModuleEnum module, string name)
        {
            Module = module;
            Name = name;
        }
    }
}

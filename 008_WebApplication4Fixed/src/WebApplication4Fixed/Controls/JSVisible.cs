/*
 * A marker attribute with no members or arguments to set.
 */
using System;

namespace DrameTec
{
    public class JSVisible : System.Attribute
    {
        public JSVisible()
        {
        }
    }
}

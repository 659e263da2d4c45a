/*
 * Looks up a static method by name and parameter types, walking from the given type up through its
 * base types. The first match must be static and return something assignable to the expected type,
 * or an exception is thrown. EnsureStaticMethod also throws when nothing is found, naming the
 * expected signature. GetMethodInfo returns null instead and accepts null parameter types to match
 * by name alone.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SupplyTrack.Tools
{
    /// <summary>Helper for reflecting.</summary>
    public static class ReflectionTool
    {
        public static MethodInfo EnsureStaticMethod(Type type, string methodName, Type returnType, params Type[] paramTypes)
        {
            Type ttype = type; MethodInfo miOfTType;
            for (; ttype != null; ttype = ttype.BaseType)
            {
                // GetMethod with only a name and types searches public members, so non-public
                // static methods are never found.
                miOfTType = ttype.GetMethod(methodName, paramTypes);
                if (miOfTType != null)
                {
                    // A non-static match stops the search with an exception instead of continuing
                    // to the base types.
                    if (!miOfTType.IsStatic) throw new Exception("The method '" + methodName + "' must be static.");
                    if (!returnType.IsAssignableFrom(miOfTType.ReturnType)) throw new Exception("The return type of the static method '" + methodName + "' must be compatible with '" + returnType.Name + "'.");
                    return miOfTType;
                }
            }

            List<string> paramNames = new List<string>();
            foreach (Type paramType in paramTypes) paramNames.Add(paramType.Name);

            // The message lists parameter type names without namespaces, for example "Boolean
            // Check(String,Int32)".
            throw new Exception("A static method like '" + returnType.Name + " " + methodName + "(" + String.Join(",", paramNames) + ")' must be defined or inherited in the class '" + type.Name + "'.");
        }

        public static MethodInfo GetMethodInfo(Type type, string methodName, Type returnType, params Type[] paramTypes)
        {
            for (Type ttype = type; ttype != null; ttype = ttype.BaseType)
            {
                MethodInfo miOfTType = null;

                // With null parameter types the lookup is by name only and throws
                // AmbiguousMatchException if that name is overloaded on the type.
                if (paramTypes == null)
                    miOfTType = ttype.GetMethod(methodName);
                else
                    miOfTType = ttype.GetMethod(methodName, paramTypes);

                if (miOfTType != null)
                {
                    if (!miOfTType.IsStatic) throw new Exception("The method '" + methodName + "' must be static.");
                    if (!returnType.IsAssignableFrom(miOfTType.ReturnType)) throw new Exception("The return type of the static method '" + methodName + "' must be compatible with '" + returnType.Name + "'.");
                    return miOfTType;
                }
            }

            return null;
        }

    }
}

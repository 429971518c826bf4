/*
 * Reflection helpers on Type. EnumerateAllFields lazily lists every instance field, public or not,
 * across the whole inheritance chain. GetFormattedName builds a readable name that spells out
 * generic arguments and enclosing types, recursing through both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityHeapEx
{
    public static class TypeEx
    {
        /// <summary>
        /// Base-class fields are yielded before the type's own fields, walking up to object; each
        /// level yields only the fields it declares, so an inherited field appears once.
        /// </summary>
        public static IEnumerable<FieldInfo> EnumerateAllFields(this Type type)
        {
            var headType = type.BaseType;
            if (headType != null)
            {
                foreach (var field in headType.EnumerateAllFields())
                    yield return field;
            }

            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                yield return field;
        }

        /// <summary>
        /// Dictionary&lt;string, List&lt;int&gt;&gt; gives "Dictionary(String, List(Int32))", and a
        /// nested type is prefixed with its declaring type, as in "Outer.Inner".
        /// </summary>
        public static string GetFormattedName(this Type type)
        {
            string displayName;

            displayName = type.Name;
            int tick = displayName.IndexOf('`');
            if (tick > 0) displayName = displayName.Substring(0, tick);

            // Angle brackets in a type name become parentheses, the same form used for generic
            // arguments.
            displayName = displayName.Replace("<", "(").Replace(">", ")");

            // Open generic types such as List<> keep only the bare name, because
            // ContainsGenericParameters skips the argument list.
            if (type.IsGenericType && !type.ContainsGenericParameters)
            {
                displayName = displayName + "(" + string.Join(", ", type.GetGenericArguments().Select(GetFormattedName).ToArray()) + ")";
            }

            if (type.IsNested)
            {
                displayName = type.DeclaringType.GetFormattedName() + "." + displayName;
            }

            return displayName;
        }
    }
}

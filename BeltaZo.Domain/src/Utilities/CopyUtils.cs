using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;

namespace BeltaZo.Domain.Utilities
{
    /// <summary>
    /// Object helpers. CopyObject deep-copies by walking fields, not by a protobuf round trip: a
    /// round trip would drop members without a ProtoMember, bring empty lists back as null, and let
    /// constructor defaults (e.g. SlotsSymbolData's 1x1 size) replace values that are zero.
    /// </summary>
    public static class CopyUtils
    {
        private static readonly MethodInfo MemberwiseCloneMethod =
            typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        private static readonly ConcurrentDictionary<Type, FieldInfo[]> FieldCache = new ConcurrentDictionary<Type, FieldInfo[]>();
        private static readonly ConcurrentDictionary<Type, bool> DeepCopyCache = new ConcurrentDictionary<Type, bool>();

        /// <summary>
        /// A deep copy that shares no mutable state with the source: every object, list, array and
        /// dictionary reached from it is copied, including non-public and non-serialized fields.
        /// An object reached twice is copied once, so shared references and cycles keep their
        /// shape. Strings, primitives, enums, types and delegates are immutable or not data and are
        /// shared. A null source gives null.
        /// </summary>
        public static T CopyObject<T>(T source)
        {
            return (T)Copy(source, new Dictionary<object, object>(ReferenceEqualityComparer.Instance));
        }

        /// <summary>
        /// A new instance made by the type's public parameterless constructor.
        /// </summary>
        public static object DefaultConstructor(Type type)
        {
            return Activator.CreateInstance(type);
        }

        private static object Copy(object source, Dictionary<object, object> copies)
        {
            if (source == null)
                return null;

            Type type = source.GetType();
            if (!NeedsDeepCopy(type))
                return source;

            object copy;
            if (copies.TryGetValue(source, out copy))
                return copy;

            if (type.IsArray)
            {
                Array array = (Array)((Array)source).Clone();
                copies[source] = array;
                if (NeedsDeepCopy(type.GetElementType()))
                {
                    int[] index = new int[array.Rank];
                    for (int i = 0; i < array.Length; i++)
                    {
                        int rest = i;
                        for (int d = array.Rank - 1; d >= 0; d--)
                        {
                            int length = array.GetLength(d);
                            index[d] = array.GetLowerBound(d) + rest % length;
                            rest /= length;
                        }
                        array.SetValue(Copy(array.GetValue(index), copies), index);
                    }
                }
                return array;
            }

            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                // Rebuilt rather than field-copied, so copied keys are hashed again; keys that
                // hash by reference would otherwise not be found in the copy.
                object comparer = type.GetProperty("Comparer").GetValue(source);
                IDictionary dictionary = (IDictionary)Activator.CreateInstance(type, comparer);
                copies[source] = dictionary;
                foreach (DictionaryEntry entry in (IDictionary)source)
                {
                    dictionary.Add(Copy(entry.Key, copies), Copy(entry.Value, copies));
                }
                return dictionary;
            }

            // For a struct, source is a box and the clone is a new box that the caller stores back.
            copy = MemberwiseCloneMethod.Invoke(source, null);
            if (!type.IsValueType)
                copies[source] = copy;
            foreach (FieldInfo field in GetFields(type))
            {
                if (!NeedsDeepCopy(field.FieldType))
                    continue;
                field.SetValue(copy, Copy(field.GetValue(source), copies));
            }
            return copy;
        }

        /// <summary>
        /// False for values that can be shared as they are: primitives, enums, strings and other
        /// immutable BCL values, Type objects, delegates, and structs made only of those.
        /// </summary>
        private static bool NeedsDeepCopy(Type type)
        {
            return DeepCopyCache.GetOrAdd(type, t =>
            {
                if (t.IsPrimitive || t.IsEnum || t.IsPointer || t == typeof(string) || t == typeof(decimal)
                    || t == typeof(DateTime) || t == typeof(DateTimeOffset) || t == typeof(TimeSpan) || t == typeof(Guid)
                    || typeof(Type).IsAssignableFrom(t) || typeof(Delegate).IsAssignableFrom(t))
                    return false;
                if (!t.IsValueType)
                    return true;
                foreach (FieldInfo field in GetFields(t))
                {
                    if (NeedsDeepCopy(field.FieldType))
                        return true;
                }
                return false;
            });
        }

        /// <summary>
        /// All instance fields of the type and its base types, public or not.
        /// </summary>
        private static FieldInfo[] GetFields(Type type)
        {
            return FieldCache.GetOrAdd(type, t =>
            {
                List<FieldInfo> fields = new List<FieldInfo>();
                for (Type current = t; current != null; current = current.BaseType)
                {
                    fields.AddRange(current.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
                }
                return fields.ToArray();
            });
        }
    }
}

// Stand-in for the Unity engine: finds and calls MonoBehaviour messages (Awake, Update, ...) by reflection, as the engine does.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> s_Cache = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
        private static readonly object s_Lock = new object();

        internal static MethodInfo FindMethod(Type type, string name)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
            lock (s_Lock)
            {
                MethodInfo found;
                if (s_Cache.TryGetValue(key, out found)) return found;
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(Flags | BindingFlags.DeclaredOnly))
                    {
                        if (m.Name != name || m.IsGenericMethodDefinition) continue;
                        if (m.GetParameters().Length > 1) continue;
                        found = m;
                        break;
                    }
                    if (found != null) break;
                }
                s_Cache[key] = found;
                return found;
            }
        }

        internal static bool Has(MonoBehaviour mb, string name)
        {
            return FindMethod(mb.GetType(), name) != null;
        }

        // Calls the message if the behaviour has it; exceptions are logged as the engine logs them.
        internal static object Call(MonoBehaviour mb, string name, object arg = null)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null) return null;
            return InvokeLogged(mb, m, arg);
        }

        internal static bool Send(MonoBehaviour mb, string name, object arg)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null) return false;
            InvokeLogged(mb, m, arg);
            return true;
        }

        internal static object InvokeLogged(MonoBehaviour mb, MethodInfo m, object arg)
        {
            ParameterInfo[] ps = m.GetParameters();
            object[] args = null;
            if (ps.Length == 1)
            {
                object value = arg;
                if (value == null && ps[0].ParameterType.IsValueType) value = Activator.CreateInstance(ps[0].ParameterType);
                args = new[] { value };
            }
            try
            {
                return m.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e, mb);
                return null;
            }
        }
    }
}

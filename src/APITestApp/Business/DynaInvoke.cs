/*
 * Caches loaded assemblies and resolved types in two static hashtables, keyed by assembly path and
 * by "path|className". InitAssemblyInstance must succeed for a path before InitClassInstance uses
 * it, because the latter casts the cached assembly entry. GetClassReference returns the cached
 * DynaClassInfo, or null if none was registered.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace APITestApp.Business
{
    public static class DynaInvoke
    {
        public class DynaClassInfo
        {
            public Type type { get; set; }
        }

        public static Hashtable AssemblyReferences = new Hashtable();
        private static Hashtable ClassReferences = new Hashtable();

        public static bool InitAssemblyInstance(string assembly)
        {
            try
            {
                if (AssemblyReferences[assembly] == null)
                {
                    AssemblyReferences.Add(assembly, Assembly.LoadFrom(assembly));
                }
                return true;
            }
            catch (Exception)
            {
                // A failed load caches nothing, so a later call retries it.
                return false;
            }
        }

        public static void InitClassInstance(string assembly, string className, object[] args)
        {
            string key = assembly + "|" + className;
            if (ClassReferences[key] == null)
            {
                // Compares only the text after the last dot of FullName, so the first type with
                // that simple name wins; First throws when none matches.
                Type type = ((Assembly)AssemblyReferences[assembly]).GetTypes()
                    .First(t => t.FullName.Substring(t.FullName.LastIndexOf('.') + 1) == className);
                ClassReferences.Add(key, new DynaClassInfo() { type = type });
            }
        }

        public static DynaClassInfo GetClassReference(string assembly, string className)
        {
            return (DynaClassInfo)ClassReferences[assembly + "|" + className];
        }
    }
}

// Stand-in for the Unity engine: blank placeholders for prefabs and art the project does not hold.
// Resources.Load of a missing prefab answers a blank GameObject (a prefab asset, not in the scene). A component the
// caller then asks of it (GetComponent / GetComponentInChildren; not GetComponentInParent, which asks of the objects
// above and, as Unity's, answers null when none has it) is added blank, and a
// component added to a placeholder gets its serialized fields filled as an editor-built prefab would have them:
// GameObject and Component fields with blank child objects (a few levels deep), strings empty, arrays and lists
// empty, [Serializable] classes constructed. A missing ScriptableObject asset loads blank with its fields filled the
// same way (an Object or GameObject field holds a blank prefab, set up as its path is registered: Engine.RegisterPrefab).
// Engine.BlankPlaceholders turns this off.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Placeholders
    {
        private const int MaxDepth = 3;
        private const BindingFlags DeclaredInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static bool CanAdd(Type type)
        {
            return Engine.BlankPlaceholders && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface
                && type != typeof(Transform) && type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
        }

        internal static GameObject CreatePrefab(string path)
        {
            string name = path;
            int slash = name.LastIndexOf('/');
            if (slash >= 0) name = name.Substring(slash + 1);
            GameObject go = new GameObject(name, false);
            go.m_Placeholder = true;
            Engine.SetUpPrefab(path, go);
            return go;
        }

        // Fills a blank component's (or a blank asset's, owner null) serialized fields.
        internal static void FillSerializedFields(Object o, int depth)
        {
            Component c = o as Component;
            GameObject owner = c != null ? c.gameObject : null;
            // A blank Animation has no clip, so nothing plays automatically.
            Animation animation = o as Animation;
            if (animation != null) animation.playAutomatically = false;
            // A blank renderer has one blank material, as a renderer made in the editor has its default material.
            Renderer renderer = o as Renderer;
            if (renderer != null && renderer.sharedMaterial == null) renderer.sharedMaterial = new Material();
            for (Type t = o.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(DeclaredInstance))
                {
                    if (!Cloner.IsSerialized(f) || f.GetValue(o) != null) continue;
                    object value = BlankValue(owner, f.Name, f.FieldType, depth);
                    if (value != null) f.SetValue(o, value);
                }
            }
        }

        // A blank asset's blank prefab (a managed link's Resource) is a prefab of its own named after the asset, and
        // carries what the asset's path is registered with (Engine.RegisterPrefab).
        internal static void SetUpAssetPrefabs(Object asset, string path)
        {
            for (Type t = asset.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(DeclaredInstance))
                {
                    GameObject prefab = f.GetValue(asset) as GameObject;
                    if (prefab == null || !prefab.m_Placeholder) continue;
                    prefab.m_PlaceholderDepth = 0;
                    prefab.name = asset.name;
                    Engine.SetUpPrefab(path, prefab);
                }
            }
        }

        private static object BlankValue(GameObject owner, string fieldName, Type type, int depth)
        {
            if (type == typeof(string)) return string.Empty;
            if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
            if (type == typeof(GameObject) || type == typeof(Object))
            {
                if (depth >= MaxDepth) return null;
                return BlankChild(owner, fieldName, depth);
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                if (depth >= MaxDepth) return null;
                if (type == typeof(Transform)) return BlankChild(owner, fieldName, depth).transform;
                if (!CanAdd(type)) return null;
                return BlankChild(owner, fieldName, depth).AddComponent(type);
            }
            if (typeof(Object).IsAssignableFrom(type))
            {
                if (type.IsAbstract) return null;
                ConstructorInfo assetCtor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                return assetCtor == null ? null : assetCtor.Invoke(null);
            }
            if (!type.IsValueType && !type.IsAbstract)
            {
                ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (ctor != null) return ctor.Invoke(null);
            }
            return null;
        }

        // A blank child of the owner, or (for an asset's field) a blank prefab of its own.
        private static GameObject BlankChild(GameObject owner, string fieldName, int depth)
        {
            GameObject child = new GameObject(fieldName, owner != null && owner.m_InScene);
            child.m_Placeholder = true;
            child.m_PlaceholderDepth = depth + 1;
            if (owner != null) child.transform.SetParent(owner.transform, false);
            return child;
        }
    }
}

/*
 * Snapshots the boolean public fields of a live feature config into a table keyed by field name,
 * so flags can be looked up by name; a null config yields an empty table.
 */
using com.torvinex.wolf.liveconfig;
using System;
using System.Collections.Generic;
using System.Reflection;

public class FeatureFlagHelper
{
    private Dictionary<string, bool> flags = new Dictionary<string, bool>();

    public FeatureFlagHelper(FeatureConfig liveFlags)
    {
        if (liveFlags != null)
        {
            Type typeFromHandle = liveFlags.GetType();
            FieldInfo[] fields = typeFromHandle.GetFields();
            foreach (FieldInfo fieldInfo in fields)
            {
                // Values are read once here; later changes to the config object are not seen.
                object value = fieldInfo.GetValue(liveFlags);
                if (value != null && value is bool)
                {
                    bool flagValue = (bool)value;
                    if (!flags.ContainsKey(fieldInfo.Name))
                    {
                        flags.Add(fieldInfo.Name, flagValue);
                    }
                    else
                    {
                        flags[fieldInfo.Name] = flagValue;
                    }
                }
            }
        }
    }

    public bool FlagEnabled(string flag)
    {
        // Any name missing from the snapshot, including non-boolean fields, reads as disabled.
        if (flags.ContainsKey(flag))
        {
            return flags[flag];
        }
        return false;
    }
}

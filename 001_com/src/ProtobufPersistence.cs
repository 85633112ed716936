/*
 * Saves, loads, checks and deletes protobuf-serialized ProtoItem objects as files in a
 * per-environment folder under Application.persistentDataPath. Every method maps its relative path
 * through GetFilename, which also creates that folder. Save and Load log failures on the persist
 * channel instead of throwing. Load returns null when the file is absent or cannot be read.
 */
using System;
using System.IO;
using raksha;
using TorviNex.Logger;
using UnityEngine;

public static class ProtobufPersistence
{
    public static void Save<T>(T obj, string path) where T: ProtoItem
    {
        var filename = GetFilename(path);
        try
        {
            byte[] data = ProtoOutput.ToBytes(obj, 128);
            File.WriteAllBytes(filename, data);
        }
        catch (Exception e)
        {
            Logger.WarnCh("persist", "Failed to save ", obj, " to ", path, ": ", e);
        }
    }

    public static void Delete(string path)
    {
        var filename = GetFilename(path);
        // Unlike Save and Load, Delete does not catch exceptions from File.Delete, so they reach
        // the caller.
        File.Delete(filename);
    }

    public static bool HasFile(string path)
    {
        var filename = GetFilename(path);
        return File.Exists(filename);
    }

    public static T Load<T>(string path) where T: ProtoItem
    {
        var filename = GetFilename(path);
        if (File.Exists(filename))
        {
            T loaded = null;
            try
            {
                byte[] data = File.ReadAllBytes(filename);
                // Deserialization is given Config.SharedBaked.Root, so loading depends on that
                // config being available.
                loaded = ProtoInput.FromBytes<T>(data, Config.SharedBaked.Root);
            }
            catch (Exception e)
            {
                Logger.WarnCh("persist", "Failed to load ", typeof(T), " from ", filename, ":", e);
            }
            return loaded;
        }
        else
        {
            return null;
        }
    }

    private static string GetFilename(string path)
    {
        // Files are grouped by EnvironmentPrefs.environment, so data saved under one environment
        // is not read under another; CreateDirectory does nothing if the folder already exists.
        var folder = Path.Combine(Application.persistentDataPath, EnvironmentPrefs.environment);
        Directory.CreateDirectory(folder);
        return Path.Combine(folder, path);
    }
}

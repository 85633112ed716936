/*
 * Pairs a resource id with a loaded Unity object; the properties cast it and return null for any
 * other type.
 */
using UnityEngine;
using System;

public class ResourceHandle
{
    public string resourceId;
    public UnityEngine.Object resource;

    public Texture2D texture
    {
        get
        {
            return resource as Texture2D;
        }
    }

    public GameObject gameObject
    {
        get
        {
            return resource as GameObject;
        }
    }
}

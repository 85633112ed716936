/*
 * In Awake, static-batches the meshes of this object and its children, with this object as the
 * root.
 */
using System;
using UnityEngine;

public class MeshCombiner : MonoBehaviour
{
    private void Awake()
    {
        var filters = gameObject.GetComponentsInChildren<MeshFilter>();
        var objects =  Array.ConvertAll(filters, m => m.gameObject);

        StaticBatchingUtility.Combine(objects, gameObject);
    }
}

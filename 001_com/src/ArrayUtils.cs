/*
 * Helpers that grow or shrink an array held in the caller's variable, which is passed by ref so
 * the resized array takes its place. Removals copy into a temporary List<T>, edit it, then resize
 * the array to the list's count and refill it in order. Additions resize and write the new items
 * at the tail. Each method logs a warning on the "config" channel for a null source and then
 * carries on.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using UnityEngine;

public static class ArrayUtils {

	public static void ClearArray<T>(ref T[] source) {
		if (source == null)
		{
			Logger.WarnCh("config", "ClearArray called with null array");
		}
		
		// Afterwards the caller's variable holds a zero-length array.
		System.Array.Resize<T>(ref source, 0);
	}
	
	public static void RemoveIndexFromArray<T>(ref T[] source, int index) {
		if (source == null) 
		{
			Logger.WarnCh("config", "RemoveFromArray called with null array"); 
		}
		List<T> list = new List<T>(source);
		// RemoveAt shifts later items down, and an index outside [0, Count) throws before the
		// array is changed.
		list.RemoveAt(index);
		System.Array.Resize<T>(ref source,list.Count);
		for(int i =0; i < list.Count; i++) source[i] = list[i];
	}
	
	public static void RemoveFromArray<T>(ref T[] source, T toRemove) {
		if (source == null) 
		{
			Logger.WarnCh("config", "RemoveFromArray called with null array");
		}
		if (toRemove == null){ return; }
		
		List<T> list = new List<T>(source);
		// Only the first element equal to toRemove is removed, so {a, b, a} minus a gives {b, a}.
		list.Remove(toRemove);
		System.Array.Resize<T>(ref source,list.Count);
		for(int i =0; i < list.Count; i++) source[i] = list[i];
	}
	
	public static void RemoveFromArray<T>(ref T[] source, List<T> toRemove) {
		if (source == null) 
		{
			Logger.WarnCh("config", "RemoveFromArray called with null array"); 
		}
		if (toRemove == null || toRemove.Count == 0){ return; }
		
		List<T> list = new List<T>(source);
		// Each entry removes one matching occurrence, so repeating a value in toRemove removes
		// that many copies.
		for(int i =0; i < toRemove.Count; i++) list.Remove(toRemove[i]);
		
		System.Array.Resize<T>(ref source,list.Count);
		for(int i =0; i < list.Count; i++) source[i] = list[i];
	}
	
	public static void AddToArray<T>(ref T[] source, T toAdd) 
	{
		if (source == null) 
		{
			Logger.WarnCh("config", "AddToArray called with null array");
		}
		// A null item leaves the array unchanged rather than appending a null slot.
		if (toAdd == null){ return; }
		int newlength = 1 + source.Length;
		System.Array.Resize<T>(ref source,newlength);
		
		source[source.Length - 1] = toAdd;
	}
	
	public static void AddToArray<T>(ref T[] source, T[] toAdd) 
	{
		if (source == null) 
		{
			Logger.WarnCh("config", "AddToArray called with null array");
		}
		if (toAdd == null || toAdd.Length == 0){ return; }
		
		int sourceLength = source.Length;
		int newLength = source.Length + toAdd.Length;
		System.Array.Resize<T>(ref source,newLength);
		
		// sourceLength was read before the resize, so the copy starts just past the old items: 3
		// old plus 2 new fills slots 3 and 4.
		System.Array.Copy(toAdd, 0, source, sourceLength, toAdd.Length);
	}
	
	public static void AddToArray<T>(ref T[] source, List<T> toAdd) 
	{
		if (source == null) 
		{
			Logger.WarnCh("config", "AddToArray called with null array");
		}
		if (toAdd == null || toAdd.Count == 0){ return; }
		
		int sourceLength = source.Length;
		int newLength = source.Length + toAdd.Count;
		System.Array.Resize<T>(ref source,newLength);
		
		for (int i = 0; i < toAdd.Count; i++)
		{
			source[sourceLength+i] = toAdd[i];
		}
	}
}

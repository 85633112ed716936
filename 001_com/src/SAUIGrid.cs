/*
 * Fills an NGUI scroll grid from a callback that is called over and over until it returns null,
 * placing each child it returns one after another. Populate clears the grid, stores the callback
 * and runs Continue. Continue adds each child to the end, or to the beginning when the pivot makes
 * the grid Reversed. Both add methods move a running edge position by the child's bounds size plus
 * Padding.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[AddComponentMenu("NGUI/Interaction/SAGrid")]
public class SAUIGrid : SAUIGridBase {
	
	public delegate GameObject GridPopulatorDelegate(GameObject parent);
	
	private GridPopulatorDelegate populatorCallback;
	
	public override void InitGrid ()
	{
		base.InitGrid ();
	}
	
	public void Populate(GridPopulatorDelegate populatorCallback){
		// Clears old children and resets both edge positions, so the new children are placed from
		// zero.
		RemoveAll();
		this.populatorCallback = populatorCallback;
		InitGrid();
		Continue();
	}
	
	public void Populate<ComponentType, FillType>(ComponentType childPrefab, IEnumerable<FillType> contents, Action<ComponentType, FillType> action, IList<ComponentType> componentHandles = null) where ComponentType : Component
	{
		// Each call of the callback takes the next item from this one enumerator; once the items
		// run out it returns null, which ends the loop in Continue.
		var contentIt = contents.GetEnumerator();
			if (componentHandles != null)
			{
				componentHandles.Clear();
			}
			
		this.Populate((parent) => 
		{
			if (!contentIt.MoveNext())
			{
				return null;
			}
			var child = NGUITools.AddChild(parent, childPrefab.gameObject);
			var componentHandle = child.GetComponent<ComponentType>();
			if (componentHandles != null)
			{
				componentHandles.Add(componentHandle);
			}
			action(componentHandle, contentIt.Current);
			return child;
		});
	}
	
	public void Continue(){
		InitGrid();
		if(populatorCallback == null) return;
		// Stops only when the callback returns null or a destroyed object.
		while(true)
		{
			GameObject child = populatorCallback(GridPanel.gameObject);
			
			if(child)
			{
				if(Reversed)
				{
					AddToBeginning(child);
				}
				else{
					AddToEnd(child);
				}
			}
			else {
				break;
			}
		}
	}
	
	// add an element at the end of the grid.
	public void AddToEnd(GameObject go)
	{
		if(!go) return;
		InitGrid();
		var t = go.transform;
		EnsureScrollParent(t);
		var bounds = GetBounds(t);
		PlaceElement(go, bounds, EndPosition);
		if(Horizontal)
		{
			EndPosition.x += bounds.size.x + Padding;
		}
		else {
			// Vertical grids grow downward: with a 50-unit-tall child and Padding 10,
			// EndPosition.y goes from 0 to -60.
			EndPosition.y -= bounds.size.y + Padding;
		}
		EndIndex++;
	}
	
	// add an element at the beginning of the grid.
	public void AddToBeginning(GameObject go)
	{
		if(!go) return;
		InitGrid();
		var t = go.transform;
		EnsureScrollParent(t);
		var bounds = GetBounds(t);
		
		// The edge moves back before placing, unlike AddToEnd, so the new child sits just before
		// the current first one.
		if(Horizontal)
		{
			BeginningPosition.x -= (bounds.size.x + Padding);
		}
		else {
			BeginningPosition.y += (bounds.size.y + Padding);
		}
		PlaceElement(go, bounds, BeginningPosition);
		BeginningIndex--;
	}
}

/*
 * Base for the crafting lists that use a pooled table. It exposes the required SAPooledUITable,
 * resets or clears it, and leaves Dissappear and Refresh to subclasses.
 */
using UnityEngine;

namespace Crafting
{
	[RequireComponent(typeof (SAPooledUITable))]
	public abstract class CraftingList : MonoBehaviour
	{
		[SerializeField] protected SAPooledUITable Table;

		public SAPooledUITable ScrollingTable { get { return Table; } }
		public abstract void Dissappear();

		public void ResetToBeginning()
		{
			if (Table != null)
			{
				Table.ResetToBeginning();
			}
		}

		public void Clear()
		{
			Table.RemoveAll();
		}

		public virtual void Refresh()
		{
		}
	}
}

using com.torvinex.wolf.config;
using UnityEngine;

namespace Crafting
{
	/**
	 * Base class for the Crafting Dialog
	 */
	public class BaseCraftingDialog : BaseDialog
	{
		public TileEntity currentEntity { get; set; }

		/// <summary>
		/// Has no effect unless a subclass overrides it.
		/// </summary>
		public virtual void ShowRecipesForResource(CraftingResourceReward resource)
		{
		}
	}
}

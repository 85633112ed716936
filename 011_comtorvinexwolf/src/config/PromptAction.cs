/*
 * BaseAction subtype built from the PromptAction part of the base record. Its scalar properties
 * read promptActionTO on every access, and prefab and titan resolve their ids through the root
 * each time. onClosed is turned into ActionItem objects only once, during Populate.
 */
using System;

namespace com.torvinex.wolf.config
{
	public class PromptAction : BaseAction
	{
		public PromptActionTO promptActionTO;
		public ActionItem[] onClosed;
		
		protected PromptAction(GameConfig root, BaseActionTO _base) : base(root, _base)
		{
		}
		
		public bool tappable { get { return promptActionTO.tappable; } }
		public bool pause { get { return promptActionTO.pause; } }
		public bool once { get { return promptActionTO.once; } }
		public float offsetX { get { return promptActionTO.offsetX; } }
		public float offsetY { get { return promptActionTO.offsetY; } }
		public float viewportX { get { return promptActionTO.viewportX; } }
		public float viewportY { get { return promptActionTO.viewportY; } }
		public UnityAsset prefab { get { return promptActionTO.prefab == null ? null : root.GetUnityAssetById(promptActionTO.prefab); } }
		public TitanTemplate titan { get { return promptActionTO.titan == null ? null : root.GetTitanById(promptActionTO.titan); } }

		public static new PromptAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new PromptAction(root, _base);
		}
		
		public override void Populate(BaseActionTO _base)
		{
			base.Populate(_base);
			// Only a base record that carries a PromptAction sub-record gets prompt data;
			// otherwise promptActionTO stays null.
			if (_base != null && _base.PromptAction != null) Populate(_base.PromptAction);
		}
		
		public void Populate(PromptActionTO promptActionTO)
		{
			this.promptActionTO = promptActionTO;
			
			// Populate Array onClosed
			var onClosedTO = promptActionTO.onClosed;
			// Builds a new array of the same length with one ActionItem per entry, in the same
			// order. A null array leaves the previous onClosed untouched, and an empty one gives
			// an empty array.
			if (onClosedTO != null)
			{
				var onClosedLen = onClosedTO.Length;
				this.onClosed = new ActionItem[onClosedLen];
				for (int onClosedIdx = 0; onClosedIdx < onClosedLen; onClosedIdx++)
				{
					onClosed[onClosedIdx] = ActionItem.CreateAndPopulate(root, onClosedTO[onClosedIdx]);
				}
			}
		}
	}
}

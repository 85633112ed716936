/*
 * Shows one chapter of a titan's backstory by switching between a locked root and an unlocked root
 * that holds the chapter title and text. backstoryIndex is zero-based but displayed one-based, so
 * index 0 is passed as Index 1 to both the title and the lore text.
 */
using UnityEngine;
using System.Collections.Generic;

public class TitanLorePanel : MonoBehaviour 
{
	[SerializeField] private UILabel ChapterLabel;
	
	[SerializeField] private UILabel LoreText;
	
	[SerializeField] private GameObject LockedRoot;
	
	[SerializeField] private GameObject UnlockedRoot;
	
	public void Setup(string backstoryLocKey, int backstoryIndex, bool locked)
	{
		// The labels are only filled when unlocked, so a locked panel keeps whatever text it had
		// before.
		if(locked) 
		{
			GameObjectUtils.SetActiveIfExists(LockedRoot, true);
			
			GameObjectUtils.SetActiveIfExists(UnlockedRoot, false);
		}
		else
		{
			GameObjectUtils.SetActiveIfExists(LockedRoot, false);
			
			GameObjectUtils.SetActiveIfExists(UnlockedRoot, true);
			
			PopulateUtil.Populate(ChapterLabel, Lang.Tran("titan-lore-chapter-title", 
                                                          new Dictionary<string, string>() { { "Index", (backstoryIndex + 1).ToString() }},
                                                          "Chapter [Index]"));
			
			PopulateUtil.Populate(LoreText, Lang.Tran(backstoryLocKey, 
			                                          new Dictionary<string, string>() { { "Index", (backstoryIndex + 1).ToString() }}));
		}
	}
}

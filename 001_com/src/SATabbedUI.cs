using System;
using System.Collections.Generic;
using UnityEngine;

public class SATabbedUI : MonoBehaviour
{
    [SerializeField] private UIWidget widget;
    public bool HideActive = false;

    public ButtonSymbol ActiveTab {
        get;
        private set;
    }

    public List<ButtonSymbol> Tabs = new List<ButtonSymbol>();

    /// <summary>
    /// Content to show when related tab is enabled (optional)
    /// </summary>
    [Tooltip("Content to show when related tab is enabled (optional)")]
    public List<GameObject> TabContents = new List<GameObject>();

    /// <summary>
    /// Automatically set up tab button callbacks
    /// </summary>
    [Tooltip("Automatically set up tab button callbacks")]
    public bool AutoRegister = true;

    public int DefaultTabIndex = -1;

    public event Action<int> TabChanged;

    void Start()
    {
        if (DefaultTabIndex >= 0 && ActiveTab == null)
        {
            // Applies the default layout without setting ActiveTab or raising TabChanged.
            SetupForIndex(DefaultTabIndex);
        }

        if(AutoRegister)
        {
            foreach (ButtonSymbol tab in Tabs)
            {
                tab.OnClick += (btn) => SetActiveTab(btn);
            }
        }
        
        if (widget == null)
        {
            widget = GetComponent<UIWidget>();
        }
    }

    /// <summary>
    /// clears all tabs for use in Refresh which can be useful 
    /// if there are dynamic lengths with tab bars
    /// </summary>
    public void ClearAllTabs()
    {
        ActiveTab = null;
        Tabs.Clear();
        TabContents.Clear();
    }

    public int ActiveTabIndex
    {
        // -1 when nothing is selected, including after ClearAllTabs.
        get { return ActiveTab ? Tabs.IndexOf(ActiveTab) : -1; }
    }

    /// <summary>
    /// Enable tab by index
    /// </summary>
    /// <param name="index">Tab index</param>
    public void SetActiveTab(int index)
    {
        ButtonSymbol tab = GetTab(index);
        if (tab)
        {
            SetActiveTab(tab);
        }
    }

    /// <summary>
    /// Adds a new tab.
    /// If you add a tab button using code instead of through the inspector and want the UI to work properly
    /// You should add the tab button using this method 
    /// </summary>
    /// <param name="button">tab button to add</param>
    /// <param name="tabContents">content associated with tab</param>
    public void AddTab(ButtonSymbol button, GameObject tabContents)
    {
        // A button already in the list is ignored, so its click handler is never subscribed twice.
        if (!Tabs.Contains(button))
        {
            // Pads with nulls so the new content lands at the same index as its button, since
            // SetupForIndex pairs Tabs and TabContents by index.
            while (TabContents.Count < Tabs.Count)
            {
                TabContents.Add(null);
            }
            Tabs.Add(button);
            TabContents.Add(tabContents);
            button.OnClick += (btn) => SetActiveTab(btn);
        }
    }

    /// <summary>
    /// Removes the given tab.
    /// If you add a tab button using code instead of through the inspector and want the UI to work properly
    /// You should remove the tab button using this method 
    /// </summary>
    /// <param name="button">tab button to remove</param>
    /// <param name="tabContents">content associated with tab</param>
    public void RemoveTab(ButtonSymbol button, GameObject tabContents)
    {
        int index = Tabs.IndexOf(button);
        if (index >= 0)
        {
            Tabs.RemoveAt(index);
            if (TabContentExists(index))
            {
                TabContents.RemoveAt(index);
            }
        }
        else if (TabContents.Contains(tabContents))
        {
            TabContents.Remove(tabContents);
        }
    }

    /// <summary>
    /// Enable given tab
    /// </summary>
    /// <param name="button">Tab to enable</param>
    public void SetActiveTab(ButtonSymbol button)
    {
        // Reselecting the current tab does nothing and raises no TabChanged.
        if (button != ActiveTab)
        {
            int index;
            if (ActiveTab)
            {
                index = ActiveTabIndex;
                // Restores the outgoing tab first, because SetupForIndex may have hidden it
                // (HideActive) or left it pressed and disabled.
                ActiveTab.Enabled = true;
                ActiveTab.gameObject.SetActive(true);
            }
            
            ActiveTab = button;
            // Becomes -1 when the button is not in Tabs; then every button is enabled and every
            // content panel hidden.
            index = ActiveTabIndex;
            SetupForIndex(index);
            
            if (TabChanged != null)
            {
                TabChanged(index);
            }
        }
    }

    /// <summary>
    /// Get tab button symbol by index
    /// </summary>
    /// <param name="index">Button index</param>
    /// <returns>Button symbole or null if index is out of bounds</returns>
    public ButtonSymbol GetTab(int index)
    {
        return (index >= 0 && index < Tabs.Count) ? Tabs[index] : null;
    }
    
    /// <summary>
    /// return wheter there is a tab content slot for given tab index
    /// </summary>
    /// <param name="index">tab index</param>
    /// <returns>True if index is within the bounds of the tab contents</returns>
    private bool TabContentExists(int index)
    {
        return (index >= 0 && index < TabContents.Count);
    }

    /// <summary>
    /// Perform button state changes based on tab index
    /// </summary>
    /// <param name="index">tab index</param>
    private void SetupForIndex(int index)
    {
        // toggle button states
        for(int i = 0; i < Tabs.Count; i++)
        {
            ButtonSymbol tab = Tabs[i];

            // With HideActive, the selected button is deactivated rather than shown pressed.
            if (HideActive)
            {
                tab.gameObject.SetActive(i != index);
            }
            else if (i == index)
            {
                tab.DisableUsingPressedState();
            }
            else
            {
                tab.Enable();
            }
        }
        // toggle active state of possible content containers
        for (int i = 0; i < TabContents.Count; i++)
        {
            // Null content slots are allowed, so tabs without content simply show nothing.
            GameObjectUtils.SetActiveIfExists(TabContents[i], i == index);
        }
    }

    private int GetNumVisibleTabs()
    {
        int count = 0;
        if(Tabs != null)
        {
            for (int i = 0; i < Tabs.Count; ++i)
            {
                // Counts only buttons whose own GameObject is active, ignoring parent state.
                if(Tabs[i] != null && Tabs[i].gameObject != null && Tabs[i].gameObject.activeSelf)
                {
                    count++;
                }
            }
        }
        return count;
    }

    public void ResizeTabsToFit()
    {
        if (widget != null)
        {
            float totalWidth = widget.width;
            int numVisibleTabs = GetNumVisibleTabs();

            if(numVisibleTabs > 0)
            {
                // Integer division drops the remainder, so 100 px over 3 tabs gives 33 px each and
                // leaves 1 px unfilled at the right.
                int tabWidth = (int)(totalWidth / numVisibleTabs);
                if (Tabs != null)
                {
                    // Starts at the widget's left edge whatever its pivot. For width 300 and pivot
                    // x 0.5 this is -150, so three 100 px tabs are centred at -100, 0 and 100.
                    int tabX = (int)(-(widget.width * widget.pivotOffset.x));
                    for (int i = 0; i < Tabs.Count; ++i)
                    {
                        // Only active tabs take space, so with HideActive the hidden selected tab
                        // leaves no gap.
                        if (Tabs[i] != null && Tabs[i].gameObject != null && Tabs[i].gameObject.activeSelf)
                        {
                            ResizableSymbol rs = Tabs[i].GetComponent<ResizableSymbol>();
                            if (rs != null)
                            {
                                rs.SetSize(tabWidth, widget.height);
                            }

                            Vector3 pos = Tabs[i].transform.localPosition;
                            pos.x = tabX + tabWidth * 0.5f;
                            tabX += tabWidth;
                            Tabs[i].transform.localPosition = pos;

                        }
                    }
                }
            }
        }
    }
}

/*
 * Pages leaderboard records of one type into a pooled table and can keep a sticky copy of one row
 * pinned inside a frame while scrolling. Populate binds the table to the shared list and asks for
 * the first page if the list is empty. Subclasses send each request in SendNextRequest and answer
 * through RecieveNextRequest or OnOffline, both of which clear the requesting flag. The table
 * reports drawn cells through OnPopulatedCellIndex, which asks for the next page near the end of
 * the list. AddToList is the one place records enter the list, optionally re-ranking tied scores
 * first.
 */
using UnityEngine;
using Bounds = UnityEngine.Bounds;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.config;
using System;

public abstract class LeaderboardLoader<ItemType> : BaseLeaderboardLoader where ItemType : class
{
    public abstract string trackingTag { get; }

    /// <summary>
    /// Page size; a reply shorter than this stops further requests.
    /// </summary>
    public int RequestCount = 30;
    /// <summary>
    /// How many rows before the end of the list a drawn cell triggers the next page.
    /// </summary>
    public int NextRequestOffset = 5;
    public LeaderboardItem Prefab;
    public SAPooledUITable Table;
    public UIWidget StickyWidget;

    public Action<LeaderboardItem> OnItemClicked;

    // Keep track of the request state
    protected bool requesting;
    protected bool reachedEnd;
    protected bool loaded;

    private readonly List<ItemType> list = new List<ItemType>();
    public int ListCount { get { return this.list.Count; } }

    protected List<ItemType> List
    {
        get
        {
            return this.list;
        }
    }
    protected ItemType FindInList(Predicate<ItemType> func)
    {
        return this.list.Find(func);
    }

    private LeaderboardItem stickyLeaderboardItem;

    public string relicId = string.Empty;

	/// <summary>
	/// Guards OnEnable, which Unity calls before Start, so the first activation populates only
	/// once, through Start.
	/// </summary>
	protected bool isStarted;

    /// <summary>
    /// When on, tied scores share a rank through the subclass's GroupSameScore, and the sticky row
    /// is hidden while its cell is within the first page.
    /// </summary>
    [SerializeField]
    bool groupSameScore;

    public Action OnLeaderboardUpdated = () => { };

    public void Awake()
    {
		if (Table == null)
		{
			Table = GetComponent<SAPooledUITable> ();
		}
    }

    public bool HasFirstLoad()
    {
        return loaded;
    }

    public bool IsLoading()
    {
        bool _true = true;
        return requesting == _true;
    }

    public void Start()
    {
        if (gameObject.activeInHierarchy)
        {
            Populate();
        }

        isStarted = true;
    }

    public virtual void OnEnable()
    {
        if (isStarted)
        {
            Populate();

            if (!string.IsNullOrEmpty(trackingTag))
            {
                Analytics.TrackEvent(
                    "app.view",
                new Dictionary<string, string>
                {
                    { "app_funnel_page", trackingTag }
                });
            }
        }
    }
    
	public virtual void Populate()
    {
        Logger.InfoCh ("UI", "Leaderboard "+this.GetType() + ".Populate");
        Table.Populate(PopulateTableCell, list);
        if (list.Count == 0)
        {
            RequestNext();
        }
    }
	
	/// <summary>
	/// The offset is the current list length, so each page continues where the last one ended. The
	/// flag blocks overlapping requests until a reply or OnOffline.
	/// </summary>
	protected void RequestNext()
	{
		if (!requesting && !reachedEnd)
        {
            requesting = true;
            SendNextRequest(list.Count);
		}
	}

    protected void AddToList(IList<ItemType> items)
    {
        if (groupSameScore)
        {
            // The last item already in the list seeds the ranking so ties carry across pages.
            var preceedingItem = list.Count > 0 ? list[list.Count - 1] : null;
            GroupSameScore(preceedingItem, items);
        }
        list.AddRange(items);
    }

    protected virtual void RecieveNextRequest(ItemType[] queue)
    {
        // Unity's null check is false for a destroyed component, so a reply that arrives after
        // destruction is dropped.
        if (this)
        {
            // A reply with no request pending, such as one arriving after OnOffline, throws.
            if (!requesting) throw new Exception("Not expecting to RecieveNextRequest.");
            TriggerLoaded();

            loaded = true; // Useful for showing 'no results available.'
            requesting = false;
            AddToList(queue);

            // The check uses the received page, so any page shorter than RequestCount marks
            // the end.
            if (queue.Length < RequestCount)
            {
                reachedEnd = true;
            }
        }
    }

    protected abstract void GroupSameScore(ItemType preceedingItem, IList<ItemType> items);

    protected abstract void SendNextRequest(int offset);

	protected abstract GameObject PopulateTableCell(SAPooledUITable table, ItemType data, int cellIndex);
	
	/// <summary>
	/// Creates the sticky row only when StickyWidget is set and none exists yet, hooks it to scroll
	/// momentum and places it at once. Later calls return the existing row.
	/// </summary>
	protected LeaderboardItem CreateSticky(bool disableCollider = true)
	{
		if(StickyWidget != null && stickyLeaderboardItem == null)
		{
			GameObject go = NGUITools.AddChild(StickyWidget.gameObject, Prefab.gameObject);
			stickyLeaderboardItem = go.GetComponent<LeaderboardItem>();
			if(disableCollider)
			{
				ButtonSymbol sym = stickyLeaderboardItem.GetComponent<ButtonSymbol>();
				if(sym != null)
				{
					sym.Disable();
				}
			}

			UIScrollView sv = Table.ScrollView;
			sv.onMomentumMove += OnScrollMove;

			//Show the sticky immediately
			Table.Refresh(false); 
			OnScrollMove();
		}
		return stickyLeaderboardItem;
	}
	
	/// <summary>
	/// Seeding is skipped while a page is in flight. A typed List is added as is; any other list is
	/// filtered, dropping nulls and entries of other types.
	/// </summary>
	public override void AddItems (IList queue)
	{
		if(requesting)
		{
			Logger.ErrorCh ("UI", 25, "Not seeding leaderboard items because we're already requesting");
		}
		else
		{
			if(queue as List<ItemType> != null)
			{
				AddToList ((List<ItemType>)queue);
			}
			else
			{
				List<ItemType> itemsQueue = new List<ItemType>();
				foreach (object item in queue)
				{
					if (item as ItemType != null)
					{
						itemsQueue.Add((ItemType)item);
					}
				}
				if (itemsQueue.Count > 0) 
				{
					AddToList(itemsQueue);
				}
			}
		}
	}
	
	protected void OnPopulatedCellIndex(int cellIndex)
	{
		//Fetch more data
		if(cellIndex >= list.Count - NextRequestOffset)
		{
			RequestNext();
		}
	}

    protected void OnOffline()
    {
        requesting = false;
        TriggerFailed();
    }

    /// <summary>
    /// Runs every frame as well as on momentum moves, so the sticky row is repositioned even when
    /// no momentum event fires.
    /// </summary>
    protected virtual void LateUpdate()
    {
        OnScrollMove();
    }
	
	private void OnScrollMove()
	{
		if(stickyLeaderboardItem != null)
		{
			// Maps the sticky row's rank to a cell index that counts section headers.
			int cellIndex = Table.GetCellIndexIncludingSections<ItemType>(stickyLeaderboardItem.GetPosition());
			if(groupSameScore && cellIndex < RequestCount)
			{
				stickyLeaderboardItem.gameObject.SetActive(false);
				return;
			}
			else
			{
				stickyLeaderboardItem.gameObject.SetActive(true);
			}

			Vector2 bounds = StickyWidget.localSize;
			Bounds stickyBounds = NGUIMath.CalculateRelativeWidgetBounds(stickyLeaderboardItem.transform, false);
			// These limits keep the sticky row inside StickyWidget, e.g. a 400-high frame and a
			// 60-high row give maxY -30 and minY -370.
			float maxY = -stickyBounds.size.y * 0.5f;
			float minY = -bounds.y + stickyBounds.size.y * 0.5f;
			
			int compare = cellIndex - 1; //Avoid showing the same item while sticky overlaps it
			GameObject visibleCell = Table.GetCell(compare);

			if(visibleCell != null)
			{
				// While the cell above the sticky's own cell exists, the sticky follows it,
				// clamped into the frame.
				stickyLeaderboardItem.transform.position = visibleCell.transform.position;
				Vector3 localPos = stickyLeaderboardItem.transform.localPosition;
				localPos.y = Mathf.Clamp(localPos.y, minY, maxY);
				stickyLeaderboardItem.transform.localPosition = localPos;
			}
			else
			{
				// Otherwise it is pinned to the top if its cell is at or above the first visible
				// cell, and to the bottom if not.
				visibleCell = Table.GetVisibleCell<ItemType>(0);
				LeaderboardItem visibleItem = visibleCell == null ? null : visibleCell.GetComponent<LeaderboardItem>();
                int visiblePosition = visibleItem == null ? 0 : Table.GetCellIndexIncludingSections<ItemType>(visibleItem.GetPosition());
				if(visibleItem != null)
				{
                    //Snap it to the relative position above or below in the list
					if(cellIndex <= visiblePosition)
					{
						stickyLeaderboardItem.transform.localPosition = new Vector3(visibleItem.transform.localPosition.x, maxY, 0.0f);
					}
					else
					{
						stickyLeaderboardItem.transform.localPosition = new Vector3(visibleItem.transform.localPosition.x, minY, 0.0f);
                    }
				}
			}
		}
	}

	/// <summary>
	/// Nothing happens during a request, so a late reply can't land in a cleared list. Because
	/// requesting is cleared by a reply or by going offline, Clear runs again after either.
	/// </summary>
	protected virtual void Clear() {

        if (IsLoading()) {
            return;
        }

        // Resetting reachedEnd and emptying the list lets Populate request page one again.
        reachedEnd = false;
        loaded = false;

        if (stickyLeaderboardItem) {
            UnityEngine.Object.Destroy(stickyLeaderboardItem.gameObject);
        }

        list.Clear();

        Populate();
    }
}

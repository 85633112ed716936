// Stand-in for NGUI's EventDelegate (UI toolkit): a callback held in the notification lists of tweens, inputs and sliders.
using System.Collections.Generic;

[System.Serializable]
public class EventDelegate
{
	public delegate void Callback();

	Callback mCachedCallback;

	public bool oneShot = false;

	public EventDelegate() { }

	public EventDelegate(Callback call)
	{
		Set(call);
	}

	public bool isValid { get { return mCachedCallback != null; } }

	public void Set(Callback call)
	{
		mCachedCallback = call;
	}

	public bool Execute()
	{
		if (mCachedCallback == null) return false;
		mCachedCallback();
		return true;
	}

	public override bool Equals(object obj)
	{
		if (obj == null) return !isValid;
		var cb = obj as Callback;
		if (cb != null) return cb.Equals(mCachedCallback);
		var del = obj as EventDelegate;
		if (del != null) return ReferenceEquals(this, del) || (mCachedCallback != null && mCachedCallback.Equals(del.mCachedCallback));
		return false;
	}

	public override int GetHashCode()
	{
		return mCachedCallback != null ? mCachedCallback.GetHashCode() : 0;
	}

	/// <summary>Runs every delegate in the list; one-shot ones are removed after they run.</summary>
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count; )
		{
			EventDelegate del = list[i];
			if (del != null)
			{
				// An exception thrown by a callback leaves this loop in this stub and skips the
				// rest of the list, unlike NGUI, which catches and logs it and goes on to the next
				// delegate.
				del.Execute();
				if (i >= list.Count) break;
				if (list[i] != del) continue;
				if (del.oneShot)
				{
					list.RemoveAt(i);
					continue;
				}
			}
			++i;
		}
	}

	public static void Set(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return;
		list.Clear();
		list.Add(new EventDelegate(callback));
	}

	public static void Set(List<EventDelegate> list, EventDelegate del)
	{
		if (list == null) return;
		list.Clear();
		list.Add(del);
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		return Add(list, callback, false);
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		if (list == null) return null;
		foreach (var d in list)
			if (d != null && d.Equals(callback)) return d;
		var ed = new EventDelegate(callback);
		ed.oneShot = oneShot;
		list.Add(ed);
		return ed;
	}

	public static void Add(List<EventDelegate> list, EventDelegate ev)
	{
		Add(list, ev, ev != null && ev.oneShot);
	}

	public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
	{
		if (list == null || ev == null) return;
		foreach (var d in list)
			if (d != null && d.Equals(ev)) return;
		// This stub adds the caller's own object to the list and changes its oneShot flag, unlike
		// NGUI, which adds a new EventDelegate built from it and leaves the given one as it was.
		ev.oneShot = oneShot;
		list.Add(ev);
	}

	public static bool Remove(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return false;
		for (int i = 0; i < list.Count; ++i)
		{
			if (list[i] != null && list[i].Equals(callback))
			{
				list.RemoveAt(i);
				return true;
			}
		}
		return false;
	}

	public static bool Remove(List<EventDelegate> list, EventDelegate ev)
	{
		if (list == null) return false;
		for (int i = 0; i < list.Count; ++i)
		{
			if (list[i] != null && list[i].Equals(ev))
			{
				list.RemoveAt(i);
				return true;
			}
		}
		return false;
	}
}

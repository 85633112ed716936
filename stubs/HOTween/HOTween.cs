// Stand-in for the HOTween v1 tween engine (Holoville.HOTween): a tween jumps at once to its end values and runs its OnUpdate and OnComplete callbacks.
using System;
using System.Collections.Generic;
using System.Reflection;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins.Core;
using UnityEngine;

namespace Holoville.HOTween
{
	public enum EaseType
	{
		Linear,
		EaseInSine, EaseOutSine, EaseInOutSine,
		EaseInQuad, EaseOutQuad, EaseInOutQuad,
		EaseInCubic, EaseOutCubic, EaseInOutCubic,
		EaseInQuart, EaseOutQuart, EaseInOutQuart,
		EaseInQuint, EaseOutQuint, EaseInOutQuint,
		EaseInExpo, EaseOutExpo, EaseInOutExpo,
		EaseInCirc, EaseOutCirc, EaseInOutCirc,
		EaseInElastic, EaseOutElastic, EaseInOutElastic,
		EaseInBack, EaseOutBack, EaseInOutBack,
		EaseInBounce, EaseOutBounce, EaseInOutBounce,
		AnimationCurve
	}

	public enum LoopType { Restart, Yoyo, Incremental }

	public enum PathType { Linear, Curved }

	public enum CallbackType { OnStart, OnUpdate, OnStepComplete, OnComplete, OnPause, OnPlay, OnRewinded, OnPlayForward, OnPlayBackwards }

	/// <summary>Data handed to the callbacks that take parameters.</summary>
	public class TweenEvent
	{
		public readonly IHOTweenComponent tween;
		public readonly object[] parms;

		public TweenEvent(IHOTweenComponent tween, object[] parms)
		{
			this.tween = tween;
			this.parms = parms;
		}
	}

	public interface IHOTweenComponent
	{
		bool isComplete { get; }
		void Kill();
		void Play();
		void Rewind();
		bool GoTo(float p_time);
	}

	public class TweenParms
	{
		internal class PropData
		{
			public string name;
			public object endValue;
			public bool isRelative;
		}

		internal readonly List<PropData> props = new List<PropData>();
		internal EaseType easeType = EaseType.EaseOutQuad;
		internal float delay;
		internal int loops = 1;
		internal LoopType loopType = LoopType.Restart;
		internal TweenDelegate.TweenCallback onComplete;
		internal TweenDelegate.TweenCallbackWParms onCompleteWParms;
		internal object[] onCompleteParms;
		internal TweenDelegate.TweenCallback onUpdate;
		internal TweenDelegate.TweenCallbackWParms onUpdateWParms;
		internal object[] onUpdateParms;

		public TweenParms Prop(string p_propName, object p_endVal)
		{
			return Prop(p_propName, p_endVal, false);
		}

		public TweenParms Prop(string p_propName, object p_endVal, bool p_isRelative)
		{
			props.Add(new PropData { name = p_propName, endValue = p_endVal, isRelative = p_isRelative });
			return this;
		}

		public TweenParms Prop(string p_propName, ABSTweenPlugin p_plugin)
		{
			return Prop(p_propName, p_plugin, false);
		}

		/// <summary>Clears the properties set so far and sets this one.</summary>
		public TweenParms NewProp(string p_propName, object p_endVal)
		{
			return NewProp(p_propName, p_endVal, false);
		}

		public TweenParms NewProp(string p_propName, object p_endVal, bool p_isRelative)
		{
			props.Clear();
			return Prop(p_propName, p_endVal, p_isRelative);
		}

		public TweenParms NewProp(string p_propName, ABSTweenPlugin p_plugin)
		{
			props.Clear();
			return Prop(p_propName, p_plugin);
		}

		/// <summary>
		/// The ease is kept but nothing reads it, since values jump straight to their end; HOTween
		/// uses it to shape the motion.
		/// </summary>
		public TweenParms Ease(EaseType p_easeType)
		{
			easeType = p_easeType;
			return this;
		}

		/// <summary>
		/// The delay is stored but never read, so the tween still ends at once; HOTween waits this
		/// many seconds before starting.
		/// </summary>
		public TweenParms Delay(float p_delay)
		{
			delay = p_delay;
			return this;
		}

		public TweenParms Loops(int p_loops)
		{
			return Loops(p_loops, loopType);
		}

		public TweenParms Loops(int p_loops, LoopType p_loopType)
		{
			loops = p_loops;
			loopType = p_loopType;
			return this;
		}

		public TweenParms OnComplete(TweenDelegate.TweenCallback p_function)
		{
			onComplete = p_function;
			return this;
		}

		public TweenParms OnComplete(TweenDelegate.TweenCallbackWParms p_function, params object[] p_funcParms)
		{
			onCompleteWParms = p_function;
			onCompleteParms = p_funcParms;
			return this;
		}

		public TweenParms OnUpdate(TweenDelegate.TweenCallback p_function)
		{
			onUpdate = p_function;
			return this;
		}

		public TweenParms OnUpdate(TweenDelegate.TweenCallbackWParms p_function, params object[] p_funcParms)
		{
			onUpdateWParms = p_function;
			onUpdateParms = p_funcParms;
			return this;
		}
	}

	/// <summary>One tween; it has already run to its end when HOTween.To returns it.</summary>
	public class Tweener : IHOTweenComponent
	{
		internal class PropState
		{
			public MemberInfo member;
			public object startValue;
			public object endValue;
		}

		readonly object target;
		readonly TweenParms parms;
		readonly List<PropState> states = new List<PropState>();
		bool complete;
		bool killed;

		internal Tweener(object p_target, float p_duration, TweenParms p_parms)
		{
			target = p_target;
			parms = p_parms ?? new TweenParms();
			duration = p_duration;
			foreach (var prop in parms.props)
			{
				MemberInfo member = FindMember(target, prop.name);
				if (member == null)
				{
					Debug.LogWarning("HOTween: " + target + " has no property or field " + prop.name);
					continue;
				}
				object start = GetValue(member, target);
				object end;
				var plugin = prop.endValue as ABSTweenPlugin;
				if (plugin != null)
					end = plugin.EndValue(start);
				else
					end = Convert(prop.endValue, MemberType(member));
				if (prop.isRelative && plugin == null)
					end = Add(start, end);
				states.Add(new PropState { member = member, startValue = start, endValue = end });
			}
		}

		public float duration { get; private set; }

		public bool isComplete { get { return complete; } }

		/// <summary>Runs the tween to its end: sets the end values, then calls OnUpdate and OnComplete.</summary>
		internal void RunToEnd()
		{
			if (killed) return;
			// A yoyo that runs an even number of times ends where it started.
			bool endsAtStart = parms.loopType == LoopType.Yoyo && parms.loops > 0 && parms.loops % 2 == 0;
			Apply(!endsAtStart);
			complete = true;
			if (parms.onUpdate != null) parms.onUpdate();
			if (parms.onUpdateWParms != null) parms.onUpdateWParms(new TweenEvent(this, parms.onUpdateParms));
			if (parms.onComplete != null) parms.onComplete();
			if (parms.onCompleteWParms != null) parms.onCompleteWParms(new TweenEvent(this, parms.onCompleteParms));
		}

		void Apply(bool toEnd)
		{
			foreach (var s in states)
				SetValue(s.member, target, toEnd ? s.endValue : s.startValue);
		}

		/// <summary>
		/// Only an OnComplete callback on an ended tween runs here, and then at once; other
		/// callback types are dropped, while HOTween keeps any of them for later.
		/// </summary>
		public void ApplyCallback(CallbackType p_callbackType, TweenDelegate.TweenCallback p_callback)
		{
			// The tween has already ended, so an OnComplete callback set now runs at once.
			if (p_callbackType == CallbackType.OnComplete && complete && !killed && p_callback != null)
				p_callback();
		}

		public void ApplyCallback(CallbackType p_callbackType, TweenDelegate.TweenCallbackWParms p_callback, params object[] p_callbackParms)
		{
			if (p_callbackType == CallbackType.OnComplete && complete && !killed && p_callback != null)
				p_callback(new TweenEvent(this, p_callbackParms));
		}

		public void Kill()
		{
			killed = true;
		}

		public void Play() { }

		public void Rewind()
		{
			if (killed) return;
			Apply(false);
			complete = false;
		}

		/// <summary>
		/// HOTween moves values to the point the time falls on, but this stub sets only start or
		/// end values: with duration 1, GoTo(0.5f) restores the start values and answers false.
		/// </summary>
		public bool GoTo(float p_time)
		{
			if (killed) return false;
			bool atEnd = p_time >= duration;
			Apply(atEnd);
			complete = atEnd;
			return atEnd;
		}

		static MemberInfo FindMember(object target, string name)
		{
			if (target == null) return null;
			// The most derived declaration wins, as when a subclass hides a member with `new`.
			const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				PropertyInfo p = t.GetProperty(name, flags);
				if (p != null && p.CanRead && p.CanWrite) return p;
				FieldInfo f = t.GetField(name, flags);
				if (f != null) return f;
			}
			return null;
		}

		static Type MemberType(MemberInfo m)
		{
			var p = m as PropertyInfo;
			return p != null ? p.PropertyType : ((FieldInfo)m).FieldType;
		}

		static object GetValue(MemberInfo m, object target)
		{
			var p = m as PropertyInfo;
			return p != null ? p.GetValue(target, null) : ((FieldInfo)m).GetValue(target);
		}

		static void SetValue(MemberInfo m, object target, object value)
		{
			var p = m as PropertyInfo;
			if (p != null) p.SetValue(target, value, null);
			else ((FieldInfo)m).SetValue(target, value);
		}

		static object Convert(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value)) return value;
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
				return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
			return value;
		}

		static object Add(object a, object b)
		{
			if (a is Vector3) return (Vector3)a + (Vector3)b;
			if (a is Vector2) return (Vector2)a + (Vector2)b;
			if (a is Color) return (Color)a + (Color)b;
			if (a is float) return (float)a + (float)b;
			if (a is double) return (double)a + (double)b;
			if (a is int) return (int)a + (int)b;
			if (a is long) return (long)a + (long)b;
			return b;
		}
	}

	/// <summary>Holds tweens in order; each one has already run when it is appended.</summary>
	public class Sequence : IHOTweenComponent
	{
		readonly List<IHOTweenComponent> items = new List<IHOTweenComponent>();
		bool killed;

		public Sequence() { }

		/// <summary>
		/// Only Tweener durations are summed, so a nested Sequence adds nothing, unlike HOTween;
		/// with tweens of 0.5 and 1 seconds, the second append answers 1.5.
		/// </summary>
		public float Append(IHOTweenComponent p_twMember)
		{
			if (p_twMember != null) items.Add(p_twMember);
			float total = 0f;
			foreach (var item in items)
			{
				var tw = item as Tweener;
				if (tw != null) total += tw.duration;
			}
			return total;
		}

		public bool isComplete
		{
			get
			{
				foreach (var item in items)
					if (!item.isComplete) return false;
				return true;
			}
		}

		public void Play() { }

		public void Kill()
		{
			killed = true;
			foreach (var item in items) item.Kill();
		}

		public void Rewind()
		{
			for (int i = items.Count - 1; i >= 0; i--) items[i].Rewind();
		}

		public bool GoTo(float p_time)
		{
			if (killed) return false;
			float start = 0f;
			bool done = true;
			foreach (var item in items)
			{
				var tw = item as Tweener;
				float d = tw != null ? tw.duration : 0f;
				done = item.GoTo(p_time - start);
				start += d;
			}
			return done;
		}
	}

	public static class HOTween
	{
		// A tween ends as soon as it is made and, as with autoKill, is then dropped: none is ever left running.
		public static Tweener To(object p_target, float p_duration, TweenParms p_parms)
		{
			var tw = new Tweener(p_target, p_duration, p_parms);
			tw.RunToEnd();
			return tw;
		}

		public static Tweener To(object p_target, float p_duration, string p_propName, object p_endVal)
		{
			return To(p_target, p_duration, new TweenParms().Prop(p_propName, p_endVal));
		}

		public static Tweener To(object p_target, float p_duration, string p_propName, object p_endVal, bool p_isRelative)
		{
			return To(p_target, p_duration, new TweenParms().Prop(p_propName, p_endVal, p_isRelative));
		}

		public static Tweener To(object p_target, float p_duration, string p_propName, object p_endVal, bool p_isRelative, EaseType p_easeType, float p_delay)
		{
			return To(p_target, p_duration, new TweenParms().Prop(p_propName, p_endVal, p_isRelative).Ease(p_easeType).Delay(p_delay));
		}

		/// <summary>
		/// Always false, as no tween is kept running; HOTween answers whether the target has a live
		/// tween.
		/// </summary>
		public static bool IsTweening(object p_target)
		{
			return false;
		}

		/// <summary>
		/// Both Kill overloads answer 0, as no tween is kept to kill; HOTween returns how many it
		/// killed.
		/// </summary>
		public static int Kill()
		{
			return 0;
		}

		public static int Kill(object p_target)
		{
			return 0;
		}
	}
}

namespace Holoville.HOTween.Core
{
	public static class TweenDelegate
	{
		public delegate void TweenCallback();
		public delegate void TweenCallbackWParms(TweenEvent p_callbackData);
	}
}

namespace Holoville.HOTween.Plugins.Core
{
	/// <summary>Base of the path plug-in: holds the way points; the tween ends on the last one.</summary>
	public abstract class ABSTweenPlugin
	{
		internal abstract object EndValue(object startValue);
	}
}

namespace Holoville.HOTween.Plugins
{
	using Holoville.HOTween.Plugins.Core;

	public class PlugVector3Path : ABSTweenPlugin
	{
		readonly Vector3[] path;
		readonly PathType pathType;

		public PlugVector3Path(Vector3[] p_path, PathType p_type)
		{
			path = p_path;
			pathType = p_type;
		}

		public PlugVector3Path(Vector3[] p_path) : this(p_path, PathType.Curved) { }

		internal override object EndValue(object startValue)
		{
			return path != null && path.Length > 0 ? (object)path[path.Length - 1] : startValue;
		}
	}
}

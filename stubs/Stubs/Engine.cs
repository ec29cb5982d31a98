// Stand-in for the Unity engine's player loop: not Unity. A frame runs in this order: Start for each
// behaviour not yet started, the mouse message and a host's click, Update for each enabled
// behaviour, the physics step, pending Destroys, a pending level load. The host presses the mouse,
// clicks and holds keys, and LevelBuilder, which the host sets, makes a level's objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static int? pendingLevel;
		public static bool quit;
		public static Action<int> LevelBuilder;
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static GameObject pressed;
		static bool pressing, releasing;
		static Action click;

		/// <summary>Every object goes, then LevelBuilder makes level n's.</summary>
		public static void LoadLevel(int n)
		{
			objects.Clear();
			pendingDestroy.Clear();
			touching.Clear();
			pendingLevel = null;
			pressed = null;
			LevelBuilder(n);
		}

		public static void Frame()
		{
			foreach (MonoBehaviour b in Live())
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start", null);
				}
			if (pressed != null)
			{
				GameObject target = pressed;
				string message = pressing ? "OnMouseDown" : releasing ? "OnMouseUp" : "OnMouseDrag";
				if (releasing) pressed = null;
				pressing = releasing = false;
				target.SendMessage(message);
			}
			if (click != null)
			{
				Action c = click;
				click = null;
				c();
			}
			foreach (MonoBehaviour b in Live())
				if (b.started) Call(b, "Update", null);
			Physics();
			foreach (Object o in pendingDestroy.ToList()) Remove(o);
			pendingDestroy.Clear();
			if (pendingLevel != null) LoadLevel(pendingLevel.Value);
		}

		/// <summary>OnMouseDown goes out on the next frame, OnMouseDrag on each frame after it until
		/// Release, then OnMouseUp.</summary>
		public static void Press(GameObject target)
		{
			pressed = target;
			pressing = true;
			releasing = false;
		}

		public static void Release() { releasing = true; }

		/// <summary>A click goes out on the next frame, after the Starts, as the mouse message does.</summary>
		public static void Click(Action action) { click = action; }

		public static void SetKey(KeyCode key, bool held)
		{
			if (held) Input.held.Add(key);
			else Input.held.Remove(key);
		}

		static List<MonoBehaviour> Live()
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		static void Remove(Object o)
		{
			Component c = o as Component;
			if (c != null) c.gameObject.components.Remove(c);
			GameObject g = o as GameObject;
			if (g == null) return;
			objects.RemoveAll(x => Below(x.transform, g.transform));
			g.transform.parent = null;
		}

		static bool Below(Transform t, Transform top)
		{
			for (; t != null; t = t.parent)
				if (t == top) return true;
			return false;
		}

		/// <summary>Any two active objects whose enabled boxes overlap get OnTriggerEnter on the first
		/// step of the overlap and OnTriggerStay on each step of it, each with the other's collider.</summary>
		static void Physics()
		{
			List<BoxCollider> boxes = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<BoxCollider>()).Where(c => c.enabled).ToList();
			var now = new List<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (Overlap(boxes[i], boxes[j])) now.Add((boxes[i], boxes[j]));
			foreach ((BoxCollider a, BoxCollider b) in now)
			{
				if (!touching.Contains((a, b)))
				{
					a.gameObject.SendMessage("OnTriggerEnter", b);
					b.gameObject.SendMessage("OnTriggerEnter", a);
				}
				a.gameObject.SendMessage("OnTriggerStay", b);
				b.gameObject.SendMessage("OnTriggerStay", a);
			}
			touching = new HashSet<(BoxCollider, BoxCollider)>(now);
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 pa = a.transform.position, pb = b.transform.position;
			Vector3 sa = a.transform.localScale, sb = b.transform.localScale;
			return Math.Abs(pa.x - pb.x) * 2f < Math.Abs(a.size.x * sa.x) + Math.Abs(b.size.x * sb.x)
				&& Math.Abs(pa.y - pb.y) * 2f < Math.Abs(a.size.y * sa.y) + Math.Abs(b.size.y * sb.y);
		}

		/// <summary>Calls a behaviour's method by name, public or not; an exception in it is printed,
		/// as the engine logs it, and the frame goes on.</summary>
		internal static void Call(MonoBehaviour b, string name, object arg)
		{
			MethodInfo m = Method(b.GetType(), name);
			if (m == null) return;
			try
			{
				m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("error in " + b.GetType().Name + "." + name + ": " + e.InnerException.Message);
			}
		}

		static MethodInfo Method(Type type, string name)
		{
			MethodInfo m;
			if (methods.TryGetValue((type, name), out m)) return m;
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(all).FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			return methods[(type, name)] = m;
		}
	}
}

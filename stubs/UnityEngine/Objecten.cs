// Stand-in voor UnityEngine's Object, GameObject, Component, Behaviour, MonoBehaviour, Transform en GUITexture:
// alleen wat de scripts aanroepen, plus wat het voorbeeld nodig heeft om ze te besturen. Geen echte Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name = "";
		internal bool vernietigd;

		// Zoals in Unity: een vernietigd object telt als "niets"
		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.vernietigd;
		}

		/// <summary>
		/// Marks the object at once, so it counts as nothing straight away; Unity delays the actual
		/// destruction until the end of the frame.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (ReferenceEquals(o, null)) return;
			o.vernietigd = true;
			GameObject go = o as GameObject;
			if (go != null) foreach (Component c in go.componenten) c.vernietigd = true;
		}

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o is Component ? ((Component)o).gameObject : o as GameObject;
			if (go != null) go.blijft = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal bool actief = true;
		internal bool blijft;
		internal List<Component> componenten = new List<Component>();

		public GameObject(string naam)
		{
			name = naam;
			transform = AddComponent<Transform>();
			Motor.Objecten.Add(this);
		}

		public bool activeSelf { get { return actief; } }

		/// <summary>
		/// Only sets the flag; Unity also calls OnEnable or OnDisable on the object's scripts.
		/// </summary>
		public void SetActive(bool waarde)
		{
			actief = waarde;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			component.name = name;
			componenten.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in componenten) if (type.IsInstanceOfType(c) && !c.vernietigd) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public IEnumerable<Component> Componenten { get { return componenten; } }

		public void SendMessage(string methodeNaam)
		{
			SendMessage(methodeNaam, null);
		}

		// Roept de methode aan op elk component van dit object, publiek of niet
		public void SendMessage(string methodeNaam, object waarde)
		{
			bool ontvangen = false;
			foreach (Component c in componenten.ToArray())
			{
				if (c.vernietigd) continue;
				foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
				{
					if (m.Name != methodeNaam || m.GetParameters().Length > 1) continue;
					ontvangen = true;
					Motor.Roep(c, m, m.GetParameters().Length == 1 ? new object[] { waarde } : new object[0]);
					break;
				}
			}
			if (!ontvangen) Debug.LogError("SendMessage " + methodeNaam + " has no receiver!");
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject o in Motor.Objecten) if (o && o.actief && o.tag == tag) return o;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public GUITexture guiTexture { get { return (GUITexture)GetComponent(typeof(GUITexture)); } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public void SendMessage(string methodeNaam, object waarde)
		{
			gameObject.SendMessage(methodeNaam, waarde);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		/// <summary>
		/// Simply adds to the stored angles without wrapping them to 0–360, whereas Unity composes
		/// a rotation in local space.
		/// </summary>
		public void Rotate(Vector3 hoeken)
		{
			eulerAngles = new Vector3(eulerAngles.x + hoeken.x, eulerAngles.y + hoeken.y, eulerAngles.z + hoeken.z);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool gestart;
		internal List<Coroutine> coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(routine);
			coroutines.Add(c);
			c.Stap(this);
			return c;
		}
	}

	// Een lopende coroutine: wacht op null (een frame), WaitForSeconds (speltijd) of WWW (de download)
	public class Coroutine
	{
		IEnumerator routine;
		internal bool klaar;
		internal int vanafFrame;

		internal Coroutine(IEnumerator routine)
		{
			this.routine = routine;
		}

		internal void Stap(MonoBehaviour eigenaar)
		{
			vanafFrame = Motor.FrameNummer + 1;
			try
			{
				klaar = !routine.MoveNext();
			}
			catch (Exception e)
			{
				klaar = true;
				Motor.Meld(eigenaar, "coroutine", e);
			}
		}

		internal void Frame(MonoBehaviour eigenaar)
		{
			if (klaar || Motor.FrameNummer < vanafFrame) return;
			WaitForSeconds wacht = routine.Current as WaitForSeconds;
			if (wacht != null)
			{
				wacht.seconden -= Time.deltaTime;
				if (wacht.seconden > 0.0001f) return;
			}
			Stap(eigenaar);
		}
	}
}

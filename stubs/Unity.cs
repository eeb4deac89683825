// Plain stand-in for Unity (the host): what the scripts call, and frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal float? destroyAt;

		public static void Destroy(Object obj, float t) => obj.destroyAt = Time.time + t;
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		internal readonly List<Action> repeats = new();

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			float due = Time.time + time;
			repeats.Add(() => { for (; due <= Time.time; due += repeatRate) Call(methodName); });
		}

		/// <summary>
		/// Finds only public methods, so a private Awake, Start or Update is never called here,
		/// unlike Unity, which calls them whatever their access.
		/// </summary>
		internal void Call(string methodName) => GetType().GetMethod(methodName)?.Invoke(this, null);
	}

	public class GameObject : Object
	{
		static readonly List<GameObject> scene = new();
		readonly List<Component> components = new();
		readonly string name;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name) => scene.FirstOrDefault(g => g.active && g.name == name);

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			(component as MonoBehaviour)?.Call("Awake");
			return component;
		}

		public static void NewScene() => scene.Clear();

		// Each frame: due Destroys; on active objects, Start once, due invokes, Update.
		public static void Frames(float seconds)
		{
			for (float end = Time.time + seconds; Time.time < end; Time.time += Time.deltaTime)
			{
				scene.RemoveAll(g => g.destroyAt <= Time.time);
				foreach (var b in scene.Where(g => g.active).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
				{
					if (!b.started)
					{
						b.started = true;
						b.Call("Start");
					}
					b.repeats.ForEach(repeat => repeat());
					b.Call("Update");
				}
			}
		}
	}

	public static class Time
	{
		/// <summary>
		/// This is a fixed step for every frame, unlike Unity, where deltaTime follows each real
		/// frame's length.
		/// </summary>
		public static float time, deltaTime = 1 / 64f; // exact in a float: no drift
	}

	public class ParticleSystem : Component
	{
		public bool loop;
		public float startLifetime;
	}

	public class GUIText : Component
	{
		public string text;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}

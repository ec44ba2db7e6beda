// Stand-in for the Unity engine: objects, components and a player loop run by hand.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public string name;

	/// <summary>
	/// Acts at once; Unity destroys after the current Update loop.
	/// </summary>
	public static void Destroy(GameObject obj)
	{
		obj.Send("OnDestroy");
		GameObject.all.Remove(obj);
	}

	/// <summary>
	/// Includes inactive objects, which Unity skips.
	/// </summary>
	public static T FindObjectOfType<T>() => GameObject.all.SelectMany(obj => obj.components).OfType<T>().FirstOrDefault();
}

public class GameObject : Object
{
	internal static List<GameObject> all = new();
	internal List<Component> components = new();
	public Transform transform;
	public bool activeSelf = true;

	public GameObject(string name)
	{
		this.name = name;
		transform = AddComponent<Transform>();
		all.Add(this);
	}

	public void SetActive(bool value) => activeSelf = value;

	public T AddComponent<T>() where T : Component, new()
	{
		T component = new T { gameObject = this };
		components.Add(component);
		component.SendMessage("Awake");
		return component;
	}

	internal void Send(string message) => components.ToList().ForEach(c => c.SendMessage(message));
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;

	/// <summary>
	/// Calls only this component; Unity calls every MonoBehaviour on the object, and errors when
	/// none has the method.
	/// </summary>
	public void SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class Transform : Component { public Transform parent; }

public class MonoBehaviour : Component { }

public class TextAsset : Object { public string text; }

public static class Time { public static float deltaTime; }

public static class Resources
{
	public static T Load<T>(string path) where T : Object, new()
	{
		T asset = new T { name = path };
		if (asset is TextAsset text)
			text.text = System.IO.File.ReadAllText(AppContext.BaseDirectory + "Resources/" + path + ".json");
		return asset;
	}
}

public static class Application
{
	public static void RunFrame(float deltaTime)
	{
		Time.deltaTime = deltaTime;
		Send(obj => obj.activeSelf, "Update");
		LeanTween.Update(deltaTime);
	}

	public static void Quit() => Send(obj => true, "OnApplicationQuit");

	static void Send(Func<GameObject, bool> which, string message) => GameObject.all.Where(which).ToList().ForEach(obj => obj.Send(message));
}

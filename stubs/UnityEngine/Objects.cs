// Stand-in for Unity's objects: no engine, only the members that src/ calls, as plain C#.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
	}
	
	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		
		public GameObject(string name){
			this.name = name;
			scene.Add(this);
		}
		
		/// <summary>
		/// Matches any object in the scene by name, unlike Unity, which finds only active
		/// GameObjects.
		/// </summary>
		public static GameObject Find(string name){
			return scene.Find(g => g.name == name);
		}
		
		public T AddComponent<T>() where T : Component, new(){
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		
		public Component GetComponent(Type type){
			return components.Find(type.IsInstanceOfType);
		}
		
		internal static List<T> All<T>(){
			return scene.SelectMany(g => g.components).OfType<T>().ToList();
		}
	}
	
	public class Component {
		public GameObject gameObject;
	}
	
	public class MonoBehaviour : Component {
		internal bool started;
		
		/// <summary>
		/// Returns nothing here, where Unity's StartCoroutine returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine){
			FrameLoop.StartCoroutine(routine);
		}
		
		internal void Call(string method){
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
	
	/// <summary>The first camera in the scene is the main one.</summary>
	public class Camera : Component {
		/// <summary>
		/// Plain writable floats here, where Unity's pixelWidth and pixelHeight are read-only ints.
		/// </summary>
		public float pixelWidth, pixelHeight;
		
		public static Camera mainCamera {
			get { return GameObject.All<Camera>().FirstOrDefault(); }
		}
	}
	
	public class AudioSource : Component {
		public void Play(){
			FrameLoop.done.Add("Play " + gameObject.name);
		}
	}
	
	public class Texture : Object {
		public int width, height;
	}
	
	public class Font : Object {
	}
	
	public class TextAsset : Object {
		public string text;
	}
	
	/// <summary>Loads path.* from the Resources folder beside the program.</summary>
	public static class Resources {
		public static Object Load(string path){
			string[] files = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*");
			return files.Length == 0 ? null : new TextAsset { name = path, text = File.ReadAllText(files[0]) };
		}
	}
	
	/// <summary>No other level is here: the scene stops at the end of the frame.</summary>
	public static class Application {
		public static void LoadLevel(string name){
			FrameLoop.done.Add("LoadLevel " + name);
			FrameLoop.levelLoaded = true;
		}
	}
}

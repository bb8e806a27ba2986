//----------------------------------------------
//      Unity エンジンの代役(stand-in)
//      スクリプトが使う部分だけ。描画・物理・シーンは無い。
//----------------------------------------------
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
	//GameObjectに付くもの
	public class Component
	{
		public GameObject gameObject { get; internal set; }
		
		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}
	
	public class MonoBehaviour : Component {}
	public class AudioSource : Component {}
	
	public class Transform
	{
		public Vector3 localPosition;
	}
	
	public struct Vector3
	{
		public float x, y, z;
		
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
	
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute {}
	
	//シーン上のオブジェクト(作られた順に全部覚えておく)
	public class GameObject
	{
		private static readonly List<GameObject> listAllGo = new List<GameObject>();
		private readonly List<Component> listComponent = new List<Component>();
		public string name;
		public Transform transform = new Transform();
		
		public GameObject(string name)
		{
			this.name = name;
			listAllGo.Add(this);
		}
		
		/// <summary>
		/// Searches every object ever made, active or not, and returns the first match in creation
		/// order; Unity's Find skips inactive objects.
		/// </summary>
		public static GameObject Find(string name)
		{
			return listAllGo.Find(go => go.name == name);
		}
		
		public T GetComponent<T>() where T : Component
		{
			return (T)listComponent.Find(gc => gc is T);
		}
		
		//アクティブなオブジェクトと同じく、付けた時にAwakeを呼ぶ
		public T AddComponent<T>() where T : Component, new()
		{
			T gc = new T { gameObject = this };
			listComponent.Add(gc);
			// Only Awake runs here; Unity also calls OnEnable and, before the first frame, Start.
			typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(gc, null);
			return gc;
		}
	}
	
	//キーごとに値を持ち、Saveで作業フォルダのPlayerPrefs.txtに書く(次の起動で読み戻す)
	public static class PlayerPrefs
	{
		public class Store
		{
			public Dictionary<string, int> Int { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> Float { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> String { get; set; } = new Dictionary<string, string>();
		}
		
		/// <summary>
		/// A JSON file in the working directory, unlike Unity's per-platform storage.
		/// </summary>
		private const string strPath = "PlayerPrefs.txt";
		private static Store S_Store = File.Exists(strPath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(strPath)) : new Store();
		
		public static int GetInt(string key, int defaultValue = 0)
		{
			return S_Store.Int.TryGetValue(key, out int iValue) ? iValue : defaultValue;
		}
		
		public static void SetInt(string key, int value)
		{
			S_Store.Int[key] = value;
		}
		
		public static float GetFloat(string key, float defaultValue = 0)
		{
			return S_Store.Float.TryGetValue(key, out float fValue) ? fValue : defaultValue;
		}
		
		public static void SetFloat(string key, float value)
		{
			S_Store.Float[key] = value;
		}
		
		public static string GetString(string key, string defaultValue = "")
		{
			return S_Store.String.TryGetValue(key, out string strValue) ? strValue : defaultValue;
		}
		
		public static void SetString(string key, string value)
		{
			S_Store.String[key] = value;
		}
		
		public static void DeleteAll()
		{
			S_Store = new Store();
		}
		
		public static void Save()
		{
			File.WriteAllText(strPath, JsonSerializer.Serialize(S_Store));
		}
	}
}

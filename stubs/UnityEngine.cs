// Stand-in for the Unity engine, which is not rebuilt and cannot run here: only the members the
// scripts in src/ call, and Engine, the least host that loads scenes built in code and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Rotina { e = routine });

		//Awake, Start, Update e OnMouse* são privados nos scripts: chamados pelo nome, como a engine faz
		internal void Call(string methodName) =>
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(this, null);
	}

	public class GameObject
	{
		public string name;
		public string tag;
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component>();

		//Todo objeto criado entra na cena que está sendo carregada
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objetos.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		//Mensagens não chegam a objetos inativos
		public void SendMessage(string methodName)
		{
			if (activeInHierarchy)
				foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList())
					m.Call(methodName);
		}

		public static GameObject Find(string name) => Engine.objetos.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		public static GameObject FindGameObjectWithTag(string tag) => Engine.objetos.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
	}

	public class Transform : Component
	{
		public Vector2 localPosition;
		public Transform parent { get; private set; }
		List<Transform> filhos = new List<Transform>();

		public int childCount => filhos.Count;

		public Transform GetChild(int index) => filhos[index];

		public void SetParent(Transform p)
		{
			parent?.filhos.Remove(this);
			parent = p;
			p?.filhos.Add(this);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Random
	{
		static System.Random gerador = new System.Random();

		//O valor maximo fica de fora, como na engine
		public static int Range(int min, int max) => gerador.Next(min, max);
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	//Sem estados de animação: nunca está em transição, só guarda os parametros
	public class Animator : Component
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public bool IsInTransition(int layerIndex) => false;

		public void SetBool(string name, bool value) => bools[name] = value;

		public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
	}

	/// <summary>
	/// O host: cenas registradas pelo nome e construidas em código, frames de passo dado.
	/// </summary>
	public static class Engine
	{
		internal class Rotina
		{
			public IEnumerator e;
			public double ate;
		}

		static Dictionary<string, Action> cenas = new Dictionary<string, Action>();
		internal static List<GameObject> objetos = new List<GameObject>();
		static List<Rotina> rotinas = new List<Rotina>();
		internal static string pendente;
		static double agora;

		public static string cena { get; private set; }

		public static void Register(string nome, Action construir) => cenas[nome] = construir;

		//Troca todos os objetos da cena anterior e termina as suas rotinas; Awake quando todos estão prontos
		public static void Load(string nome)
		{
			objetos.Clear();
			rotinas.Clear();
			pendente = null;
			cena = nome;
			cenas[nome]();
			foreach (MonoBehaviour m in Scripts())
				if (m.gameObject.activeInHierarchy)
					m.Call("Awake");
		}

		public static void Frame(float dt)
		{
			Time.deltaTime = dt;
			agora += dt;
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour m in scripts)
				if (!m.started && m.gameObject.activeInHierarchy) {
					m.started = true;
					m.Call("Start");
				}
			foreach (MonoBehaviour m in scripts)
				if (m.started && m.gameObject.activeInHierarchy)
					m.Call("Update");
			foreach (Rotina r in rotinas.ToList())
				if (r.ate <= agora) {
					rotinas.Remove(r);
					Resume(r);
				}
			//LoadScene só vale no fim do frame
			if (pendente != null)
				Load(pendente);
		}

		internal static void Resume(Rotina r)
		{
			if (r.e.MoveNext()) {
				r.ate = agora + ((r.e.Current as WaitForSeconds)?.seconds ?? 0);
				rotinas.Add(r);
			}
		}

		static List<MonoBehaviour> Scripts() => objetos.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public float fillAmount;
	}

	public class Text : Component
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single }

	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Engine.pendente = sceneName;

		public static void LoadScene(string sceneName, LoadSceneMode mode) => LoadScene(sceneName);
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }

	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}

// Stand-in for the Unity engine, which is not rebuilt: only what the project, the example and the tests call.
using System.Reflection;

namespace UnityEngine
{
public class Object
{
	/// <summary>
	/// Unlike Unity, which delays destruction until after the current Update loop, this stub only
	/// deactivates the object at once and drops its behaviours from the frame list.
	/// </summary>
	public static void Destroy(GameObject obj)
	{
		obj.SetActive(false);
		Engine.live.RemoveAll(obj.GetComponentsInChildren<MonoBehaviour>(true).Contains);
	}
}

// A GameObject stands as its own transform.
public class GameObject : Object
{
	private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();
	private readonly List<GameObject> children = new List<GameObject>();
	private GameObject parent;
	private bool activeSelf = true;

	/// <summary>
	/// The name is ignored here; in Unity it becomes the object's name.
	/// </summary>
	public GameObject(string name) { }

	public GameObject transform => this;

	internal bool activeInHierarchy => activeSelf && (parent?.activeInHierarchy ?? true);

	public void SetParent(GameObject newParent)
	{
		parent?.children.Remove(this);
		parent = newParent;
		newParent?.children.Add(this);
	}

	public T AddComponent<T>() where T : MonoBehaviour, new()
	{
		T component = Engine.Serialized(new T());
		component.gameObject = this;
		components.Add(component);
		Engine.live.Add(component);
		component.Call("Awake");
		return component;
	}

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	public T[] GetComponentsInChildren<T>(bool includeInactive) => !includeInactive && !activeSelf ? new T[0]
		: components.OfType<T>().Concat(children.SelectMany(c => c.GetComponentsInChildren<T>(includeInactive))).ToArray();

	public void SetActive(bool value)
	{
		if (!value && activeInHierarchy)
			foreach (MonoBehaviour behaviour in GetComponentsInChildren<MonoBehaviour>(false)) behaviour.Call("OnDisable");
		activeSelf = value;
	}
}

public class MonoBehaviour : Object
{
	public GameObject gameObject;
	/// <summary>
	/// A plain field here: unlike Unity, setting it calls neither OnEnable nor OnDisable.
	/// </summary>
	public bool enabled = true;
	internal bool started;

	internal void Call(string method) => GetType().GetMethod(method, Engine.Members)?.Invoke(this, null);
}

public class ScriptableObject : Object
{
	public static T CreateInstance<T>() where T : ScriptableObject, new() => Engine.Serialized(new T());
}

public class TextAsset : Object { public string text; }

public class Font : Object { }

public static class Resources
{
	public static T Load<T>(string path) where T : Object
	{
		string file = Directory.GetFiles(AppContext.BaseDirectory + "Resources", path + ".*").FirstOrDefault();
		// Unlike Unity, a T that a TextAsset cannot be cast to comes back null here.
		return file == null ? null : new TextAsset { text = File.ReadAllText(file) } as T;
	}
}

public enum SystemLanguage { English, French, German, Spanish, Chinese, ChineseSimplified, ChineseTraditional }

public static class Application { public static SystemLanguage systemLanguage; }

/// <summary>
/// Writable here, unlike Unity's read-only properties.
/// </summary>
public static class Screen { public static int width, height; }

public record struct Color(float r, float g, float b, float a = 1f);

public static class Debug { public static void LogWarning(object message) => Console.WriteLine("Warning: " + message); }

public static class Mathf { public static int RoundToInt(float f) => (int)Math.Round(f); }

public class SerializeField : Attribute { }
public class HeaderAttribute(string header) : Attribute { }
public class TooltipAttribute(string tooltip) : Attribute { }
public class RuntimeInitializeOnLoadMethodAttribute : Attribute { }

// The host's part: it runs a frame, and sets serialized fields as a prefab load does.
public static class Engine
{
	internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
	internal static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();

	public static void RunFrame()
	{
		MonoBehaviour[] running = live.Where(b => b.enabled && b.gameObject.activeInHierarchy).ToArray();
		foreach (MonoBehaviour behaviour in running.Where(b => !b.started))
		{
			behaviour.started = true;
			behaviour.Call("Start");
		}
		foreach (MonoBehaviour behaviour in running) behaviour.Call("Update");
	}

	public static void SetField(Object target, string field, object value) => target.GetType().GetField(field, Members).SetValue(target, value);

	// Null List fields get an empty list, as serialized fields do.
	internal static T Serialized<T>(T obj)
	{
		foreach (FieldInfo field in typeof(T).GetFields(Members).Where(f => f.FieldType.Name == "List`1"))
			field.SetValue(obj, field.GetValue(obj) ?? Activator.CreateInstance(field.FieldType));
		return obj;
	}
}
}

namespace UnityEngine.UI
{
public class Graphic : MonoBehaviour { public Color color; }
public class Image : Graphic { }
public class Text : Graphic { public string text; public Font font; public int fontSize; }
public class VerticalLayoutGroup : MonoBehaviour { }
public class HorizontalLayoutGroup : MonoBehaviour { }
}

namespace UnityEngine.EventSystems
{
public class EventSystem : MonoBehaviour
{
	public static EventSystem current => Engine.live.OfType<EventSystem>().FirstOrDefault(e => e.gameObject.activeInHierarchy);
}
}

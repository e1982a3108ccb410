// Plain stand-in for the Unity engine, which cannot be had here; Engine runs its player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
  public class SerializeField : Attribute { }
  public struct Vector3 { }
  public static class Time { public static float deltaTime = 1f / 60; }
  public class Object
  {
    public string name;
    public static T FindObjectOfType<T>(bool includeInactive = false) =>
      Engine.Components.Where(c => includeInactive || c.gameObject.activeInHierarchy).OfType<T>().FirstOrDefault();
    /// <summary>
    /// Removes at once; Unity destroys at the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) { Engine.objects.Remove(obj); foreach (var c in obj.components) Engine.Send(c, "OnDestroy"); }
  }
  public class GameObject : Object
  {
    internal readonly List<Component> components = new();
    public readonly Transform transform;
    private bool active = true;
    public bool activeInHierarchy => active && (transform.parent?.gameObject.activeInHierarchy ?? true);
    public GameObject(string name) { this.name = name; Engine.objects.Add(this); transform = AddComponent<Transform>(); }
    /// <summary>
    /// Sends no OnEnable or OnDisable, unlike Unity.
    /// </summary>
    public void SetActive(bool value) => active = value;
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this, name = name }; components.Add(c); return c; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
  }
  public class Component : Object
  {
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T GetComponentInParent<T>() where T : class => GetComponent<T>() ?? transform.parent?.GetComponentInParent<T>();
    /// <summary>
    /// Checks only this object; Unity also searches children.
    /// </summary>
    public T GetComponentInChildren<T>() => GetComponent<T>();
  }
  public class Transform : Component { public Transform parent; }
  public class Behaviour : Component
  {
    public bool enabled = true;
    public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
  }
  public class MonoBehaviour : Behaviour
  {
    internal readonly List<IEnumerator> routines = new();
    /// <summary>
    /// Yielded values are ignored, so routines step once per Frame; Unity honours waits like
    /// WaitForSeconds.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add(routine); }
  }
  public class SpriteRenderer : Behaviour { }
  public class UnityEvent { private Action calls; public void AddListener(Action call) => calls += call; public void Invoke() => calls?.Invoke(); }
  public class Animator : Behaviour
  {
    private readonly Dictionary<string, bool> bools = new();
    public void SetBool(string key, bool value) => bools[key] = value;
    public bool GetBool(string key) => bools.GetValueOrDefault(key);
  }
  public static class Engine
  {
    internal static readonly List<GameObject> objects = new();
    internal static readonly HashSet<Component> woken = new(), started = new();
    internal static IEnumerable<Component> Components => objects.SelectMany(o => o.components);
    public static void Frame()
    {
      foreach (var c in Components.Where(c => c.gameObject.activeInHierarchy).Where(woken.Add).ToList())
      { Send(c, "Awake"); Send(c, "OnEnable"); }
      var live = Components.OfType<MonoBehaviour>().Where(b => b.isActiveAndEnabled).ToList();
      foreach (var b in live.Where(started.Add)) Send(b, "Start");
      foreach (var b in live) Send(b, "Update");
      foreach (var b in live) b.routines.RemoveAll(r => !r.MoveNext());
    }
    public static void Unload() { foreach (var o in objects.ToList()) Object.Destroy(o); }
    internal static void Send(Component c, string message) =>
      c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null);
  }
}

namespace UnityEngine.UI
{
  public class Button : Behaviour { public readonly UnityEvent onClick = new(); }
  public class Image : Behaviour { }
}

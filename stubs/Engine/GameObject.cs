// Stand-in for the engine's GameObject and its components; the engine itself is not here.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
  public class GameObject : Object
  {
    readonly List<Component> m_Components = new List<Component>();

    public GameObject(string name)
    {
      this.name = name;
      transform = AddComponent<Transform>();
    }

    public Transform transform { get; }

    /// <summary>
    /// Unlike Unity, whose AddComponent has no new() constraint and lets the engine create the
    /// component, this stub calls T's public parameterless constructor.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
      var component = new T();
      component.gameObject = this;
      m_Components.Add(component);
      return component;
    }

    public T GetComponent<T>() where T : Component
    {
      foreach (var component in m_Components)
      {
        if (component is T found)
        {
          return found;
        }
      }
      return null;
    }
  }

  public class Component : Object
  {
    public GameObject gameObject { get; internal set; }
  }

  public class Behaviour : Component
  {
  }

  public class Transform : Component, IEnumerable
  {
    readonly List<Transform> m_Children = new List<Transform>();
    Transform m_Parent;

    public Transform parent
    {
      get { return m_Parent; }
      set
      {
        m_Parent?.m_Children.Remove(this);
        m_Parent = value;
        m_Parent?.m_Children.Add(this);
      }
    }

    public IEnumerator GetEnumerator()
    {
      return m_Children.GetEnumerator();
    }
  }

  public class MeshRenderer : Component
  {
    public Material[] sharedMaterials { get; set; }
  }

  public class Material : Object
  {
  }
}

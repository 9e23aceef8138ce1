// Stand-in for the engine's value types and attributes, with only the members that are used here.
using System;

namespace UnityEngine
{
  public struct Vector2
  {
    public float x;
    public float y;

    public Vector2(float x, float y)
    {
      this.x = x;
      this.y = y;
    }
  }

  /// <summary>
  /// Empty in this stub, unlike the engine's Vector3, which has x, y and z fields.
  /// </summary>
  public struct Vector3
  {
  }

  public struct Quaternion
  {
  }

  public struct Matrix4x4
  {
  }

  public struct Color
  {
  }

  public struct Touch
  {
    internal int m_FingerId;
    internal Vector2 m_Position;

    public int fingerId { get { return m_FingerId; } set { m_FingerId = value; } }
    public Vector2 position { get { return m_Position; } set { m_Position = value; } }
  }

  [AttributeUsage(AttributeTargets.Field)]
  public sealed class SerializeField : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.Method)]
  public sealed class WrapperlessIcall : Attribute
  {
  }
}

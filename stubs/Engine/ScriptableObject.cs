// Stand-in for the engine's ScriptableObject: creates a script object and enables it as the engine does.
using System.Reflection;

namespace UnityEngine
{
  public class ScriptableObject : Object
  {
    public static T CreateInstance<T>() where T : ScriptableObject, new()
    {
      var instance = new T();
      var onEnable = typeof(T).GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      onEnable?.Invoke(instance, null);
      return instance;
    }
  }
}

// Stand-in for the engine's Object, the base of every engine object; the engine itself is not here.
namespace UnityEngine
{
  public class Object
  {
    public string name { get; set; }
    public HideFlags hideFlags { get; set; }
  }

  public enum HideFlags
  {
    HideInHierarchy = 1
  }
}

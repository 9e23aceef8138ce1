/*
 * Models a configurator as a graph of ScriptableObject nodes. Each node owns a list of output
 * slots, each slot listing the nodes it links to, plus one input slot, and ConfiguratorData keeps
 * every node of a graph in one list. MeshOptionNode flattens an assigned GameObject's transform
 * tree into a pre-order list of hierarchy entries and gives each shared material of each
 * MeshRenderer its own output slot, recording children and slots as integer indices. Material
 * sets, hierarchy entries and slots refer to one another only through those indices. GetHierarchy
 * and GetMaterialSets rebuild object trees from them, and OnEnable only restores the GameObject
 * references by walking the tree again in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Configurator
{
  [Serializable]
  public class NodeOutOption
  {
    public BaseNode parent;
    /// <summary>
    /// Nodes this slot links to; it starts empty, and getters such as SetNode.meshOptions filter it
    /// by type.
    /// </summary>
    public List<BaseNode> options;

    public NodeOutOption(BaseNode parent)
    {
      this.parent = parent;
      options = new List<BaseNode>();
    }
  }

  [Serializable]
  public class NodeInOption
  {
    public BaseNode parent;
    /// <summary>
    /// The single node linked into this input slot; it stays null until assigned, because the
    /// constructor sets only parent.
    /// </summary>
    public BaseNode options;

    public NodeInOption(BaseNode parent)
    {
      this.parent = parent;
    }
  }

  public class BaseNode : ScriptableObject
  {
    public List<NodeOutOption> outputOptions;
    public NodeInOption inputOption;
    [SerializeField]
    internal Vector3 position;

    protected virtual void OnEnable()
    {
      hideFlags = HideFlags.HideInHierarchy;
      // A null list marks a fresh instance with nothing loaded, so one empty output slot and an
      // input slot are created; a node that already has slots keeps them untouched.
      if (outputOptions == null)
      {
        outputOptions = new List<NodeOutOption>(1);
        outputOptions.Add(new NodeOutOption(this));
        inputOption = new NodeInOption(this);
      }
    }
  }

  public class ColorOptionNode : BaseNode
  {
    public List<Color> colors;

    /// <summary>
    /// This repeats the base setup rather than calling it, so later changes to BaseNode.OnEnable do
    /// not reach this class.
    /// </summary>
    protected override void OnEnable()
    {
      hideFlags = HideFlags.HideInHierarchy;
      if (outputOptions == null)
      {
        outputOptions = new List<NodeOutOption>(1);
        outputOptions.Add(new NodeOutOption(this));
        inputOption = new NodeInOption(this);
      }
    }
  }

  public class ConfiguratorData : ScriptableObject
  {
    public List<BaseNode> nodes;
    /// <summary>
    /// Builds a new list on every read by filtering nodes to SetNode instances in stored order;
    /// editing the returned list does not change nodes.
    /// </summary>
    public List<SetNode> sets { get { return nodes.OfType<SetNode>().ToList(); } }

    private void OnEnable()
    {
      if (nodes == null)
      {
        nodes = new List<BaseNode>();
      }
    }
  }

  public class MaterialOptionNode : BaseNode
  {
    public Material material;
    public List<ColorOptionNode> colorOptions
    {
      get
      {
        var list = new List<ColorOptionNode>();
        foreach (var option in outputOptions)
        {
          list.AddRange(option.options.OfType<ColorOptionNode>());
        }
        return list;
      }
    }

    protected override void OnEnable()
    {
      hideFlags = HideFlags.HideInHierarchy;
      if (outputOptions == null)
      {
        outputOptions = new List<NodeOutOption>(1);
        outputOptions.Add(new NodeOutOption(this));
        inputOption = new NodeInOption(this);
      }
    }
  }

  /// <summary>
  /// One entry per GameObject in the option's tree, kept flat in optionHierachy; children holds
  /// indices into optionHierachy and options holds indices into outputOptions.
  /// </summary>
  [Serializable]
  class MeshOptionHierachy
  {
    internal List<int> children;
    internal List<int> options;
    internal string name;
    /// <summary>
    /// This is a property, not a serialized field, so CacheGameObject refills it after loading.
    /// </summary>
    public GameObject gameObject { get; set; }

    internal MeshOptionHierachy()
    {
      children = new List<int>();
      options = new List<int>();
    }
  }

  public class MeshOptionNodeHierarchy
  {
    public MeshOptionNodeHierarchy[] children;
    public NodeOutOption[] outNodes;
    public string name;
  }

  /// <summary>
  /// One saved material choice: optionHierarchy picks a hierarchy entry, option picks a position in
  /// that entry's options list, and materialIndex picks a node linked to the matching slot.
  /// </summary>
  [Serializable]
  class MeshMaterialSetEntryInternal
  {
    internal int optionHierarchy;
    internal int option;
    internal int materialIndex;
  }

  [Serializable]
  class MeshMaterialSetInternal
  {
    internal string name = string.Empty;
    internal List<MeshMaterialSetEntryInternal> set = new List<MeshMaterialSetEntryInternal>();
  }

  public class MeshMaterialSet
  {
    public MeshMaterialSetEntry[] entries;
    public string name = string.Empty;
  }

  public class MeshMaterialSetEntry
  {
    public GameObject gameObject;
    public int subMesh;
    public MaterialOptionNode material;
  }

  public class MeshOptionNode : BaseNode
  {
    /// <summary>
    /// Root of the offered GameObject tree; assign it through option so that the slots and
    /// hierarchy are rebuilt.
    /// </summary>
    [SerializeField]
    GameObject m_Option;
    [SerializeField]
    internal List<MeshOptionHierachy> optionHierachy;
    [SerializeField]
    internal List<MeshMaterialSetInternal> materialSet;
    public Vector3 translation, rotation, scale;

    /// <summary>
    /// Restores only the cached objects whenever an option is set, so saved links and materialSet are kept.
    /// </summary>
    protected override void OnEnable()
    {
      hideFlags = HideFlags.HideInHierarchy;
      // No default slots are created here, unlike BaseNode; the saved lists are used as they are.
      if (m_Option != null)
      {
        CacheGameObject(m_Option, 0);
      }
    }

    /// <summary>
    /// Walks go and its descendants in the same pre-order as AddOutputOptions, stores each
    /// GameObject at the running index and returns the next free index. For a root with children A
    /// (which has child A1) and B, entries 0, 1, 2 and 3 get root, A, A1 and B. The walk relies on
    /// the tree having the same shape as when the entries were built.
    /// </summary>
    int CacheGameObject(GameObject go, int index)
    {
      if (optionHierachy == null)
      {
        return 0;
      }
      optionHierachy[index].gameObject = go;
      index++;
      foreach (Transform child in go.transform)
      {
        index = CacheGameObject(child.gameObject, index);
      }
      return index;
    }

    internal void GameObjectChanged()
    {
      if (m_Option == null)
      {
        outputOptions = null;
        optionHierachy = null;
        materialSet = new List<MeshMaterialSetInternal>();
        return;
      }
      // A rebuild drops the old slots and material sets, so links made to the previous slots are
      // gone; the root goes in at index 0, where GetHierarchy and CacheGameObject start.
      optionHierachy = new List<MeshOptionHierachy>();
      materialSet = new List<MeshMaterialSetInternal>();
      MeshOptionHierachy hierachy = new MeshOptionHierachy();
      optionHierachy.Add(hierachy);
      outputOptions = new List<NodeOutOption>();
      AddOutputOptions(m_Option, hierachy);
      CacheGameObject(m_Option, 0);
    }

    /// <summary>
    /// Fills hierachy for go and then recurses into each child, appending slots to outputOptions
    /// and entries to optionHierachy as it goes. A root MeshRenderer with two shared materials
    /// yields slots 0 and 1 and options [0, 1]; a child with one material then gets slot 2.
    /// </summary>
    void AddOutputOptions(GameObject go, MeshOptionHierachy hierachy)
    {
      hierachy.options = new List<int>();
      hierachy.name = go.name;
      MeshRenderer mr = go.GetComponent<MeshRenderer>();
      if (mr != null)
      {
        var numSubMeshes = mr.sharedMaterials.Length;
        for (int i = 0; i < numSubMeshes; ++i)
        {
          var node = new NodeOutOption(this);
          outputOptions.Add(node);
          hierachy.options.Add(outputOptions.Count - 1);
        }
      }
      hierachy.children = new List<int>();
      foreach (Transform child in go.transform)
      {
        MeshOptionHierachy childHierachy = new MeshOptionHierachy();
        // The child entry is appended before recursing, which produces the pre-order numbering
        // that CacheGameObject repeats.
        optionHierachy.Add(childHierachy);
        hierachy.children.Add(optionHierachy.Count - 1);
        AddOutputOptions(child.gameObject, childHierachy);
      }
    }

    public GameObject option
    {
      get
      {
        return m_Option;
      }

      // Any assignment, even of the same object, rebuilds the slots and empties the material sets.
      set
      {
        m_Option = value;
        GameObjectChanged();
      }
    }

    /// <summary>
    /// Each entry is resolved in three lookups: optionHierachy[optionHierarchy] gives the
    /// GameObject, its options[option] gives a slot index, and
    /// outputOptions[slot].options[materialIndex] gives the node. The as cast leaves material null
    /// when that node is not a MaterialOptionNode.
    /// </summary>
    public MeshMaterialSet[] GetMaterialSets()
    {
      var sets = new MeshMaterialSet[materialSet.Count];
      int setIndex = 0;
      foreach (var set in materialSet)
      {
        sets[setIndex] = new MeshMaterialSet();
        sets[setIndex].name = set.name;
        sets[setIndex].entries = new MeshMaterialSetEntry[set.set.Count];
        int entryindex = 0;
        foreach (var entry in set.set)
        {
          sets[setIndex].entries[entryindex] = new MeshMaterialSetEntry();
          sets[setIndex].entries[entryindex].gameObject = optionHierachy[entry.optionHierarchy].gameObject;
          sets[setIndex].entries[entryindex].subMesh = entry.option;
          var node = optionHierachy[entry.optionHierarchy].options[entry.option];
          sets[setIndex].entries[entryindex].material = outputOptions[node].options[entry.materialIndex] as MaterialOptionNode;

          entryindex++;
        }
        setIndex++;
      }
      return sets;
    }

    /// <summary>
    /// Returns null until an option has built at least one entry; otherwise it returns a tree
    /// rooted at entry 0.
    /// </summary>
    public MeshOptionNodeHierarchy GetHierarchy()
    {
      MeshOptionNodeHierarchy ret = null;
      if (optionHierachy != null && optionHierachy.Count > 0)
      {
        BuildOptionNodeHierarchy(out ret, optionHierachy[0]);
      }
      return ret;
    }

    /// <summary>
    /// Copies the name, builds each child recursively from its index, and then maps option indices
    /// to the node's own NodeOutOption objects, so the tree shares its slots with the node.
    /// </summary>
    void BuildOptionNodeHierarchy(out MeshOptionNodeHierarchy outNodeHierarchy, MeshOptionHierachy inNode)
    {
      outNodeHierarchy = new MeshOptionNodeHierarchy();
      outNodeHierarchy.name = inNode.name;
      outNodeHierarchy.children = new MeshOptionNodeHierarchy[inNode.children.Count];
      int index = 0;
      foreach (var child in inNode.children)
      {
        MeshOptionNodeHierarchy childhierarchy;
        BuildOptionNodeHierarchy(out childhierarchy, optionHierachy[child]);
        outNodeHierarchy.children[index] = childhierarchy;
        index++;
      }
      outNodeHierarchy.outNodes = new NodeOutOption[inNode.options.Count];
      index = 0;
      foreach (var node in inNode.options)
      {
        outNodeHierarchy.outNodes[index] = outputOptions[node];
        index++;
      }
    }
  }

  public class SetNode : BaseNode
  {
    public List<MeshOptionNode> meshOptions
    {
      get
      {
        var list = new List<MeshOptionNode>();
        foreach (var option in outputOptions)
        {
          list.AddRange(option.options.OfType<MeshOptionNode>());
        }
        return list;
      }
    }
    public List<MaterialOptionNode> materialOptions
    {
      get
      {
        var list = new List<MaterialOptionNode>();
        foreach (var option in outputOptions)
        {
          list.AddRange(option.options.OfType<MaterialOptionNode>());
        }
        return list;
      }
    }
    /// <summary>
    /// Only the first link of the first slot decides the result; with no slots, or an empty first
    /// slot, the method falls back to BaseNode.
    /// </summary>
    public Type SetNodeType()
    {
      if (outputOptions.Count > 0 && outputOptions[0].options.Count > 0)
      {
        return outputOptions[0].options[0].GetType();
      }
      return typeof(BaseNode);
    }
    protected override void OnEnable()
    {
      hideFlags = HideFlags.HideInHierarchy;
      if (outputOptions == null)
      {
        outputOptions = new List<NodeOutOption>(1);
        outputOptions.Add(new NodeOutOption(this));
        inputOption = new NodeInOption(this);
      }
    }
  }
}

/*
 * Checks the configurator node types against hand-built graphs. It covers which nodes data.sets
 * picks, how set and material nodes sort what their output slots link to by type, how a mesh node
 * lays out one output slot per material over a transform tree, and how material set entries
 * resolve to an object, a submesh and a material node. Each test builds its own nodes through
 * CreateInstance and its own objects.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Configurator;
using Xunit;

public class ConfiguratorTests
{
  /// <summary>
  /// Goes through CreateInstance rather than new, so any OnEnable the node type declares runs
  /// first, as in the engine.
  /// </summary>
  static T Node<T>() where T : ScriptableObject, new()
  {
    return ScriptableObject.CreateInstance<T>();
  }

  /// <summary>
  /// Only the array's length matters here: the mesh node's slot counts follow it, while the
  /// Material entries stay null. A null parent leaves the object a root.
  /// </summary>
  static GameObject MeshObject(string name, int materials, Transform parent = null)
  {
    var go = new GameObject(name);
    go.AddComponent<MeshRenderer>().sharedMaterials = new Material[materials];
    go.transform.parent = parent;
    return go;
  }

  [Fact]
  public void SetsAndTheirOptionsAndKind()
  {
    var data = Node<ConfiguratorData>();
    var set = Node<SetNode>();
    var mesh = Node<MeshOptionNode>();
    var material = Node<MaterialOptionNode>();
    data.nodes.AddRange(new BaseNode[] { mesh, set, material, Node<SetNode>() });

    // Expected: set nodes only, in list order, so mesh and material are skipped and the extra set
    // comes last.
    Assert.Equal(new[] { set, data.nodes[3] }, data.sets);
    data.sets.Clear();
    // The test expects that clearing the returned list leaves the next read at 2.
    Assert.Equal(2, data.sets.Count);

    Assert.Equal(typeof(BaseNode), set.SetNodeType());
    set.outputOptions[0].options.Add(material);
    set.outputOptions[0].options.Add(mesh);
    // Both are expected whatever the link order, since material went in first and mesh second.
    Assert.Equal(new[] { mesh }, set.meshOptions);
    Assert.Equal(new[] { material }, set.materialOptions);
    // With material linked first and mesh second, the set's kind is expected to be
    // MaterialOptionNode.
    Assert.Equal(typeof(MaterialOptionNode), set.SetNodeType());
    Assert.Same(material, material.inputOption.parent);
    Assert.Same(set, set.outputOptions[0].parent);
  }

  [Fact]
  public void ColourOptionsComeFromEverySlotAndSkipOtherNodes()
  {
    var material = Node<MaterialOptionNode>();
    var first = Node<ColorOptionNode>();
    var second = Node<ColorOptionNode>();
    // Adds another output slot owned by material, so colour nodes are looked for in more than one
    // slot.
    material.outputOptions.Add(new NodeOutOption(material));
    material.outputOptions[0].options.Add(first);
    // The mesh node in this slot is expected to be left out of colorOptions.
    material.outputOptions[0].options.Add(Node<MeshOptionNode>());
    material.outputOptions[1].options.Add(second);

    Assert.Equal(new[] { first, second }, material.colorOptions);
  }

  [Fact]
  public void MeshOptionHasOneSlotPerMaterialDepthFirst()
  {
    var mesh = Node<MeshOptionNode>();
    Assert.Null(mesh.GetHierarchy());

    var root = MeshObject("Root", 1);
    var left = MeshObject("Left", 2, root.transform);
    MeshObject("Leaf", 1, left.transform);
    MeshObject("Right", 1, root.transform);
    mesh.option = root;

    // One slot per material: Root 1 + Left 2 + Leaf 1 + Right 1 = 5.
    Assert.Equal(5, mesh.outputOptions.Count);
    var hierarchy = mesh.GetHierarchy();
    Assert.Equal("Root", hierarchy.name);
    Assert.Equal(new[] { "Left", "Right" }, hierarchy.children.Select(c => c.name));
    Assert.Equal("Leaf", hierarchy.children[0].children[0].name);
    // Slots are handed out depth first (Root, Left, Leaf, Right), so Root gets slot 0, Left slots
    // 1 and 2, Leaf slot 3 and Right slot 4.
    Assert.Equal(mesh.outputOptions.Take(1), hierarchy.outNodes);
    Assert.Equal(mesh.outputOptions.Skip(1).Take(2), hierarchy.children[0].outNodes);
    Assert.Equal(mesh.outputOptions.Skip(3).Take(1), hierarchy.children[0].children[0].outNodes);
    Assert.Equal(mesh.outputOptions.Skip(4), hierarchy.children[1].outNodes);

    mesh.option = null;
    Assert.Null(mesh.GetHierarchy());
    Assert.Empty(mesh.GetMaterialSets());
  }

  [Fact]
  public void MaterialSetsResolveObjectSubmeshAndMaterialNode()
  {
    var root = MeshObject("Root", 1);
    var left = MeshObject("Left", 1, root.transform);
    MeshObject("Leaf", 1, left.transform);
    var right = MeshObject("Right", 2, root.transform);
    var mesh = Node<MeshOptionNode>();
    mesh.option = root;
    var material = Node<MaterialOptionNode>();
    // Slot 4 is Right's submesh 1, because Root, Left and Leaf take slots 0 to 2 and Right's two
    // submeshes take 3 and 4.
    mesh.outputOptions[4].options.Add(Node<ColorOptionNode>());
    mesh.outputOptions[4].options.Add(material);

    var set = new MeshMaterialSetInternal { name = "Sport" };
    // Hierarchy index 3 is Right in the same depth-first count (Root 0, Left 1, Leaf 2). Option 1
    // picks its submesh 1, which is slot 4, and materialIndex 1 picks the material node there.
    set.set.Add(new MeshMaterialSetEntryInternal { optionHierarchy = 3, option = 1, materialIndex = 1 });
    // materialIndex 0 points at the colour node, which is expected to give a null material rather
    // than that node.
    set.set.Add(new MeshMaterialSetEntryInternal { optionHierarchy = 3, option = 1, materialIndex = 0 });
    mesh.materialSet.Add(set);

    var result = Assert.Single(mesh.GetMaterialSets());
    Assert.Equal("Sport", result.name);
    Assert.Same(right, result.entries[0].gameObject);
    Assert.Equal(1, result.entries[0].subMesh);
    Assert.Same(material, result.entries[0].material);
    Assert.Null(result.entries[1].material);

    // Loading or re-enabling the node keeps its links and material sets.
    typeof(MeshOptionNode).GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mesh, null);
    Assert.Same(material, Assert.Single(mesh.GetMaterialSets()).entries[0].material);
  }
}

// Does the engine's part: creates the objects as the engine and its editor would, then
// prints what the library returns.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Configurator;
using UnityEngine.PSM;

/// <summary>
/// Runs three separate demonstrations in order: the configurator graph, the rear touch pad and a
/// PMI import. Each one writes its inputs first and then reads them back through the library's own
/// properties.
/// </summary>
static class Program
{
  /// <summary>
  /// Records an edge at both ends. The target is appended to the source's numbered output slot, and
  /// when the target has an input option, that input is pointed back at the source. A target whose
  /// inputOption is null gets only the forward edge.
  /// </summary>
  static void Link(BaseNode from, int slot, BaseNode to)
  {
    from.outputOptions[slot].options.Add(to);
    if (to.inputOption != null)
    {
      to.inputOption.options = from;
    }
  }

  /// <summary>
  /// Walks the hierarchy depth first, adding two spaces of indent per level. outNodes.Length is the
  /// number of output slots the object owns, one per material, so here Body shows 2 slots and 1
  /// child and Wheel shows 1 slot and 0 children. node must not be null, and GetHierarchy gives
  /// null while the mesh node has no option, as ConfiguratorTests shows.
  /// </summary>
  static void PrintHierarchy(MeshOptionNodeHierarchy node, string indent)
  {
    Console.WriteLine($"{indent}{node.name}: {node.outNodes.Length} slots, {node.children.Length} children");
    foreach (var child in node.children)
    {
      PrintHierarchy(child, indent + "  ");
    }
  }

  static void Main()
  {
    // The configurator graph over a small object tree.
    var root = new GameObject("Body");
    // Body gets two materials and Wheel one. With Wheel as Body's child, setting mesh.option below
    // yields three slots in depth-first order: Body's submeshes are slots 0 and 1, and Wheel's
    // submesh 0 is slot 2.
    root.AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material(), new Material() };
    var wheel = new GameObject("Wheel");
    wheel.AddComponent<MeshRenderer>().sharedMaterials = new[] { new Material() };
    // The tree is complete before mesh.option is assigned, the same order the tests use.
    wheel.transform.parent = root.transform;

    var data = ScriptableObject.CreateInstance<ConfiguratorData>();
    var set = ScriptableObject.CreateInstance<SetNode>();
    set.name = "Car";
    var mesh = ScriptableObject.CreateInstance<MeshOptionNode>();
    mesh.option = root;
    var paint = ScriptableObject.CreateInstance<MaterialOptionNode>();
    var red = ScriptableObject.CreateInstance<ColorOptionNode>();
    var blue = ScriptableObject.CreateInstance<ColorOptionNode>();
    // data.sets keeps only the SetNode entries of this list, so it reports one set, Car.
    data.nodes.AddRange(new BaseNode[] { set, mesh, paint, red, blue });
    Link(set, 0, mesh);
    // Slot 2 is Wheel's submesh 0, so paint hangs off the wheel rather than the body.
    Link(mesh, 2, paint);
    Link(paint, 0, red);
    // Both colours share paint's slot 0. colorOptions gathers colour nodes from every slot, so it
    // counts 2 below.
    Link(paint, 0, blue);

    // As the editor does: Wheel (entry 1), its submesh 0, the first node linked from that slot.
    var entry = new MeshMaterialSetEntryInternal { optionHierarchy = 1, option = 0, materialIndex = 0 };
    // The entry resolves to overall slot 2, because Body's two slots come first, and the first
    // node in that slot is paint. So the loop below prints Wheel, submesh 0 and True. A
    // non-material node at that index would give a null material, as ConfiguratorTests expects.
    var materialSet = new MeshMaterialSetInternal { name = "Sport" };
    materialSet.set.Add(entry);
    mesh.materialSet.Add(materialSet);

    Console.WriteLine($"sets: {data.sets.Count} ({string.Join(", ", data.sets.Select(s => s.name))})");
    // meshOptions and materialOptions split the set's slot 0 by node type, so this prints 1 and 0.
    Console.WriteLine($"set mesh options: {set.meshOptions.Count}, material options: {set.materialOptions.Count}, kind: {set.SetNodeType().Name}");
    Console.WriteLine("hierarchy:");
    PrintHierarchy(mesh.GetHierarchy(), "  ");
    Console.WriteLine($"colour options: {paint.colorOptions.Count}");
    // Each stored entry yields one result, in the order added, and material is compared with paint
    // by reference.
    foreach (var materialSetResult in mesh.GetMaterialSets())
    {
      foreach (var result in materialSetResult.entries)
      {
        Console.WriteLine($"material set {materialSetResult.name}: {result.gameObject.name}, submesh {result.subMesh}, linked material node: {result.material == paint}");
      }
    }

    // The rear touch pad reports two touches, as the device would.
    InternalCalls.secondaryTouchEnabled = true;
    InternalCalls.secondaryTouchWidth = 960;
    InternalCalls.secondaryTouchHeight = 544;
    // touchesSecondary lists touches in the order added, as InternalCallTests checks, so finger 3
    // prints first. touchCountSecondary is the list's Count, here 2.
    InternalCalls.secondaryTouches.Add(new Touch { fingerId = 3, position = new Vector2(120, 40) });
    InternalCalls.secondaryTouches.Add(new Touch { fingerId = 7, position = new Vector2(800, 500) });
    Console.WriteLine($"rear touches: {PSMInput.touchCountSecondary}");
    foreach (var touch in PSMInput.touchesSecondary)
    {
      Console.WriteLine($"  finger {touch.fingerId} at ({touch.position.x}, {touch.position.y})");
    }
    Console.WriteLine($"rear pad enabled: {PSMInput.secondaryTouchEnabled}, {PSMInput.secondaryTouchWidth}x{PSMInput.secondaryTouchHeight}");
    // The setter and getter share one private field in InternalCalls, so this reads back true, and
    // the flag stays set for the rest of the process.
    PSMInput.secondaryTouchIsScreenSpace = true;
    Console.WriteLine($"screen space: {PSMInput.secondaryTouchIsScreenSpace}");

    // The CAD importer fills an asset, and a component points at it.
    var asset = new PMIDataAsset();
    // Import creates the asset's record on the first call and returns the same record afterwards.
    // The asset's getters fetch that record on every read, so arrays assigned to it below are what
    // read sees, even though they are set after this call.
    var import = InternalCalls.Import(asset);
    // The first cell spans two columns of row 0, so three cells cover the 2 by 2 grid (2 + 1 + 1 =
    // 4 places). Its width of 40 is twice the single-cell width of 20.
    var cells = new[]
    {
      new PMICell { cellWidthInCells = 2, cellHeightInCells = 1, cellWidth = 40, cellHeight = 10 },
      new PMICell { cellWidthInCells = 1, cellHeightInCells = 1, cellWidth = 20, cellHeight = 10 },
      new PMICell { cellWidthInCells = 1, cellHeightInCells = 1, cellWidth = 20, cellHeight = 10 }
    };
    import.tables = new[] { new PMITable { numRows = 2, numColumns = 2, m_CellContainer = cells } };
    import.symbols = new[] { new PMISymbol { type = 4 } };
    import.dimensions = new[] { new PMIDimension { dimensionType = 2 } };
    var part = new GameObject("Part");
    var pmi = part.AddComponent<PMIData>();
    // The setter stores the asset keyed by this component, and GetComponent finds that same
    // component as the first PMIData on part, so read is asset.
    pmi.pmiData = asset;
    var read = part.GetComponent<PMIData>().pmiData;
    var table = read.tables[0];
    // geomTols was never assigned, so the record's default empty array prints 0 rather than
    // failing on null.
    Console.WriteLine($"PMI tables: {read.tables.Length}, symbols: {read.symbols.Length}, dimensions: {read.dimensions.Length}, geometric tolerances: {read.geomTols.Length}");
    // cells gives back what was put in m_CellContainer, as InternalCallTests checks.
    Console.WriteLine($"table: {table.numRows} rows, {table.numColumns} columns, {table.cells.Length} cells");
    foreach (var cell in table.cells)
    {
      Console.WriteLine($"  cell spans {cell.cellWidthInCells}x{cell.cellHeightInCells}, size {cell.cellWidth}x{cell.cellHeight}");
    }
    Console.WriteLine($"symbol type: {read.symbols[0].type}, dimension type: {read.dimensions[0].dimensionType}");
  }
}

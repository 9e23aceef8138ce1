// Stand-in for the engine's native side: it keeps the state that the engine keeps natively and answers
// each internal call. stubs/Bind joins every InternalCall member to the method here named
// {Type}_{method}; an instance call takes its object first.
using System.Collections.Generic;

namespace UnityEngine
{
  internal static class InternalCalls
  {
    /// <summary>
    /// The rear touch pad, as the device reports it.
    /// </summary>
    internal static readonly List<Touch> secondaryTouches = new List<Touch>();
    internal static bool secondaryTouchEnabled;
    internal static int secondaryTouchWidth;
    internal static int secondaryTouchHeight;
    static bool s_SecondaryTouchIsScreenSpace;

    /// <summary>
    /// What a CAD import stored for one PMIDataAsset.
    /// </summary>
    internal class PMIImport
    {
      internal PMITable[] tables = new PMITable[0];
      internal PMISymbol[] symbols = new PMISymbol[0];
      internal PMIGeomTol[] geomTols = new PMIGeomTol[0];
      internal PMIRoughness[] roughnesses = new PMIRoughness[0];
      internal PMIWelding[] weldings = new PMIWelding[0];
      internal PMIDatumTarget[] datumTargets = new PMIDatumTarget[0];
      internal PMIDimension[] dimensions = new PMIDimension[0];
    }

    static readonly Dictionary<PMIDataAsset, PMIImport> s_Imports = new Dictionary<PMIDataAsset, PMIImport>();
    static readonly Dictionary<PMIData, PMIDataAsset> s_PMIDataAssets = new Dictionary<PMIData, PMIDataAsset>();

    internal static PMIImport Import(PMIDataAsset asset)
    {
      if (!s_Imports.TryGetValue(asset, out var import))
      {
        import = new PMIImport();
        s_Imports[asset] = import;
      }
      return import;
    }

    internal static bool PSMInput_get_secondaryTouchIsScreenSpace() { return s_SecondaryTouchIsScreenSpace; }
    internal static void PSMInput_set_secondaryTouchIsScreenSpace(bool value) { s_SecondaryTouchIsScreenSpace = value; }
    internal static Touch PSMInput_GetSecondaryTouch(int index) { return secondaryTouches[index]; }
    internal static int PSMInput_get_touchCountSecondary() { return secondaryTouches.Count; }
    internal static bool PSMInput_get_secondaryTouchEnabled() { return secondaryTouchEnabled; }
    internal static int PSMInput_get_secondaryTouchWidth() { return secondaryTouchWidth; }
    internal static int PSMInput_get_secondaryTouchHeight() { return secondaryTouchHeight; }

    internal static PMITable[] PMIDataAsset_get_tables(PMIDataAsset self) { return Import(self).tables; }
    internal static PMISymbol[] PMIDataAsset_get_symbols(PMIDataAsset self) { return Import(self).symbols; }
    internal static PMIGeomTol[] PMIDataAsset_get_geomTols(PMIDataAsset self) { return Import(self).geomTols; }
    internal static PMIRoughness[] PMIDataAsset_get_roughnesses(PMIDataAsset self) { return Import(self).roughnesses; }
    internal static PMIWelding[] PMIDataAsset_get_weldings(PMIDataAsset self) { return Import(self).weldings; }
    internal static PMIDatumTarget[] PMIDataAsset_get_datumTargets(PMIDataAsset self) { return Import(self).datumTargets; }
    internal static PMIDimension[] PMIDataAsset_get_dimensions(PMIDataAsset self) { return Import(self).dimensions; }

    internal static PMIDataAsset PMIData_get_pmiData(PMIData self)
    {
      s_PMIDataAssets.TryGetValue(self, out var asset);
      return asset;
    }

    internal static void PMIData_set_pmiData(PMIData self, PMIDataAsset value) { s_PMIDataAssets[self] = value; }
  }
}

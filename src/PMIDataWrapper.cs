/*
 * Gives managed code access to annotation data: PMIDataAsset offers an array of records for each
 * annotation kind, and PMIData is a component that points at one such asset. Each accessor is an
 * InternalCall, so its body is in the engine's native code.
 */
using System.Runtime.CompilerServices;

namespace UnityEngine
{
  public sealed class PMIDataAsset : UnityEngine.Object
  {
    /// <summary>
    /// These arrays have getters only, so managed code can read them but cannot give the asset new
    /// ones.
    /// </summary>
    public extern PMITable[] tables
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [WrapperlessIcall]
      get;
    }

    public extern PMISymbol[] symbols
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [WrapperlessIcall]
      get;
    }

    public extern PMIGeomTol[] geomTols
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [WrapperlessIcall]
      get;
    }

    public extern PMIRoughness[] roughnesses
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [WrapperlessIcall]
      get;
    }

    public extern PMIWelding[] weldings
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [WrapperlessIcall]
      get;
    }

    public extern PMIDatumTarget[] datumTargets
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [WrapperlessIcall]
      get;
    }

    public extern PMIDimension[] dimensions
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [WrapperlessIcall]
      get;
    }
  }

  public sealed class PMIData : Behaviour
  {
    /// <summary>
    /// Both get and set go to native code, and the component declares no managed field of its own.
    /// </summary>
    public extern PMIDataAsset pmiData
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [WrapperlessIcall]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [WrapperlessIcall]
      set;
    }
  }
}

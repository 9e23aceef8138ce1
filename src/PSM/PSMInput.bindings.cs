/*
 * Static access to a secondary touch source: whether it is enabled, its width and height, whether
 * its coordinates are in screen space, and its touches. Each of these goes through a native
 * InternalCall member. touchesSecondary combines the count getter and the per-index getter into
 * one array.
 */
using System;
using System.Runtime.CompilerServices;

namespace UnityEngine.PSM
{
  public sealed class PSMInput
  {
    /// <summary>
    /// The private constructor prevents instances, because every member is static.
    /// </summary>
    private PSMInput() {}

    public extern static System.Boolean secondaryTouchIsScreenSpace
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [WrapperlessIcall]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [WrapperlessIcall]
      set;
    }
    [MethodImpl(MethodImplOptions.InternalCall)]
    [WrapperlessIcall]
    public static extern Touch GetSecondaryTouch(Int32 index);
    public extern static System.Int32 touchCountSecondary
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [WrapperlessIcall]
      get;
    }
    public extern static System.Boolean secondaryTouchEnabled
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [WrapperlessIcall]
      get;
    }
    public extern static System.Int32 secondaryTouchWidth
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [WrapperlessIcall]
      get;
    }
    public extern static System.Int32 secondaryTouchHeight
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [WrapperlessIcall]
      get;
    }

    /// <summary>
    /// Reads the count once and then fetches each touch by index into a new array on every access;
    /// a count of 0 gives an empty array. The array keeps the size read at the start even if the
    /// count changes during the loop.
    /// </summary>
    public static Touch[] touchesSecondary {
      get {
        int count = touchCountSecondary;
        var touches = new Touch[count];
        for (int i = 0; i < count; ++i)
          touches[i] = GetSecondaryTouch(i);

        return touches;
      }
    }
  }
}

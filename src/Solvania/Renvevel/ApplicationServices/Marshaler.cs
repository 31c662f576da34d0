using System;

namespace Solvania.Renvevel.ApplicationServices
{
  /// <summary> Marshaler class is used internally to support the
  /// marshalling of arguments of Gcad unmanaged wrapper functions.
  /// This class contains 'helper' methods which assist in the unmanaged<->managed
  /// memory management.
  /// </summary>
  /// <exclude/>
  public static class Marshaler
  {
    public static unsafe
      void SelectionSetToAdsName(Solvania.Renvevel.EditorInput.SelectionSet selectionSet, IntPtr pointerToAdsName)
    {
      // A zero pointer is skipped silently. Otherwise it must point to ads_name storage that
      // GetAdsName fills, and a null selectionSet then throws.
      ads_name* pName = (ads_name*) pointerToAdsName.ToPointer();
      if (pName != null)
        selectionSet.GetAdsName(pName);
    }
  }
}

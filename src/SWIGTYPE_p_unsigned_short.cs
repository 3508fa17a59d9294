/*
 * Holds a pointer only to hand it back to native calls. Nothing here reads it or gives up
 * ownership: swigRelease and getCPtr both return the stored handle, or a zero one for null.
 */
using System;
using System.Runtime.InteropServices;

namespace Gamenetworking {

/// <summary>
/// Opaque pointer to a native unsigned short; never freed by this wrapper.
/// </summary>
public class SWIGTYPE_p_unsigned_short {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_unsigned_short(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_unsigned_short() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_unsigned_short obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_unsigned_short obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

}

}

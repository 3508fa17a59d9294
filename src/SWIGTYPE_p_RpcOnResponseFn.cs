/*
 * Stores an opaque native RpcOnResponseFn pointer in a HandleRef for round trips to native code,
 * with no freeing.
 */
using System;
using System.Runtime.InteropServices;

namespace Gamenetworking {

public class SWIGTYPE_p_RpcOnResponseFn {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_RpcOnResponseFn(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// For subclasses: starts with a zero pointer and no wrapper object, the same handle getCPtr
  /// returns for null.
  /// </summary>
  protected SWIGTYPE_p_RpcOnResponseFn() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_RpcOnResponseFn obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_RpcOnResponseFn obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

}

}

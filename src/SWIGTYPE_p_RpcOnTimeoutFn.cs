/*
 * Keeps an opaque native RpcOnTimeoutFn pointer in a HandleRef; the class never releases what it
 * points to.
 */
using System;
using System.Runtime.InteropServices;

namespace Gamenetworking {

public class SWIGTYPE_p_RpcOnTimeoutFn {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_RpcOnTimeoutFn(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_RpcOnTimeoutFn() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null maps to a zero handle, so native code gets a null pointer rather than an exception.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_RpcOnTimeoutFn obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_RpcOnTimeoutFn obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

}

}

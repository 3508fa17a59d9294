/*
 * Holds the native RPCResponseCallback pointer in a HandleRef; RpcResponseCallback keeps one of
 * these and frees the struct itself in Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Gamenetworking {

public class SWIGTYPE_p_RPCResponseCallback {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_RPCResponseCallback(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_RPCResponseCallback() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null gives a zero handle, so a disposed or missing callback reaches native code as a null
  /// pointer.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_RPCResponseCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_RPCResponseCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

}

}

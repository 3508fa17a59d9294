/*
 * Wraps a native OnRoundFinishedRequest pointer in a HandleRef so it can be handed back to native
 * code; nothing here releases it.
 */
using System;
using System.Runtime.InteropServices;

namespace Gamenetworking {

public class SWIGTYPE_p_OnRoundFinishedRequest {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OnRoundFinishedRequest(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OnRoundFinishedRequest() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_OnRoundFinishedRequest obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the same handle as getCPtr and leaves swigCPtr unchanged, so the wrapper still holds
  /// the pointer afterwards.
  /// </summary>
  internal static HandleRef swigRelease(SWIGTYPE_p_OnRoundFinishedRequest obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

}

}

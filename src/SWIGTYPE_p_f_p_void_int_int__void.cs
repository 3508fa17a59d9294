/*
 * Wraps a native function pointer taking a void pointer and two ints in a HandleRef; the wrapper
 * neither calls nor frees it.
 */
using System;
using System.Runtime.InteropServices;

namespace Gamenetworking {

public class SWIGTYPE_p_f_p_void_int_int__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_p_void_int_int__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_p_void_int_int__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// With null, the result is a zero handle that native code reads as a null pointer, not an
  /// exception.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_f_p_void_int_int__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_f_p_void_int_int__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

}

}

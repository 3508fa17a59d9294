/*
 * Wraps a vector of two floats that lives behind a native pointer. Each property read and write
 * and each vector operation passes the stored handle to gamenetworkingPINVOKE. The swigCMemOwn
 * flag decides whether Dispose or the finalizer hands that pointer to delete_Vector2. swigRelease
 * gives the pointer away and clears the flag, so no delete happens here.
 */
using System;
using System.Runtime.InteropServices;

namespace Gamenetworking {

public class Vector2 : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Vector2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Vector2 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws if this wrapper does not own the pointer. Otherwise it clears ownership before calling
  /// Dispose, so Dispose only zeroes the handle and the returned HandleRef still carries the old
  /// pointer. A null argument yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(Vector2 obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~Vector2() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero check make repeated calls harmless: after the first call the handle is
  /// zero and nothing runs again.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gamenetworkingPINVOKE.delete_Vector2(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public float x {
    set {
      gamenetworkingPINVOKE.Vector2_x_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.Vector2_x_get(swigCPtr);
    } 
  }

  public float y {
    set {
      gamenetworkingPINVOKE.Vector2_y_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.Vector2_y_get(swigCPtr);
    } 
  }

  public float length() {
    return gamenetworkingPINVOKE.Vector2_length(swigCPtr);
  }

  public float lengthSquared() {
    return gamenetworkingPINVOKE.Vector2_lengthSquared(swigCPtr);
  }

  public Vector2 normalized() {
    // The returned wrapper owns its pointer, so disposing or finalizing it passes that pointer to
    // delete_Vector2.
    return new Vector2(gamenetworkingPINVOKE.Vector2_normalized(swigCPtr), true);
  }

  /// <summary>
  /// A null other becomes a zero handle through getCPtr, and any exception left pending by the
  /// native call is thrown instead of returning ret.
  /// </summary>
  public float distance(Vector2 other) {
    float ret = gamenetworkingPINVOKE.Vector2_distance(swigCPtr, Vector2.getCPtr(other));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Vector2() : this(gamenetworkingPINVOKE.new_Vector2(), true) {
  }

}
}

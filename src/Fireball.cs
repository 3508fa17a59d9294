/*
 * Wraps one native Fireball through the pointer in swigCPtr: each property reads or writes the
 * native fields directly, and Vector2 fields come back as new wrappers that do not own their
 * pointers. The public constructor allocates and owns a native Fireball, and the internal one
 * adopts a pointer with ownership chosen by the caller. Cleanup goes through Dispose(bool), which
 * deletes only while owned and then zeroes the handle.
 */
namespace Gamenetworking {
  using System;
  using System.Runtime.InteropServices;

public class Fireball : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set true only by the owning constructors. It is cleared before delete_Fireball runs and by
  /// swigRelease, so the native object is never deleted twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal Fireball(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Fireball obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native object to a caller: throws unless owned, then clears ownership and disposes
  /// so that only the handle is zeroed. The caller receives the original pointer. Null gives a zero
  /// handle.
  /// </summary>
  internal static HandleRef swigRelease(Fireball obj) {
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

  ~Fireball() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps two disposals on different threads from deleting the same object. After the
  /// handle is zeroed, any further property access passes a zero handle to native code.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gamenetworkingPINVOKE.delete_Fireball(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint id {
    set {
      gamenetworkingPINVOKE.Fireball_id_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.Fireball_id_get(swigCPtr);
    } 
  }

  public uint ownerPlayerId {
    set {
      gamenetworkingPINVOKE.Fireball_ownerPlayerId_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.Fireball_ownerPlayerId_get(swigCPtr);
    } 
  }


  public Vector2 position {
    set {
      gamenetworkingPINVOKE.Fireball_position_set(swigCPtr, Vector2.getCPtr(value));
    } 
    get {
      IntPtr cPtr = gamenetworkingPINVOKE.Fireball_position_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new Vector2(cPtr, false);
    } 
  }

  /// <summary>
  /// Each get makes a new non-owning Vector2 wrapper, and a zero pointer comes back as null.
  /// Setting null passes a zero handle.
  /// </summary>
  public Vector2 velocity {
    set {
      gamenetworkingPINVOKE.Fireball_velocity_set(swigCPtr, Vector2.getCPtr(value));
    } 
    get {
      IntPtr cPtr = gamenetworkingPINVOKE.Fireball_velocity_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new Vector2(cPtr, false);
    } 
  }

  public uint lifetime {
    set {
      gamenetworkingPINVOKE.Fireball_lifetime_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.Fireball_lifetime_get(swigCPtr);
    } 
  }

  public Fireball() : this(gamenetworkingPINVOKE.new_Fireball(), true) {
  }

}
}

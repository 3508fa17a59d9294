/*
 * Wraps a native player record in a disposable class. Its scalar and vector properties forward to
 * native getters and setters through gamenetworkingPINVOKE. Vector fields come back as Vector2
 * wrappers that do not own their memory. The wrapper deletes the native player only if it owns it,
 * which is true for instances made with the public constructor.
 */
namespace Gamenetworking {
  using System;
  using System.Runtime.InteropServices;

public class Player : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Also used by GameState getters with cMemoryOwn false. Players obtained that way are never
  /// deleted by their own Dispose.
  /// </summary>
  internal Player(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Player obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers deletion responsibility to the caller. It throws if this wrapper does not own the
  /// memory, so a non-owning Player taken from GameState cannot be released.
  /// </summary>
  internal static HandleRef swigRelease(Player obj) {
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

  ~Player() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops two threads from both seeing a non-zero owned handle and deleting it twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gamenetworkingPINVOKE.delete_Player(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Vector2 position {
    set {
      gamenetworkingPINVOKE.Player_position_set(swigCPtr, Vector2.getCPtr(value));
    } 
    get {
      IntPtr cPtr = gamenetworkingPINVOKE.Player_position_get(swigCPtr);
      // A zero native pointer gives null. Otherwise the result is a non-owning view, so changes to
      // its fields change this player's native data.
      return (cPtr == IntPtr.Zero) ? null : new Vector2(cPtr, false);
    } 
  }

  public uint hp {
    set {
      gamenetworkingPINVOKE.Player_hp_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.Player_hp_get(swigCPtr);
    } 
  }

  public uint maxHp {
    set {
      gamenetworkingPINVOKE.Player_maxHp_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.Player_maxHp_get(swigCPtr);
    } 
  }

  public uint timeInLava {
    set {
      gamenetworkingPINVOKE.Player_timeInLava_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.Player_timeInLava_get(swigCPtr);
    } 
  }

  public uint timeLeftDashing {
    set {
      gamenetworkingPINVOKE.Player_timeLeftDashing_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.Player_timeLeftDashing_get(swigCPtr);
    } 
  }

  public Vector2 dashDirection {
    set {
      // Null becomes a zero pointer through Vector2.getCPtr before the native setter runs.
      gamenetworkingPINVOKE.Player_dashDirection_set(swigCPtr, Vector2.getCPtr(value));
    } 
    get {
      IntPtr cPtr = gamenetworkingPINVOKE.Player_dashDirection_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new Vector2(cPtr, false);
    } 
  }

  public uint timeLeftDigging {
    set {
      gamenetworkingPINVOKE.Player_timeLeftDigging_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.Player_timeLeftDigging_get(swigCPtr);
    } 
  }

  public Vector2 velocity {
    set {
      gamenetworkingPINVOKE.Player_velocity_set(swigCPtr, Vector2.getCPtr(value));
    } 
    get {
      IntPtr cPtr = gamenetworkingPINVOKE.Player_velocity_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new Vector2(cPtr, false);
    } 
  }

  public uint connected {
    set {
      gamenetworkingPINVOKE.Player_connected_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.Player_connected_get(swigCPtr);
    } 
  }

  public uint score {
    set {
      gamenetworkingPINVOKE.Player_score_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.Player_score_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Allocates a native player and owns it. It is freed by Dispose, by the finalizer if Dispose is
  /// never called, or passed on through swigRelease.
  /// </summary>
  public Player() : this(gamenetworkingPINVOKE.new_Player(), true) {
  }

}
}

/*
 * Wraps a native game-state object in a disposable managed class whose properties and lookup
 * methods forward each read and write to native functions through gamenetworkingPINVOKE. Each
 * instance holds the native pointer and a flag saying whether this wrapper must delete it.
 * Dispose, the finalizer and swigRelease all go through Dispose(bool), which frees only owned
 * memory and then zeroes the handle.
 */
namespace Gamenetworking {
  using System;
  using System.Runtime.InteropServices;

public class GameState : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable, so it cannot be finalized while a native call that
  /// uses the handle is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. It is cleared before deletion or
  /// release, so the object is never deleted twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal GameState(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GameState obj) {
    // A null wrapper maps to a zero pointer, so a setter given null passes a zero pointer to the
    // native side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller. Clearing the flag first makes Dispose only zero the handle
  /// without deleting, and the saved handle is returned. It throws for a wrapper that does not own
  /// its memory.
  /// </summary>
  internal static HandleRef swigRelease(GameState obj) {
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

  ~GameState() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Example: the first Dispose on an owned object deletes it and zeroes the handle. A second call
  /// sees the zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gamenetworkingPINVOKE.delete_GameState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Player players {
    set {
      gamenetworkingPINVOKE.GameState_players_set(swigCPtr, Player.getCPtr(value));
    } 
    get {
      IntPtr cPtr = gamenetworkingPINVOKE.GameState_players_get(swigCPtr);
      // The returned wrapper does not own its pointer, so disposing it never frees native memory.
      // It stays usable only while that memory does.
      return (cPtr == IntPtr.Zero) ? null : new Player(cPtr, false);
    } 
  }

  public uint playerCount {
    set {
      gamenetworkingPINVOKE.GameState_playerCount_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.GameState_playerCount_get(swigCPtr);
    } 
  }

  public Fireball fireballs {
    set {
      gamenetworkingPINVOKE.GameState_fireballs_set(swigCPtr, Fireball.getCPtr(value));
    } 
    get {
      IntPtr cPtr = gamenetworkingPINVOKE.GameState_fireballs_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new Fireball(cPtr, false);
    } 
  }

  public uint fireballCount {
    set {
      gamenetworkingPINVOKE.GameState_fireballCount_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.GameState_fireballCount_get(swigCPtr);
    } 
  }

  public MagicMissile magicMissiles {
    set {
      gamenetworkingPINVOKE.GameState_magicMissiles_set(swigCPtr, MagicMissile.getCPtr(value));
    } 
    get {
      IntPtr cPtr = gamenetworkingPINVOKE.GameState_magicMissiles_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new MagicMissile(cPtr, false);
    } 
  }

  public uint magicMissileCount {
    set {
      gamenetworkingPINVOKE.GameState_magicMissileCount_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.GameState_magicMissileCount_get(swigCPtr);
    } 
  }

  public Explosion explosions {
    set {
      gamenetworkingPINVOKE.GameState_explosions_set(swigCPtr, Explosion.getCPtr(value));
    } 
    get {
      IntPtr cPtr = gamenetworkingPINVOKE.GameState_explosions_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new Explosion(cPtr, false);
    } 
  }

  public uint explosionCount {
    set {
      gamenetworkingPINVOKE.GameState_explosionCount_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.GameState_explosionCount_get(swigCPtr);
    } 
  }

  public uint radius {
    set {
      gamenetworkingPINVOKE.GameState_radius_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.GameState_radius_get(swigCPtr);
    } 
  }

  public uint radiusShrinkSpeed {
    set {
      gamenetworkingPINVOKE.GameState_radiusShrinkSpeed_set(swigCPtr, value);
    } 
    get {
      return gamenetworkingPINVOKE.GameState_radiusShrinkSpeed_get(swigCPtr);
    } 
  }

  public Player getPlayer(int index) {
    // A zero pointer from the native lookup becomes null. Otherwise the result is a non-owning
    // wrapper, like the one the property getters return.
    IntPtr cPtr = gamenetworkingPINVOKE.GameState_getPlayer(swigCPtr, index);
    return (cPtr == IntPtr.Zero) ? null : new Player(cPtr, false);
  }

  public Fireball getFireball(int index) {
    IntPtr cPtr = gamenetworkingPINVOKE.GameState_getFireball(swigCPtr, index);
    return (cPtr == IntPtr.Zero) ? null : new Fireball(cPtr, false);
  }

  public MagicMissile getMagicMissile(int index) {
    IntPtr cPtr = gamenetworkingPINVOKE.GameState_getMagicMissile(swigCPtr, index);
    return (cPtr == IntPtr.Zero) ? null : new MagicMissile(cPtr, false);
  }

  public Explosion getExplosion(int index) {
    IntPtr cPtr = gamenetworkingPINVOKE.GameState_getExplosion(swigCPtr, index);
    return (cPtr == IntPtr.Zero) ? null : new Explosion(cPtr, false);
  }

  /// <summary>
  /// Creates a native object that this wrapper owns, so Dispose or the finalizer deletes it.
  /// </summary>
  public GameState() : this(gamenetworkingPINVOKE.new_GameState(), true) {
  }

}
}

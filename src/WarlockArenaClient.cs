/*
 * Exposes a client object held behind a native pointer. Callers build it from two message queues,
 * a server address string, a port and an optional connect token, then issue spell casts and
 * movement through it. Each method forwards swigCPtr and its arguments' handles to
 * gamenetworkingPINVOKE. Most methods then rethrow any exception the native side left pending.
 * Ownership follows the same rules as Vector2: an owning wrapper passes its pointer to
 * delete_WarlockArenaClient once, and swigRelease gives the pointer away without deleting it.
 */
using System;
using System.Runtime.InteropServices;

namespace Gamenetworking {

public class WarlockArenaClient : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal WarlockArenaClient(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(WarlockArenaClient obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(WarlockArenaClient obj) {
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

  ~WarlockArenaClient() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock on this wrapper keeps an explicit Dispose and the finalizer from both reaching the
  /// delete call. Ownership is cleared before the delete, and the handle is zeroed whether or not
  /// this wrapper owned it.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gamenetworkingPINVOKE.delete_WarlockArenaClient(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Both constructors first build an owning wrapper from the native result, then throw if the
  /// native call left an exception pending. The four-argument overload leaves out connectToken and
  /// calls the __SWIG_1 entry point instead.
  /// </summary>
  public WarlockArenaClient(SWIGTYPE_p_moodycamel__ReaderWriterQueueT_NetMessage_t producerQueue, SWIGTYPE_p_moodycamel__ReaderWriterQueueT_NetMessage_t consumerQueue, SWIGTYPE_p_std__string serverIp, int serverPort, uint connectToken) : this(gamenetworkingPINVOKE.new_WarlockArenaClient__SWIG_0(SWIGTYPE_p_moodycamel__ReaderWriterQueueT_NetMessage_t.getCPtr(producerQueue), SWIGTYPE_p_moodycamel__ReaderWriterQueueT_NetMessage_t.getCPtr(consumerQueue), SWIGTYPE_p_std__string.getCPtr(serverIp), serverPort, connectToken), true) {
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
  }

  public WarlockArenaClient(SWIGTYPE_p_moodycamel__ReaderWriterQueueT_NetMessage_t producerQueue, SWIGTYPE_p_moodycamel__ReaderWriterQueueT_NetMessage_t consumerQueue, SWIGTYPE_p_std__string serverIp, int serverPort) : this(gamenetworkingPINVOKE.new_WarlockArenaClient__SWIG_1(SWIGTYPE_p_moodycamel__ReaderWriterQueueT_NetMessage_t.getCPtr(producerQueue), SWIGTYPE_p_moodycamel__ReaderWriterQueueT_NetMessage_t.getCPtr(consumerQueue), SWIGTYPE_p_std__string.getCPtr(serverIp), serverPort), true) {
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null direction or responseCallback is sent as a zero handle through getCPtr instead of
  /// failing in C#. The bool is returned as the native call reports it, once no exception is
  /// pending.
  /// </summary>
  public bool CastDash(Vector2 direction, SWIGTYPE_p_RPCResponseCallback responseCallback) {
    bool ret = gamenetworkingPINVOKE.WarlockArenaClient_CastDash__SWIG_0(swigCPtr, Vector2.getCPtr(direction), SWIGTYPE_p_RPCResponseCallback.getCPtr(responseCallback));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CastDash(Vector2 direction) {
    bool ret = gamenetworkingPINVOKE.WarlockArenaClient_CastDash__SWIG_1(swigCPtr, Vector2.getCPtr(direction));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same pattern as CastDash: the callback overload uses the __SWIG_0 entry point and
  /// the direction-only overload uses __SWIG_1.
  /// </summary>
  public bool CastFireball(Vector2 direction, SWIGTYPE_p_RPCResponseCallback responseCallback) {
    bool ret = gamenetworkingPINVOKE.WarlockArenaClient_CastFireball__SWIG_0(swigCPtr, Vector2.getCPtr(direction), SWIGTYPE_p_RPCResponseCallback.getCPtr(responseCallback));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CastFireball(Vector2 direction) {
    bool ret = gamenetworkingPINVOKE.WarlockArenaClient_CastFireball__SWIG_1(swigCPtr, Vector2.getCPtr(direction));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// trackingPlayerId goes through unchanged as an int. This overload checks for a pending native
  /// exception, while the one without a callback returns the native result directly.
  /// </summary>
  public bool CastMagicMissile(int trackingPlayerId, SWIGTYPE_p_RPCResponseCallback responseCallback) {
    bool ret = gamenetworkingPINVOKE.WarlockArenaClient_CastMagicMissile__SWIG_0(swigCPtr, trackingPlayerId, SWIGTYPE_p_RPCResponseCallback.getCPtr(responseCallback));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CastMagicMissile(int trackingPlayerId) {
    return gamenetworkingPINVOKE.WarlockArenaClient_CastMagicMissile__SWIG_1(swigCPtr, trackingPlayerId);
  }

  /// <summary>
  /// Sends only the client handle and the callback handle, since no target or direction is
  /// involved.
  /// </summary>
  public bool CastDig(SWIGTYPE_p_RPCResponseCallback responseCallback) {
    bool ret = gamenetworkingPINVOKE.WarlockArenaClient_CastDig__SWIG_0(swigCPtr, SWIGTYPE_p_RPCResponseCallback.getCPtr(responseCallback));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CastDig() {
    return gamenetworkingPINVOKE.WarlockArenaClient_CastDig__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// Passes both axis values through unchanged and returns the native int as is; nothing here
  /// clamps or checks them.
  /// </summary>
  public int Move(float horizontal, float vertical) {
    return gamenetworkingPINVOKE.WarlockArenaClient_Move(swigCPtr, horizontal, vertical);
  }
}
}

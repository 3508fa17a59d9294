/*
 * Exposes a native game networking library to C# as one static class with no state of its own, so
 * every call goes straight to a matching entry point in gamenetworkingPINVOKE. Each wrapper
 * follows the same path: it unwraps managed arguments to raw pointers with getCPtr, makes the
 * native call, and wraps any returned IntPtr in a new managed object, turning a zero pointer into
 * null. Many wrappers then check for an exception that the native side left pending. The methods
 * cover callback and event registration, primitive and struct serialization over a native byte
 * buffer, client and server lifetime, client status queries, and fixed limit constants.
 */
namespace Gamenetworking {
using System;

/// <summary>
/// Every member is static and only forwards calls, so the class can be used from any code without
/// an instance. It keeps no handle, cache or registration table, so any lifetime or ordering rule
/// lives on the native side of each call.
/// </summary>
public class gamenetworking {
  /// <summary>
  /// Passes lifetimeMs to the native factory and wraps the result. A zero pointer comes back as
  /// null, so callers must check for null before using or deleting the callback. The wrapper is
  /// built with false as its second argument, which leaves the native object to be released
  /// explicitly through DeleteRPCResponseCallback.
  /// </summary>
  public static SWIGTYPE_p_RPCResponseCallback CreateRPCResponseCallback(IntPtr data, IntPtr onResponseFnPtr, IntPtr onTimeoutFnPtr, float lifetimeMs) {
    IntPtr cPtr = gamenetworkingPINVOKE.CreateRPCResponseCallback__SWIG_0(data, onResponseFnPtr, onTimeoutFnPtr, lifetimeMs);
    return (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_RPCResponseCallback(cPtr, false);
  }

  /// <summary>
  /// Same as the overload above but calls the second native entry point with no lifetime argument,
  /// so whatever lifetime applies is chosen on the native side. Callers with no timeout value of
  /// their own use this overload.
  /// </summary>
  public static SWIGTYPE_p_RPCResponseCallback CreateRPCResponseCallback(IntPtr data, IntPtr onResponseFnPtr, IntPtr onTimeoutFnPtr) {
    IntPtr cPtr = gamenetworkingPINVOKE.CreateRPCResponseCallback__SWIG_1(data, onResponseFnPtr, onTimeoutFnPtr);
    return (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_RPCResponseCallback(cPtr, false);
  }

  /// <summary>
  /// Releases the native callback behind the wrapper by passing its raw pointer. The managed
  /// wrapper object is not changed by this call, so it must not be used again afterwards.
  /// </summary>
  public static void DeleteRPCResponseCallback(SWIGTYPE_p_RPCResponseCallback callback) {
    gamenetworkingPINVOKE.DeleteRPCResponseCallback(SWIGTYPE_p_RPCResponseCallback.getCPtr(callback));
  }

  /// <summary>
  /// Passes data and callback through as raw pointers without keeping any managed reference to
  /// them. If the callback pointer comes from Marshal.GetFunctionPointerForDelegate, the caller
  /// must keep the delegate referenced for as long as it is registered, or the garbage collector
  /// may reclaim it.
  /// </summary>
  public static void RegisterOnPlayerDied(IntPtr data, IntPtr callback) {
    gamenetworkingPINVOKE.RegisterOnPlayerDied(data, callback);
  }

  /// <summary>
  /// Takes no arguments, so it clears whatever the native side holds for this event. It does not
  /// free the data pointer given at registration, so that memory stays the caller's to release.
  /// </summary>
  public static void ClearOnPlayerDied() {
    gamenetworkingPINVOKE.ClearOnPlayerDied();
  }

  /// <summary>
  /// Follows the same pattern as RegisterOnPlayerDied: both pointers go through unchanged, and the
  /// caller keeps whatever they point to alive while the callback is registered.
  /// </summary>
  public static void RegisterOnRoundFinished(IntPtr data, IntPtr callback) {
    gamenetworkingPINVOKE.RegisterOnRoundFinished(data, callback);
  }

  public static void ClearOnRoundFinished() {
    gamenetworkingPINVOKE.ClearOnRoundFinished();
  }

  /// <summary>
  /// Like the other Register methods, this keeps nothing managed. ClearOnRoundBegin is its only
  /// matching call in this class.
  /// </summary>
  public static void RegisterOnRoundBegin(IntPtr data, IntPtr callback) {
    gamenetworkingPINVOKE.RegisterOnRoundBegin(data, callback);
  }

  public static void ClearOnRoundBegin() {
    gamenetworkingPINVOKE.ClearOnRoundBegin();
  }

  /// <summary>
  /// Writes one byte through the native buffer pointer and returns the pointer that the native call
  /// gives back, wrapped in the same type. Because the result is a SWIGTYPE_p_unsigned_char, it can
  /// be passed as the buffer of the next Serialize call to chain writes. Unlike the Deserialize
  /// wrappers, the primitive Serialize wrappers do not check SWIGPendingException.
  /// </summary>
  public static SWIGTYPE_p_unsigned_char Serialize_uint8_t(SWIGTYPE_p_unsigned_char buffer, byte value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Serialize_uint8_t(SWIGTYPE_p_unsigned_char.getCPtr(buffer), value);
    return (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
  }

  /// <summary>
  /// value is a native pointer to the destination byte, not a managed variable, so the read result
  /// is only visible through that pointer. The pending-exception check runs after the result
  /// wrapper is built. If the native side reported an error, that wrapper is discarded and the
  /// retrieved exception is thrown instead.
  /// </summary>
  public static SWIGTYPE_p_unsigned_char Deserialize_uint8_t(SWIGTYPE_p_unsigned_char buffer, SWIGTYPE_p_unsigned_char value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Deserialize_uint8_t(SWIGTYPE_p_unsigned_char.getCPtr(buffer), SWIGTYPE_p_unsigned_char.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_unsigned_char Serialize_uint16_t(SWIGTYPE_p_unsigned_char buffer, ushort value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Serialize_uint16_t(SWIGTYPE_p_unsigned_char.getCPtr(buffer), value);
    return (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
  }

  /// <summary>
  /// The destination is a SWIGTYPE_p_unsigned_short while the cursor stays a
  /// SWIGTYPE_p_unsigned_char. Each typed Deserialize therefore needs a native destination of the
  /// matching width, and the returned cursor has the same type as the input cursor.
  /// </summary>
  public static SWIGTYPE_p_unsigned_char Deserialize_uint16_t(SWIGTYPE_p_unsigned_char buffer, SWIGTYPE_p_unsigned_short value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Deserialize_uint16_t(SWIGTYPE_p_unsigned_char.getCPtr(buffer), SWIGTYPE_p_unsigned_short.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_unsigned_char Serialize_uint32_t(SWIGTYPE_p_unsigned_char buffer, uint value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Serialize_uint32_t(SWIGTYPE_p_unsigned_char.getCPtr(buffer), value);
    return (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
  }

  public static SWIGTYPE_p_unsigned_char Deserialize_uint32_t(SWIGTYPE_p_unsigned_char buffer, SWIGTYPE_p_unsigned_int value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Deserialize_uint32_t(SWIGTYPE_p_unsigned_char.getCPtr(buffer), SWIGTYPE_p_unsigned_int.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_unsigned_char Serialize_int8_t(SWIGTYPE_p_unsigned_char buffer, sbyte value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Serialize_int8_t(SWIGTYPE_p_unsigned_char.getCPtr(buffer), value);
    return (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
  }

  /// <summary>
  /// Signed bytes read into a SWIGTYPE_p_signed_char destination, which keeps the signed and
  /// unsigned single-byte paths apart even though both use a byte buffer.
  /// </summary>
  public static SWIGTYPE_p_unsigned_char Deserialize_int8_t(SWIGTYPE_p_unsigned_char buffer, SWIGTYPE_p_signed_char value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Deserialize_int8_t(SWIGTYPE_p_unsigned_char.getCPtr(buffer), SWIGTYPE_p_signed_char.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_unsigned_char Serialize_int16_t(SWIGTYPE_p_unsigned_char buffer, short value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Serialize_int16_t(SWIGTYPE_p_unsigned_char.getCPtr(buffer), value);
    return (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
  }

  public static SWIGTYPE_p_unsigned_char Deserialize_int16_t(SWIGTYPE_p_unsigned_char buffer, SWIGTYPE_p_short value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Deserialize_int16_t(SWIGTYPE_p_unsigned_char.getCPtr(buffer), SWIGTYPE_p_short.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_unsigned_char Serialize_int32_t(SWIGTYPE_p_unsigned_char buffer, int value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Serialize_int32_t(SWIGTYPE_p_unsigned_char.getCPtr(buffer), value);
    return (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
  }

  public static SWIGTYPE_p_unsigned_char Deserialize_int32_t(SWIGTYPE_p_unsigned_char buffer, SWIGTYPE_p_int value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Deserialize_int32_t(SWIGTYPE_p_unsigned_char.getCPtr(buffer), SWIGTYPE_p_int.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes float by value, so the call does no pointer unwrapping for the value. Only the buffer
  /// goes through getCPtr.
  /// </summary>
  public static SWIGTYPE_p_unsigned_char Serialize_float(SWIGTYPE_p_unsigned_char buffer, float value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Serialize_float(SWIGTYPE_p_unsigned_char.getCPtr(buffer), value);
    return (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
  }

  public static SWIGTYPE_p_unsigned_char Deserialize_float(SWIGTYPE_p_unsigned_char buffer, SWIGTYPE_p_float value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Deserialize_float(SWIGTYPE_p_unsigned_char.getCPtr(buffer), SWIGTYPE_p_float.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards with no arguments and returns nothing, so any failure during setup is not reported to
  /// the managed caller here.
  /// </summary>
  public static void InitializeEnet() {
    gamenetworkingPINVOKE.InitializeEnet();
  }

  /// <summary>
  /// ip is a managed string marshalled for the native call. The port and connectToken values are
  /// passed as given, and this method does no range check on them. A zero native result becomes
  /// null, so a failed client creation shows up as null rather than as an exception.
  /// </summary>
  public static WarlockArenaClient CreateClient(string ip, int port, uint connectToken) {
    IntPtr cPtr = gamenetworkingPINVOKE.CreateClient(ip, port, connectToken);
    return (cPtr == System.IntPtr.Zero) ? null : new WarlockArenaClient(cPtr, false);
  }

  /// <summary>
  /// Returns an opaque SWIGTYPE_p_WarlockArenaServer whose only use in this class is as the
  /// argument to DestroyServer. tickInterval and gameStatePulseInterval are floats handed through
  /// unchanged.
  /// </summary>
  public static SWIGTYPE_p_WarlockArenaServer CreateServer(int port, float tickInterval, float gameStatePulseInterval) {
    IntPtr cPtr = gamenetworkingPINVOKE.CreateServer(port, tickInterval, gameStatePulseInterval);
    return (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_WarlockArenaServer(cPtr, false);
  }

  /// <summary>
  /// Frees the native client behind the wrapper. Afterwards the same wrapper must not be passed to
  /// GetPlayerId, GetPulseCount or any other client query, since those only forward its raw
  /// pointer.
  /// </summary>
  public static void DestroyClient(WarlockArenaClient client) {
    gamenetworkingPINVOKE.DestroyClient(WarlockArenaClient.getCPtr(client));
  }

  public static void DestroyServer(SWIGTYPE_p_WarlockArenaServer server) {
    gamenetworkingPINVOKE.DestroyServer(SWIGTYPE_p_WarlockArenaServer.getCPtr(server));
  }

  /// <summary>
  /// This is the only factory here that passes true as the wrapper's second constructor argument,
  /// so the managed GameState takes responsibility for the native snapshot. That is why no matching
  /// destroy method appears in this class.
  /// </summary>
  public static GameState CreateGameStateSnapshot() {
    IntPtr cPtr = gamenetworkingPINVOKE.CreateGameStateSnapshot();
    return (cPtr == System.IntPtr.Zero) ? null : new GameState(cPtr, true);
  }

  /// <summary>
  /// Every client query unwraps the client with getCPtr and returns the native integer unchanged,
  /// with no pending-exception check.
  /// </summary>
  public static int GetPlayerId(WarlockArenaClient client) {
    return gamenetworkingPINVOKE.GetPlayerId(WarlockArenaClient.getCPtr(client));
  }

  public static uint GetPulseCount(WarlockArenaClient client) {
    return gamenetworkingPINVOKE.GetPulseCount(WarlockArenaClient.getCPtr(client));
  }

  /// <summary>
  /// Returns a signed int, while GetPulseCount returns a uint. Callers comparing the two must
  /// convert explicitly; for example, a result of -1 would not compare equal to any uint count
  /// without a cast.
  /// </summary>
  public static int GetLastAppliedPulseAck(WarlockArenaClient client) {
    return gamenetworkingPINVOKE.GetLastAppliedPulseAck(WarlockArenaClient.getCPtr(client));
  }

  /// <summary>
  /// Returns the native int as it is, with no conversion to bool. Callers test it against zero
  /// themselves.
  /// </summary>
  public static int IsClientConnected(WarlockArenaClient client) {
    return gamenetworkingPINVOKE.IsClientConnected(WarlockArenaClient.getCPtr(client));
  }

  /// <summary>
  /// Struct serializers pass the struct by its native pointer, so the value is read from native
  /// memory at call time. Later changes to the managed wrapper's fields reach the bytes only if
  /// they write through to that same memory.
  /// </summary>
  public static SWIGTYPE_p_unsigned_char Serialize_Vector2(SWIGTYPE_p_unsigned_char buffer, Vector2 value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Serialize_Vector2(SWIGTYPE_p_unsigned_char.getCPtr(buffer), Vector2.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the given Vector2 in place through its native pointer. The caller therefore allocates
  /// the destination before the call, and the returned cursor points to wherever the native reader
  /// stopped.
  /// </summary>
  public static SWIGTYPE_p_unsigned_char Deserialize_Vector2(SWIGTYPE_p_unsigned_char buffer, Vector2 value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Deserialize_Vector2(SWIGTYPE_p_unsigned_char.getCPtr(buffer), Vector2.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike Deserialize_Vector2, this takes an explicit size, so the native side can reject input
  /// shorter than a Vector2 and return false instead of reading past the data. out_ is filled in
  /// place. On a false result its contents should not be relied on.
  /// </summary>
  public static bool TryDeserialize_Vector2(SWIGTYPE_p_unsigned_char data, uint size, Vector2 out_) {
    bool ret = gamenetworkingPINVOKE.TryDeserialize_Vector2(SWIGTYPE_p_unsigned_char.getCPtr(data), size, Vector2.getCPtr(out_));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// C# overload resolution picks the native entry point from the argument type. A Vector2 argument
  /// routes to SerializedSizeOfValue__SWIG_0, and the Explosion, Fireball, GameState, MagicMissile
  /// and Player overloads map to __SWIG_1 through __SWIG_5 in that order.
  /// </summary>
  public static uint SerializedSizeOfValue(Vector2 value) {
    uint ret = gamenetworkingPINVOKE.SerializedSizeOfValue__SWIG_0(Vector2.getCPtr(value));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_unsigned_char Serialize_Explosion(SWIGTYPE_p_unsigned_char buffer, Explosion value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Serialize_Explosion(SWIGTYPE_p_unsigned_char.getCPtr(buffer), Explosion.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_unsigned_char Deserialize_Explosion(SWIGTYPE_p_unsigned_char buffer, Explosion value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Deserialize_Explosion(SWIGTYPE_p_unsigned_char.getCPtr(buffer), Explosion.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns false for data the native side rejects. A pending native exception still takes
  /// precedence and is thrown instead of returning the bool.
  /// </summary>
  public static bool TryDeserialize_Explosion(SWIGTYPE_p_unsigned_char data, uint size, Explosion out_) {
    bool ret = gamenetworkingPINVOKE.TryDeserialize_Explosion(SWIGTYPE_p_unsigned_char.getCPtr(data), size, Explosion.getCPtr(out_));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint SerializedSizeOfValue(Explosion value) {
    uint ret = gamenetworkingPINVOKE.SerializedSizeOfValue__SWIG_1(Explosion.getCPtr(value));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_unsigned_char Serialize_Fireball(SWIGTYPE_p_unsigned_char buffer, Fireball value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Serialize_Fireball(SWIGTYPE_p_unsigned_char.getCPtr(buffer), Fireball.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_unsigned_char Deserialize_Fireball(SWIGTYPE_p_unsigned_char buffer, Fireball value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Deserialize_Fireball(SWIGTYPE_p_unsigned_char.getCPtr(buffer), Fireball.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool TryDeserialize_Fireball(SWIGTYPE_p_unsigned_char data, uint size, Fireball out_) {
    bool ret = gamenetworkingPINVOKE.TryDeserialize_Fireball(SWIGTYPE_p_unsigned_char.getCPtr(data), size, Fireball.getCPtr(out_));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint SerializedSizeOfValue(Fireball value) {
    uint ret = gamenetworkingPINVOKE.SerializedSizeOfValue__SWIG_2(Fireball.getCPtr(value));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each read calls the native getter again, because no value is cached on the C# side. In a tight
  /// loop, copying the value to a local saves one native call per read.
  /// </summary>
  public static uint MAX_PLAYER_COUNT {
    get {
      return gamenetworkingPINVOKE.MAX_PLAYER_COUNT_get();
    } 
  }

  public static uint MAX_FIREBALL_COUNT {
    get {
      return gamenetworkingPINVOKE.MAX_FIREBALL_COUNT_get();
    } 
  }

  public static uint MAX_MAGIC_MISSILE_COUNT {
    get {
      return gamenetworkingPINVOKE.MAX_MAGIC_MISSILE_COUNT_get();
    } 
  }

  public static uint MAX_EXPLOSION_COUNT {
    get {
      return gamenetworkingPINVOKE.MAX_EXPLOSION_COUNT_get();
    } 
  }

  /// <summary>
  /// Serializes a whole GameState through its native pointer. The buffer must already be large
  /// enough, and SerializedSizeOfValue with the same GameState gives the byte count to allocate
  /// first.
  /// </summary>
  public static SWIGTYPE_p_unsigned_char Serialize_GameState(SWIGTYPE_p_unsigned_char buffer, GameState value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Serialize_GameState(SWIGTYPE_p_unsigned_char.getCPtr(buffer), GameState.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_unsigned_char Deserialize_GameState(SWIGTYPE_p_unsigned_char buffer, GameState value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Deserialize_GameState(SWIGTYPE_p_unsigned_char.getCPtr(buffer), GameState.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Expects size to be the number of readable bytes at data. Passing a smaller size than the data
  /// holds lets the native check fail early, and the method returns false.
  /// </summary>
  public static bool TryDeserialize_GameState(SWIGTYPE_p_unsigned_char data, uint size, GameState out_) {
    bool ret = gamenetworkingPINVOKE.TryDeserialize_GameState(SWIGTYPE_p_unsigned_char.getCPtr(data), size, GameState.getCPtr(out_));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static uint SerializedSizeOfValue(GameState value) {
    uint ret = gamenetworkingPINVOKE.SerializedSizeOfValue__SWIG_3(GameState.getCPtr(value));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_unsigned_char Serialize_MagicMissile(SWIGTYPE_p_unsigned_char buffer, MagicMissile value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Serialize_MagicMissile(SWIGTYPE_p_unsigned_char.getCPtr(buffer), MagicMissile.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_unsigned_char Deserialize_MagicMissile(SWIGTYPE_p_unsigned_char buffer, MagicMissile value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Deserialize_MagicMissile(SWIGTYPE_p_unsigned_char.getCPtr(buffer), MagicMissile.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool TryDeserialize_MagicMissile(SWIGTYPE_p_unsigned_char data, uint size, MagicMissile out_) {
    bool ret = gamenetworkingPINVOKE.TryDeserialize_MagicMissile(SWIGTYPE_p_unsigned_char.getCPtr(data), size, MagicMissile.getCPtr(out_));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like every SerializedSizeOfValue overload, this asks the native side for the size of this
  /// particular instance. Callers should not hard-code a single size for all MagicMissile values.
  /// </summary>
  public static uint SerializedSizeOfValue(MagicMissile value) {
    uint ret = gamenetworkingPINVOKE.SerializedSizeOfValue__SWIG_4(MagicMissile.getCPtr(value));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_unsigned_char Serialize_Player(SWIGTYPE_p_unsigned_char buffer, Player value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Serialize_Player(SWIGTYPE_p_unsigned_char.getCPtr(buffer), Player.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_unsigned_char Deserialize_Player(SWIGTYPE_p_unsigned_char buffer, Player value) {
    IntPtr cPtr = gamenetworkingPINVOKE.Deserialize_Player(SWIGTYPE_p_unsigned_char.getCPtr(buffer), Player.getCPtr(value));
    SWIGTYPE_p_unsigned_char ret = (cPtr == System.IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Player is the last type with the full Serialize, Deserialize, TryDeserialize and
  /// SerializedSizeOfValue set. Each of those four routes through the same getCPtr unwrap and
  /// pending-exception check as the other struct types.
  /// </summary>
  public static bool TryDeserialize_Player(SWIGTYPE_p_unsigned_char data, uint size, Player out_) {
    bool ret = gamenetworkingPINVOKE.TryDeserialize_Player(SWIGTYPE_p_unsigned_char.getCPtr(data), size, Player.getCPtr(out_));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Routes to SerializedSizeOfValue__SWIG_5. An exception pending from the native size calculation
  /// is thrown here rather than returned as a size.
  /// </summary>
  public static uint SerializedSizeOfValue(Player value) {
    uint ret = gamenetworkingPINVOKE.SerializedSizeOfValue__SWIG_5(Player.getCPtr(value));
    if (gamenetworkingPINVOKE.SWIGPendingException.Pending) throw gamenetworkingPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

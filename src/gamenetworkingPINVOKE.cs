/*
 * Binds every native entry point the wrappers call, by name, to the library gamenetworking. Native
 * objects go in as HandleRef, which keeps the owning wrapper alive for the length of the call, and
 * come back as IntPtr for a wrapper class to adopt. Before the first call through this class, the
 * static constructor gives native code a callback. With that callback, native code reports a null
 * argument as an ArgumentNullException, stored per thread until the wrapper calls Retrieve after
 * the call returns. Scalars and floats pass by value, and each native struct gets a new, delete
 * and field get/set set of entries.
 */
namespace Gamenetworking {
using System;
using System.Runtime.InteropServices;
using AOT;

/// <summary>
/// The DllImport declarations into the native library gamenetworking, one per entry point the wrappers
/// call, and the pending exception that native code raises through a registered callback.
/// </summary>
class gamenetworkingPINVOKE {

  /// <summary>
  /// An exception raised by a native call on this thread, rethrown by the wrapper once the call returns.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread has its own slot, so an exception raised during one thread's native call is
    /// never seen by another thread.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException;

    /// <summary>
    /// Stays true from Set until Retrieve, so a wrapper can check it right after a native call
    /// returns.
    /// </summary>
    public static bool Pending {
      get { return pendingException != null; }
    }

    /// <summary>
    /// Replaces any exception not yet retrieved, so only the most recent one on this thread
    /// survives.
    /// </summary>
    public static void Set(Exception e) {
      pendingException = e;
    }

    /// <summary>
    /// Returns the stored exception and clears the slot; on a thread with nothing pending it
    /// returns null. A second call right after a first one returns null.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }

  /// <summary>
  /// Cdecl fixes how native code calls the function pointer made from this delegate, and both
  /// strings are marshaled from native strings when it does.
  /// </summary>
  [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
  public delegate void ArgumentNullExceptionDelegate(string message, string paramName);

  // Kept in a static field so the function pointer handed to native code stays valid.
  static ArgumentNullExceptionDelegate argumentNullDelegate = SetPendingArgumentNullException;

  /// <summary>
  /// Marks this static method as a target native code may call back into, which ahead-of-time
  /// compiled runtimes need to know.
  /// </summary>
  [MonoPInvokeCallback(typeof(ArgumentNullExceptionDelegate))]
  static void SetPendingArgumentNullException(string message, string paramName) {
    // ArgumentNullException takes the parameter name first and the message second, the reverse of
    // this callback's parameter order.
    SWIGPendingException.Set(new ArgumentNullException(paramName, message));
  }

  /// <summary>
  /// Private, and called once from the static constructor; the delegate is marshaled to a function
  /// pointer that native code keeps.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_RegisterArgumentNullExceptionCallback")]
  static extern void RegisterArgumentNullExceptionCallback(ArgumentNullExceptionDelegate callback);

  // An explicit static constructor runs before the first native call of this class.
  static gamenetworkingPINVOKE() {
    // If this call throws, for example because the library cannot be loaded, the type initializer
    // fails, and every later use of this class throws TypeInitializationException.
    RegisterArgumentNullExceptionCallback(argumentNullDelegate);
  }

  /// <summary>
  /// jarg1 is the native Vector2 whose field is set or read; the float goes by value.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Vector2_x_set")]
  public static extern void Vector2_x_set(HandleRef jarg1, float jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Vector2_x_get")]
  public static extern float Vector2_x_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Vector2_y_set")]
  public static extern void Vector2_y_set(HandleRef jarg1, float jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Vector2_y_get")]
  public static extern float Vector2_y_get(HandleRef jarg1);

  /// <summary>
  /// length and lengthSquared each return a float computed natively from the Vector2 behind jarg1.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Vector2_length")]
  public static extern float Vector2_length(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Vector2_lengthSquared")]
  public static extern float Vector2_lengthSquared(HandleRef jarg1);

  /// <summary>
  /// Returns a pointer, not a value; whether the Vector2 it points to is freed depends on the
  /// ownership flag the caller gives its wrapper.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Vector2_normalized")]
  public static extern IntPtr Vector2_normalized(HandleRef jarg1);

  /// <summary>
  /// Takes two Vector2 handles and returns a float.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Vector2_distance")]
  public static extern float Vector2_distance(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Each new_ entry returns a pointer to a fresh native object, and the matching delete_ frees it;
  /// the owning wrappers call delete_ from Dispose only while they own the pointer.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_new_Vector2")]
  public static extern IntPtr new_Vector2();

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_delete_Vector2")]
  public static extern void delete_Vector2(HandleRef jarg1);

  /// <summary>
  /// Player entries follow the same pattern: uint fields go by value, and Vector2 fields travel as
  /// a Player handle plus a Vector2 handle on set and come back as a pointer on get.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_new_Player")]
  public static extern IntPtr new_Player();

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_delete_Player")]
  public static extern void delete_Player(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_position_set")]
  public static extern void Player_position_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_position_get")]
  public static extern IntPtr Player_position_get(HandleRef jarg1);

  /// <summary>
  /// hp and maxHp are separate fields, each read and written as uint; Program prints them as
  /// hp/maxHp.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_hp_set")]
  public static extern void Player_hp_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_hp_get")]
  public static extern uint Player_hp_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_maxHp_set")]
  public static extern void Player_maxHp_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_maxHp_get")]
  public static extern uint Player_maxHp_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_timeInLava_set")]
  public static extern void Player_timeInLava_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_timeInLava_get")]
  public static extern uint Player_timeInLava_get(HandleRef jarg1);

  /// <summary>
  /// The timeLeftDashing and timeLeftDigging getters are what Program prints as milliseconds.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_timeLeftDashing_set")]
  public static extern void Player_timeLeftDashing_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_timeLeftDashing_get")]
  public static extern uint Player_timeLeftDashing_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_dashDirection_set")]
  public static extern void Player_dashDirection_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_dashDirection_get")]
  public static extern IntPtr Player_dashDirection_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_timeLeftDigging_set")]
  public static extern void Player_timeLeftDigging_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_timeLeftDigging_get")]
  public static extern uint Player_timeLeftDigging_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_velocity_set")]
  public static extern void Player_velocity_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_velocity_get")]
  public static extern IntPtr Player_velocity_get(HandleRef jarg1);

  /// <summary>
  /// connected crosses the boundary as a uint, not a bool.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_connected_set")]
  public static extern void Player_connected_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_connected_get")]
  public static extern uint Player_connected_get(HandleRef jarg1);

  /// <summary>
  /// score is a uint read per player in Program's Print.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_score_set")]
  public static extern void Player_score_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Player_score_get")]
  public static extern uint Player_score_get(HandleRef jarg1);

  /// <summary>
  /// MagicMissile has both ownerPlayerId and trackingPlayerId, each a uint; Program prints the
  /// tracking id as the player being chased.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_new_MagicMissile")]
  public static extern IntPtr new_MagicMissile();

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_delete_MagicMissile")]
  public static extern void delete_MagicMissile(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_MagicMissile_id_set")]
  public static extern void MagicMissile_id_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_MagicMissile_id_get")]
  public static extern uint MagicMissile_id_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_MagicMissile_ownerPlayerId_set")]
  public static extern void MagicMissile_ownerPlayerId_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_MagicMissile_ownerPlayerId_get")]
  public static extern uint MagicMissile_ownerPlayerId_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_MagicMissile_trackingPlayerId_set")]
  public static extern void MagicMissile_trackingPlayerId_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_MagicMissile_trackingPlayerId_get")]
  public static extern uint MagicMissile_trackingPlayerId_get(HandleRef jarg1);

  /// <summary>
  /// Same handle-in, pointer-out shape as the other Vector2 fields.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_MagicMissile_position_set")]
  public static extern void MagicMissile_position_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_MagicMissile_position_get")]
  public static extern IntPtr MagicMissile_position_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_MagicMissile_velocity_set")]
  public static extern void MagicMissile_velocity_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_MagicMissile_velocity_get")]
  public static extern IntPtr MagicMissile_velocity_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_MagicMissile_lifetime_set")]
  public static extern void MagicMissile_lifetime_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_MagicMissile_lifetime_get")]
  public static extern uint MagicMissile_lifetime_get(HandleRef jarg1);

  /// <summary>
  /// These are the entries Fireball.cs calls; its constructor pairs new_Fireball with ownership
  /// true.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_new_Fireball")]
  public static extern IntPtr new_Fireball();

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_delete_Fireball")]
  public static extern void delete_Fireball(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Fireball_id_set")]
  public static extern void Fireball_id_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Fireball_id_get")]
  public static extern uint Fireball_id_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Fireball_ownerPlayerId_set")]
  public static extern void Fireball_ownerPlayerId_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Fireball_ownerPlayerId_get")]
  public static extern uint Fireball_ownerPlayerId_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Fireball_position_set")]
  public static extern void Fireball_position_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The returned pointer is wrapped by the Fireball position getter with ownership false, and a
  /// zero result becomes null there.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Fireball_position_get")]
  public static extern IntPtr Fireball_position_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Fireball_velocity_set")]
  public static extern void Fireball_velocity_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Fireball_velocity_get")]
  public static extern IntPtr Fireball_velocity_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Fireball_lifetime_set")]
  public static extern void Fireball_lifetime_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Fireball_lifetime_get")]
  public static extern uint Fireball_lifetime_get(HandleRef jarg1);

  /// <summary>
  /// These are the entries Explosion.cs calls; delete_Explosion runs only from its Dispose while
  /// the wrapper owns the object.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_new_Explosion")]
  public static extern IntPtr new_Explosion();

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_delete_Explosion")]
  public static extern void delete_Explosion(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Explosion_id_set")]
  public static extern void Explosion_id_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Explosion_id_get")]
  public static extern uint Explosion_id_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Explosion_ownerPlayerId_set")]
  public static extern void Explosion_ownerPlayerId_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Explosion_ownerPlayerId_get")]
  public static extern uint Explosion_ownerPlayerId_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Explosion_position_set")]
  public static extern void Explosion_position_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Explosion_position_get")]
  public static extern IntPtr Explosion_position_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Explosion_lifetime_set")]
  public static extern void Explosion_lifetime_set(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// lifetime is a uint; Program prints it with "ms left".
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Explosion_lifetime_get")]
  public static extern uint Explosion_lifetime_get(HandleRef jarg1);

  /// <summary>
  /// GameState holds an array and a uint count for each of players, fireballs, magic missiles and
  /// explosions, plus radius values.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_new_GameState")]
  public static extern IntPtr new_GameState();

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_delete_GameState")]
  public static extern void delete_GameState(HandleRef jarg1);

  /// <summary>
  /// Array fields cross as handles on set and as a raw pointer on get.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_players_set")]
  public static extern void GameState_players_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_players_get")]
  public static extern IntPtr GameState_players_get(HandleRef jarg1);

  /// <summary>
  /// The counts are uint; Program's loops compare them with an int index and run zero times when a
  /// count is 0.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_playerCount_set")]
  public static extern void GameState_playerCount_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_playerCount_get")]
  public static extern uint GameState_playerCount_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_fireballs_set")]
  public static extern void GameState_fireballs_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_fireballs_get")]
  public static extern IntPtr GameState_fireballs_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_fireballCount_set")]
  public static extern void GameState_fireballCount_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_fireballCount_get")]
  public static extern uint GameState_fireballCount_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_magicMissiles_set")]
  public static extern void GameState_magicMissiles_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_magicMissiles_get")]
  public static extern IntPtr GameState_magicMissiles_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_magicMissileCount_set")]
  public static extern void GameState_magicMissileCount_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_magicMissileCount_get")]
  public static extern uint GameState_magicMissileCount_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_explosions_set")]
  public static extern void GameState_explosions_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_explosions_get")]
  public static extern IntPtr GameState_explosions_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_explosionCount_set")]
  public static extern void GameState_explosionCount_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_explosionCount_get")]
  public static extern uint GameState_explosionCount_get(HandleRef jarg1);

  /// <summary>
  /// radius and radiusShrinkSpeed are both uint.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_radius_set")]
  public static extern void GameState_radius_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_radius_get")]
  public static extern uint GameState_radius_get(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_radiusShrinkSpeed_set")]
  public static extern void GameState_radiusShrinkSpeed_set(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_radiusShrinkSpeed_get")]
  public static extern uint GameState_radiusShrinkSpeed_get(HandleRef jarg1);

  /// <summary>
  /// The get functions take an int index and return a pointer to one element; Print only passes
  /// indices below the matching count.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_getPlayer")]
  public static extern IntPtr GameState_getPlayer(HandleRef jarg1, int jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_getFireball")]
  public static extern IntPtr GameState_getFireball(HandleRef jarg1, int jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_getMagicMissile")]
  public static extern IntPtr GameState_getMagicMissile(HandleRef jarg1, int jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GameState_getExplosion")]
  public static extern IntPtr GameState_getExplosion(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Each MAX_*_COUNT getter takes no argument and returns a uint read from the native side.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_MAX_PLAYER_COUNT_get")]
  public static extern uint MAX_PLAYER_COUNT_get();

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_MAX_FIREBALL_COUNT_get")]
  public static extern uint MAX_FIREBALL_COUNT_get();

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_MAX_MAGIC_MISSILE_COUNT_get")]
  public static extern uint MAX_MAGIC_MISSILE_COUNT_get();

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_MAX_EXPLOSION_COUNT_get")]
  public static extern uint MAX_EXPLOSION_COUNT_get();

  /// <summary>
  /// Serialize takes a handle and a value, and returns an IntPtr; Deserialize takes two handles and
  /// also returns an IntPtr. The pair is repeated for unsigned and signed 8, 16 and 32 bit integers
  /// and for float, and each value goes by value at its own width.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Serialize_uint8_t")]
  public static extern IntPtr Serialize_uint8_t(HandleRef jarg1, byte jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Deserialize_uint8_t")]
  public static extern IntPtr Deserialize_uint8_t(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Serialize_uint16_t")]
  public static extern IntPtr Serialize_uint16_t(HandleRef jarg1, ushort jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Deserialize_uint16_t")]
  public static extern IntPtr Deserialize_uint16_t(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Serialize_uint32_t")]
  public static extern IntPtr Serialize_uint32_t(HandleRef jarg1, uint jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Deserialize_uint32_t")]
  public static extern IntPtr Deserialize_uint32_t(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The signed entries use sbyte, short and int, matching int8_t, int16_t and int32_t.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Serialize_int8_t")]
  public static extern IntPtr Serialize_int8_t(HandleRef jarg1, sbyte jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Deserialize_int8_t")]
  public static extern IntPtr Deserialize_int8_t(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Serialize_int16_t")]
  public static extern IntPtr Serialize_int16_t(HandleRef jarg1, short jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Deserialize_int16_t")]
  public static extern IntPtr Deserialize_int16_t(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Serialize_int32_t")]
  public static extern IntPtr Serialize_int32_t(HandleRef jarg1, int jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Deserialize_int32_t")]
  public static extern IntPtr Deserialize_int32_t(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Serialize_float")]
  public static extern IntPtr Serialize_float(HandleRef jarg1, float jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Deserialize_float")]
  public static extern IntPtr Deserialize_float(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// From Vector2 on, the value to serialize is itself a native object, so it is passed as a
  /// handle.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Serialize_Vector2")]
  public static extern IntPtr Serialize_Vector2(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Deserialize_Vector2")]
  public static extern IntPtr Deserialize_Vector2(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes a handle, a uint and a handle, and returns bool. By default P/Invoke reads a bool result
  /// as a 4-byte integer, where zero means false.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_TryDeserialize_Vector2")]
  public static extern bool TryDeserialize_Vector2(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  /// <summary>
  /// Each numbered SerializedSizeOfValue entry is declared with one struct's group, takes that
  /// struct's handle and returns a uint.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_SerializedSizeOfValue__SWIG_0")]
  public static extern uint SerializedSizeOfValue__SWIG_0(HandleRef jarg1);

  /// <summary>
  /// Explosion, Fireball, GameState, MagicMissile and Player each repeat the same four entries:
  /// Serialize, Deserialize, TryDeserialize and SerializedSizeOfValue.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Serialize_Explosion")]
  public static extern IntPtr Serialize_Explosion(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Deserialize_Explosion")]
  public static extern IntPtr Deserialize_Explosion(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_TryDeserialize_Explosion")]
  public static extern bool TryDeserialize_Explosion(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_SerializedSizeOfValue__SWIG_1")]
  public static extern uint SerializedSizeOfValue__SWIG_1(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Serialize_Fireball")]
  public static extern IntPtr Serialize_Fireball(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Deserialize_Fireball")]
  public static extern IntPtr Deserialize_Fireball(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_TryDeserialize_Fireball")]
  public static extern bool TryDeserialize_Fireball(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_SerializedSizeOfValue__SWIG_2")]
  public static extern uint SerializedSizeOfValue__SWIG_2(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Serialize_GameState")]
  public static extern IntPtr Serialize_GameState(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Deserialize_GameState")]
  public static extern IntPtr Deserialize_GameState(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_TryDeserialize_GameState")]
  public static extern bool TryDeserialize_GameState(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_SerializedSizeOfValue__SWIG_3")]
  public static extern uint SerializedSizeOfValue__SWIG_3(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Serialize_MagicMissile")]
  public static extern IntPtr Serialize_MagicMissile(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Deserialize_MagicMissile")]
  public static extern IntPtr Deserialize_MagicMissile(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_TryDeserialize_MagicMissile")]
  public static extern bool TryDeserialize_MagicMissile(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_SerializedSizeOfValue__SWIG_4")]
  public static extern uint SerializedSizeOfValue__SWIG_4(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Serialize_Player")]
  public static extern IntPtr Serialize_Player(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_Deserialize_Player")]
  public static extern IntPtr Deserialize_Player(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_TryDeserialize_Player")]
  public static extern bool TryDeserialize_Player(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_SerializedSizeOfValue__SWIG_5")]
  public static extern uint SerializedSizeOfValue__SWIG_5(HandleRef jarg1);

  /// <summary>
  /// The __SWIG_0 form takes three raw pointers and a float, and the __SWIG_1 form takes only the
  /// pointers. Both return an IntPtr that DeleteRPCResponseCallback later takes back as a handle.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_CreateRPCResponseCallback__SWIG_0")]
  public static extern IntPtr CreateRPCResponseCallback__SWIG_0(IntPtr jarg1, IntPtr jarg2, IntPtr jarg3, float jarg4);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_CreateRPCResponseCallback__SWIG_1")]
  public static extern IntPtr CreateRPCResponseCallback__SWIG_1(IntPtr jarg1, IntPtr jarg2, IntPtr jarg3);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_DeleteRPCResponseCallback")]
  public static extern void DeleteRPCResponseCallback(HandleRef jarg1);

  /// <summary>
  /// Each Register entry takes two raw pointers. Program passes IntPtr.Zero first and a delegate's
  /// function pointer second, and calls the matching Clear entry at shutdown, after the server is
  /// destroyed.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_RegisterOnPlayerDied")]
  public static extern void RegisterOnPlayerDied(IntPtr jarg1, IntPtr jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_ClearOnPlayerDied")]
  public static extern void ClearOnPlayerDied();

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_RegisterOnRoundFinished")]
  public static extern void RegisterOnRoundFinished(IntPtr jarg1, IntPtr jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_ClearOnRoundFinished")]
  public static extern void ClearOnRoundFinished();

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_RegisterOnRoundBegin")]
  public static extern void RegisterOnRoundBegin(IntPtr jarg1, IntPtr jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_ClearOnRoundBegin")]
  public static extern void ClearOnRoundBegin();

  /// <summary>
  /// Takes no arguments; Program calls it once, before any server or client is created.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_InitializeEnet")]
  public static extern void InitializeEnet();

  /// <summary>
  /// The address string is marshaled to a native string for the call. Program passes its ip text,
  /// its port and 0, and treats a null client as an address it could not use.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_CreateClient")]
  public static extern IntPtr CreateClient(string jarg1, int jarg2, uint jarg3);

  /// <summary>
  /// Takes the port and two floats, and returns a raw pointer for the server.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_CreateServer")]
  public static extern IntPtr CreateServer(int jarg1, float jarg2, float jarg3);

  /// <summary>
  /// DestroyClient and DestroyServer take the handles back; Program destroys both clients before
  /// the server.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_DestroyClient")]
  public static extern void DestroyClient(HandleRef jarg1);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_DestroyServer")]
  public static extern void DestroyServer(HandleRef jarg1);

  /// <summary>
  /// Takes no arguments and returns a fresh pointer each call. Program disposes the wrapper of
  /// every snapshot with using.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_CreateGameStateSnapshot")]
  public static extern IntPtr CreateGameStateSnapshot();

  /// <summary>
  /// GetPlayerId returns an int; Program passes it as the target of CastMagicMissile.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GetPlayerId")]
  public static extern int GetPlayerId(HandleRef jarg1);

  /// <summary>
  /// GetPulseCount returns a uint from the client handle.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GetPulseCount")]
  public static extern uint GetPulseCount(HandleRef jarg1);

  /// <summary>
  /// Returns an int that Program compares with the value Move returned: with Move returning 3, a
  /// result of 3 or more means that move was applied.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_GetLastAppliedPulseAck")]
  public static extern int GetLastAppliedPulseAck(HandleRef jarg1);

  /// <summary>
  /// An int, not a bool: Program's connect loop treats 0 as not connected and any other value as
  /// connected.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_IsClientConnected")]
  public static extern int IsClientConnected(HandleRef jarg1);

  /// <summary>
  /// Two constructor forms: __SWIG_0 takes a final uint that __SWIG_1 leaves out. Both return a
  /// pointer that delete_WarlockArenaClient frees.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_new_WarlockArenaClient__SWIG_0")]
  public static extern IntPtr new_WarlockArenaClient__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4, uint jarg5);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_new_WarlockArenaClient__SWIG_1")]
  public static extern IntPtr new_WarlockArenaClient__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_delete_WarlockArenaClient")]
  public static extern void delete_WarlockArenaClient(HandleRef jarg1);

  /// <summary>
  /// Every Cast entry comes in two forms: __SWIG_0 adds a trailing handle, and __SWIG_1 has none.
  /// All of them return a bool, read as a 4-byte integer.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_WarlockArenaClient_CastDash__SWIG_0")]
  public static extern bool WarlockArenaClient_CastDash__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_WarlockArenaClient_CastDash__SWIG_1")]
  public static extern bool WarlockArenaClient_CastDash__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_WarlockArenaClient_CastFireball__SWIG_0")]
  public static extern bool WarlockArenaClient_CastFireball__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_WarlockArenaClient_CastFireball__SWIG_1")]
  public static extern bool WarlockArenaClient_CastFireball__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The int is the target player's id; Program passes the id GetPlayerId returned for the
  /// opponent.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_WarlockArenaClient_CastMagicMissile__SWIG_0")]
  public static extern bool WarlockArenaClient_CastMagicMissile__SWIG_0(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_WarlockArenaClient_CastMagicMissile__SWIG_1")]
  public static extern bool WarlockArenaClient_CastMagicMissile__SWIG_1(HandleRef jarg1, int jarg2);

  /// <summary>
  /// CastDig takes only the client handle, plus the optional trailing handle in the __SWIG_0 form.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_WarlockArenaClient_CastDig__SWIG_0")]
  public static extern bool WarlockArenaClient_CastDig__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_WarlockArenaClient_CastDig__SWIG_1")]
  public static extern bool WarlockArenaClient_CastDig__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// Takes the client handle and two floats, and returns an int. Program keeps that int to check
  /// later against GetLastAppliedPulseAck.
  /// </summary>
  [DllImport("gamenetworking", EntryPoint="CSharp_Gamenetworking_WarlockArenaClient_Move")]
  public static extern int WarlockArenaClient_Move(HandleRef jarg1, float jarg2, float jarg3);

}
}

// Replacement of the native library's game records: the pending-exception plumbing, Vector2 math,
// the records' fields as the C# wrappers reach them, and the MAX_ constants.
#include <algorithm>
#include <cmath>

#include "gamenetworking.h"

typedef void (*ArgumentNullExceptionCallback)(const char* message, const char* paramName);
static ArgumentNullExceptionCallback argumentNullExceptionCallback = nullptr;

EXPORT void CSharp_Gamenetworking_RegisterArgumentNullExceptionCallback(ArgumentNullExceptionCallback callback) {
  argumentNullExceptionCallback = callback;
}

void SetPendingArgumentNullException(const char* paramName, const char* message) {
  if (argumentNullExceptionCallback) argumentNullExceptionCallback(message, paramName);
}

bool IsNull(const void* reference, const char* paramName) {
  if (reference) return false;
  SetPendingArgumentNullException(paramName, "null reference");
  return true;
}

float Vector2::length() const { return std::sqrt(lengthSquared()); }

float Vector2::lengthSquared() const { return x * x + y * y; }

Vector2 Vector2::normalized() const {
  float l = length();
  return l == 0 ? Vector2{} : Vector2{x / l, y / l};
}

float Vector2::distance(const Vector2& other) const { return Vector2{x - other.x, y - other.y}.length(); }

EXPORT float CSharp_Gamenetworking_Vector2_length(Vector2* self) { return self ? self->length() : 0; }

EXPORT float CSharp_Gamenetworking_Vector2_lengthSquared(Vector2* self) { return self ? self->lengthSquared() : 0; }

EXPORT Vector2* CSharp_Gamenetworking_Vector2_normalized(Vector2* self) {
  return new Vector2(self ? self->normalized() : Vector2{});
}

EXPORT float CSharp_Gamenetworking_Vector2_distance(Vector2* self, Vector2* other) {
  if (IsNull(other, "other")) return 0;
  return self ? self->distance(*other) : 0;
}

#define RECORD(S) \
  EXPORT S* CSharp_Gamenetworking_new_##S() { return new S(); } \
  EXPORT void CSharp_Gamenetworking_delete_##S(S* self) { delete self; }

// A plain field: the setter writes it, the getter reads it.
#define FIELD(S, T, F) \
  EXPORT void CSharp_Gamenetworking_##S##_##F##_set(S* self, T value) { if (self) self->F = value; } \
  EXPORT T CSharp_Gamenetworking_##S##_##F##_get(S* self) { return self ? self->F : T(); }

// A record field: the getter points into the owner, the setter copies the value in.
#define RECORD_FIELD(S, T, F) \
  EXPORT void CSharp_Gamenetworking_##S##_##F##_set(S* self, T* value) { if (self && value) self->F = *value; } \
  EXPORT T* CSharp_Gamenetworking_##S##_##F##_get(S* self) { return self ? &self->F : nullptr; }

// An array field: the getter returns its first element, the setter copies the whole array in.
#define ARRAY_FIELD(S, T, F) \
  EXPORT void CSharp_Gamenetworking_##S##_##F##_set(S* self, T* value) { \
    if (self && value) std::copy(value, value + sizeof self->F / sizeof(T), self->F); \
  } \
  EXPORT T* CSharp_Gamenetworking_##S##_##F##_get(S* self) { return self ? self->F : nullptr; }

// The i-th element for 0 <= i < its count, else null.
#define ELEMENT_GETTER(T, F, COUNT) \
  EXPORT T* CSharp_Gamenetworking_GameState_get##T(GameState* self, int index) { \
    return self && index >= 0 && static_cast<uint32_t>(index) < self->COUNT ? &self->F[index] : nullptr; \
  }

#define CONSTANT(N) \
  EXPORT uint32_t CSharp_Gamenetworking_##N##_get() { return N; }

RECORD(Vector2)
FIELD(Vector2, float, x)
FIELD(Vector2, float, y)

RECORD(Player)
RECORD_FIELD(Player, Vector2, position)
FIELD(Player, uint32_t, hp)
FIELD(Player, uint32_t, maxHp)
FIELD(Player, uint32_t, timeInLava)
FIELD(Player, uint32_t, timeLeftDashing)
RECORD_FIELD(Player, Vector2, dashDirection)
FIELD(Player, uint32_t, timeLeftDigging)
RECORD_FIELD(Player, Vector2, velocity)
FIELD(Player, uint32_t, connected)
FIELD(Player, uint32_t, score)

RECORD(MagicMissile)
FIELD(MagicMissile, uint32_t, id)
FIELD(MagicMissile, uint32_t, ownerPlayerId)
FIELD(MagicMissile, uint32_t, trackingPlayerId)
RECORD_FIELD(MagicMissile, Vector2, position)
RECORD_FIELD(MagicMissile, Vector2, velocity)
FIELD(MagicMissile, uint32_t, lifetime)

RECORD(Fireball)
FIELD(Fireball, uint32_t, id)
FIELD(Fireball, uint32_t, ownerPlayerId)
RECORD_FIELD(Fireball, Vector2, position)
RECORD_FIELD(Fireball, Vector2, velocity)
FIELD(Fireball, uint32_t, lifetime)

RECORD(Explosion)
FIELD(Explosion, uint32_t, id)
FIELD(Explosion, uint32_t, ownerPlayerId)
RECORD_FIELD(Explosion, Vector2, position)
FIELD(Explosion, uint32_t, lifetime)

RECORD(GameState)
ARRAY_FIELD(GameState, Player, players)
FIELD(GameState, uint32_t, playerCount)
ARRAY_FIELD(GameState, Fireball, fireballs)
FIELD(GameState, uint32_t, fireballCount)
ARRAY_FIELD(GameState, MagicMissile, magicMissiles)
FIELD(GameState, uint32_t, magicMissileCount)
ARRAY_FIELD(GameState, Explosion, explosions)
FIELD(GameState, uint32_t, explosionCount)
FIELD(GameState, uint32_t, radius)
FIELD(GameState, uint32_t, radiusShrinkSpeed)
ELEMENT_GETTER(Player, players, playerCount)
ELEMENT_GETTER(Fireball, fireballs, fireballCount)
ELEMENT_GETTER(MagicMissile, magicMissiles, magicMissileCount)
ELEMENT_GETTER(Explosion, explosions, explosionCount)

CONSTANT(MAX_PLAYER_COUNT)
CONSTANT(MAX_FIREBALL_COUNT)
CONSTANT(MAX_MAGIC_MISSILE_COUNT)
CONSTANT(MAX_EXPLOSION_COUNT)

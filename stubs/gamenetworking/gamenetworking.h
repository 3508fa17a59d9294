// Replacement of the native game-networking library that the C# binding in src/ calls: game
// records, their binary serialization, a client over ENet, RPC response callbacks, game events and
// a plain stand-in for the game's server. Written from the binding's callers and ../shared/DESIGN.md.
#pragma once

#include <cstddef>
#include <cstdint>
#include <cstring>
#include <string>
#include <type_traits>
#include <vector>

#define EXPORT extern "C" __attribute__((visibility("default")))

// Sets the pending ArgumentNullException that the C# wrapper rethrows after the call.
void SetPendingArgumentNullException(const char* paramName, const char* message);

// True, with the exception pending, when a reference argument is null.
bool IsNull(const void* reference, const char* paramName);

const uint32_t MAX_PLAYER_COUNT = 8;
const uint32_t MAX_FIREBALL_COUNT = 32;
const uint32_t MAX_MAGIC_MISSILE_COUNT = 32;
const uint32_t MAX_EXPLOSION_COUNT = 32;

struct Vector2 {
  float x = 0, y = 0;
  float length() const;
  float lengthSquared() const;
  Vector2 normalized() const;
  float distance(const Vector2& other) const;
};

struct Player {
  Vector2 position;
  uint32_t hp = 0, maxHp = 0, timeInLava = 0, timeLeftDashing = 0;
  Vector2 dashDirection;
  uint32_t timeLeftDigging = 0;
  Vector2 velocity;
  uint32_t connected = 0, score = 0;
};

struct MagicMissile {
  uint32_t id = 0, ownerPlayerId = 0, trackingPlayerId = 0;
  Vector2 position, velocity;
  uint32_t lifetime = 0;
};

struct Fireball {
  uint32_t id = 0, ownerPlayerId = 0;
  Vector2 position, velocity;
  uint32_t lifetime = 0;
};

struct Explosion {
  uint32_t id = 0, ownerPlayerId = 0;
  Vector2 position;
  uint32_t lifetime = 0;
};

struct GameState {
  Player players[MAX_PLAYER_COUNT];
  uint32_t playerCount = 0;
  Fireball fireballs[MAX_FIREBALL_COUNT];
  uint32_t fireballCount = 0;
  MagicMissile magicMissiles[MAX_MAGIC_MISSILE_COUNT];
  uint32_t magicMissileCount = 0;
  Explosion explosions[MAX_EXPLOSION_COUNT];
  uint32_t explosionCount = 0;
  uint32_t radius = 0, radiusShrinkSpeed = 0;
};

// Each record lists its fields in order once; reading, writing and sizing all walk that list.
template <class F> void VisitFields(F& f, Vector2& v) { f(v.x); f(v.y); }
template <class F> void VisitFields(F& f, Player& p) {
  f(p.position); f(p.hp); f(p.maxHp); f(p.timeInLava); f(p.timeLeftDashing); f(p.dashDirection);
  f(p.timeLeftDigging); f(p.velocity); f(p.connected); f(p.score);
}
template <class F> void VisitFields(F& f, MagicMissile& m) {
  f(m.id); f(m.ownerPlayerId); f(m.trackingPlayerId); f(m.position); f(m.velocity); f(m.lifetime);
}
template <class F> void VisitFields(F& f, Fireball& b) {
  f(b.id); f(b.ownerPlayerId); f(b.position); f(b.velocity); f(b.lifetime);
}
template <class F> void VisitFields(F& f, Explosion& e) { f(e.id); f(e.ownerPlayerId); f(e.position); f(e.lifetime); }
template <class F> void VisitFields(F& f, GameState& s) {
  f.array(s.players, s.playerCount); f.array(s.fireballs, s.fireballCount);
  f.array(s.magicMissiles, s.magicMissileCount); f.array(s.explosions, s.explosionCount);
  f(s.radius); f(s.radiusShrinkSpeed);
}

// Writes little-endian values at p; with p null it only counts the bytes.
struct Writer {
  uint8_t* p;
  size_t size = 0;

  template <class T> void operator()(const T& value) {
    if constexpr (std::is_arithmetic_v<T>) {
      uint64_t bits = 0;
      if constexpr (std::is_floating_point_v<T>) {
        uint32_t u;
        std::memcpy(&u, &value, sizeof u);
        bits = u;
      } else {
        bits = static_cast<uint64_t>(value);
      }
      for (size_t i = 0; i < sizeof(T); i++) {
        if (p) *p++ = static_cast<uint8_t>(bits >> (8 * i));
      }
      size += sizeof(T);
    } else {
      VisitFields(*this, const_cast<T&>(value));
    }
  }

  template <class T, size_t N> void array(T (&items)[N], uint32_t& count) {
    (*this)(count);
    for (uint32_t i = 0; i < count && i < N; i++) (*this)(items[i]);
  }
};

// Reads little-endian values from p; with end set it fails, instead of reading past end, and on a
// count above its MAX.
struct Reader {
  const uint8_t* p;
  const uint8_t* end = nullptr;
  bool ok = true;

  template <class T> void operator()(T& value) {
    if constexpr (std::is_arithmetic_v<T>) {
      if (!ok || (end && static_cast<size_t>(end - p) < sizeof(T))) {
        ok = false;
        return;
      }
      uint64_t bits = 0;
      for (size_t i = 0; i < sizeof(T); i++) bits |= static_cast<uint64_t>(*p++) << (8 * i);
      if constexpr (std::is_floating_point_v<T>) {
        uint32_t u = static_cast<uint32_t>(bits);
        std::memcpy(&value, &u, sizeof u);
      } else {
        value = static_cast<T>(bits);
      }
    } else {
      VisitFields(*this, value);
    }
  }

  template <class T, size_t N> void array(T (&items)[N], uint32_t& count) {
    (*this)(count);
    if (count > N) ok = false;
    for (uint32_t i = 0; ok && i < count; i++) (*this)(items[i]);
  }
};

template <class T> uint8_t* Serialize(uint8_t* buffer, const T& value) {
  Writer w{buffer};
  w(value);
  return w.p;
}

template <class T> uint8_t* Deserialize(uint8_t* buffer, T& value) {
  Reader r{buffer};
  r(value);
  return const_cast<uint8_t*>(r.p);
}

template <class T> uint32_t SerializedSizeOfValue(const T& value) {
  Writer w{nullptr};
  w(value);
  return static_cast<uint32_t>(w.size);
}

// Fills value only when the size bytes at data hold a whole, valid value.
template <class T> bool TryDeserialize(const uint8_t* data, uint32_t size, T& value) {
  T read = value;
  Reader r{data, data + size};
  r(read);
  if (r.ok) value = read;
  return r.ok;
}

// Replacement of the native library's binary serialization: little-endian primitives and records,
// as the C# functions of gamenetworking.cs reach them.
#include "gamenetworking.h"

#define PRIMITIVE(T) \
  EXPORT uint8_t* CSharp_Gamenetworking_Serialize_##T(uint8_t* buffer, T value) { return Serialize(buffer, value); } \
  EXPORT uint8_t* CSharp_Gamenetworking_Deserialize_##T(uint8_t* buffer, T* value) { \
    if (IsNull(value, "value")) return nullptr; \
    return Deserialize(buffer, *value); \
  }

#define RECORD(T, N) \
  EXPORT uint8_t* CSharp_Gamenetworking_Serialize_##T(uint8_t* buffer, T* owner) { \
    if (IsNull(owner, "owner")) return nullptr; \
    return Serialize(buffer, *owner); \
  } \
  EXPORT uint8_t* CSharp_Gamenetworking_Deserialize_##T(uint8_t* buffer, T* owner) { \
    if (IsNull(owner, "owner")) return nullptr; \
    return Deserialize(buffer, *owner); \
  } \
  EXPORT unsigned int CSharp_Gamenetworking_TryDeserialize_##T(uint8_t* data, uint32_t size, T* out) { \
    if (IsNull(out, "out_")) return 0; \
    return TryDeserialize(data, size, *out); \
  } \
  EXPORT uint32_t CSharp_Gamenetworking_SerializedSizeOfValue__SWIG_##N(T* owner) { \
    if (IsNull(owner, "owner")) return 0; \
    return SerializedSizeOfValue(*owner); \
  }

PRIMITIVE(uint8_t)
PRIMITIVE(uint16_t)
PRIMITIVE(uint32_t)
PRIMITIVE(int8_t)
PRIMITIVE(int16_t)
PRIMITIVE(int32_t)
PRIMITIVE(float)

RECORD(Vector2, 0)
RECORD(Explosion, 1)
RECORD(Fireball, 2)
RECORD(GameState, 3)
RECORD(MagicMissile, 4)
RECORD(Player, 5)

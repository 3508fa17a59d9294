// Replacement of the native library's networking: the messages between client and server, the
// client, RPC response callbacks and game events. Messages are built and read with Serialize and
// Deserialize of gamenetworking.h.
#pragma once

#include <enet/enet.h>
#include <readerwriterqueue/readerwriterqueue.h>

#include <atomic>
#include <memory>
#include <thread>

#include "gamenetworking.h"

enum MessageType : uint8_t {
  // client to server
  MESSAGE_MOVE = 1,  // int32 ack, float horizontal, float vertical
  MESSAGE_CAST,      // uint8 spell, int32 requestId (0: none), Vector2 direction, int32 trackingPlayerId
  // server to client
  MESSAGE_WELCOME,         // int32 playerId
  MESSAGE_PULSE,           // int32 last applied ack, GameState
  MESSAGE_CAST_RESPONSE,   // int32 requestId, uint8 1 when carried out, 0 when refused
  MESSAGE_PLAYER_DIED,     // int32 playerId
  MESSAGE_ROUND_BEGIN,     // int32 roundNumber
  MESSAGE_ROUND_FINISHED,  // int32 roundNumber, int32 winnerPlayerId
};

enum Spell : uint8_t { SPELL_DASH, SPELL_FIREBALL, SPELL_MAGIC_MISSILE, SPELL_DIG };

struct NetMessage {
  std::vector<uint8_t> bytes;
};

template <class... Values> NetMessage MakeMessage(uint8_t type, const Values&... values) {
  Writer size{nullptr};
  (size(type), ..., size(values));
  NetMessage message{std::vector<uint8_t>(size.size)};
  Writer w{message.bytes.data()};
  (w(type), ..., w(values));
  return message;
}

inline void Send(ENetPeer* peer, const NetMessage& message) {
  ENetPacket* packet = enet_packet_create(message.bytes.data(), message.bytes.size(), ENET_PACKET_FLAG_RELIABLE);
  if (enet_peer_send(peer, 0, packet) != 0) enet_packet_destroy(packet);
}

typedef void (*RpcOnResponseFn)(void* data, int requestId, uint8_t* bytes);
typedef void (*RpcOnTimeoutFn)(void* data, int requestId);

struct RPCResponseCallback {
  void* data;
  RpcOnResponseFn onResponse;
  RpcOnTimeoutFn onTimeout;
  float lifetimeMs;
};

typedef moodycamel::ReaderWriterQueue<NetMessage> NetMessageQueue;

class WarlockArenaClient {
 public:
  // producerQueue carries what the client sends, consumerQueue what it receives.
  WarlockArenaClient(NetMessageQueue& producerQueue, NetMessageQueue& consumerQueue, const std::string& serverIp,
                     int serverPort, uint32_t connectToken = 0);
  ~WarlockArenaClient();

  bool CastDash(const Vector2& direction, RPCResponseCallback& responseCallback);
  bool CastDash(const Vector2& direction);
  bool CastFireball(const Vector2& direction, RPCResponseCallback& responseCallback);
  bool CastFireball(const Vector2& direction);
  bool CastMagicMissile(int trackingPlayerId, RPCResponseCallback& responseCallback);
  bool CastMagicMissile(int trackingPlayerId);
  bool CastDig(RPCResponseCallback& responseCallback);
  bool CastDig();
  int Move(float horizontal, float vertical);

  ENetHost* host = nullptr;
  std::atomic<int> playerId{-1};
  std::atomic<int> connected{0};
  std::atomic<uint32_t> pulseCount{0};
  std::atomic<int> lastAppliedPulseAck{-1};
  // The queues that CreateClient made for this client.
  std::unique_ptr<NetMessageQueue> ownedQueues[2];
  // The id of the latest request with a callback; guarded by the pending requests' lock.
  int lastRequestId = 0;

 private:
  bool Cast(Spell spell, const Vector2& direction, int trackingPlayerId, RPCResponseCallback* responseCallback);
  void Run();
  void Receive(const NetMessage& message);

  NetMessageQueue& producerQueue;
  NetMessageQueue& consumerQueue;
  ENetPeer* peer = nullptr;
  std::atomic<bool> stopping{false};
  std::thread thread;
};

// Pending RPC requests (server answers and timeouts) and game events, process-wide.
int AddPendingRequest(WarlockArenaClient* client, RPCResponseCallback* callback);
void RespondToRequest(WarlockArenaClient* client, int requestId, uint8_t result);
void TimeOutRequests(WarlockArenaClient* client);
void ForgetRequests(WarlockArenaClient* client);
void DispatchEvent(uint8_t type, int first, int second);

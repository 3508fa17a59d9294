// Replacement of the native library's client: one network thread per client connects to the
// server over ENet, sends what the producer queue carries and handles what it receives through the
// consumer queue.
#include <arpa/inet.h>

#include <mutex>

#include "net.h"

static std::mutex snapshotMutex;
static GameState latestSnapshot;

WarlockArenaClient::WarlockArenaClient(NetMessageQueue& producerQueue, NetMessageQueue& consumerQueue,
                                       const std::string& serverIp, int serverPort, uint32_t connectToken)
    : producerQueue(producerQueue), consumerQueue(consumerQueue) {
  ENetAddress address{};
  address.port = static_cast<enet_uint16>(serverPort);
  host = enet_host_create(nullptr, 1, 1, 0, 0);
  if (!host) return;
  if (enet_address_set_host_ip(&address, serverIp.c_str()) == 0) {
    peer = enet_host_connect(host, &address, 1, connectToken);
  }
  thread = std::thread(&WarlockArenaClient::Run, this);
}

WarlockArenaClient::~WarlockArenaClient() {
  stopping = true;
  if (thread.joinable()) thread.join();
  ForgetRequests(this);
  if (!host) return;
  if (peer) enet_peer_disconnect_now(peer, 0);
  enet_host_flush(host);
  enet_host_destroy(host);
}

void WarlockArenaClient::Run() {
  NetMessage message;
  while (!stopping) {
    while (producerQueue.try_dequeue(message)) {
      if (peer) Send(peer, message);
    }
    ENetEvent event;
    for (int got = enet_host_service(host, &event, 1); got > 0; got = enet_host_service(host, &event, 0)) {
      if (event.type == ENET_EVENT_TYPE_RECEIVE) {
        consumerQueue.enqueue(NetMessage{std::vector<uint8_t>(event.packet->data, event.packet->data + event.packet->dataLength)});
        enet_packet_destroy(event.packet);
      } else if (event.type == ENET_EVENT_TYPE_DISCONNECT) {
        connected = 0;
        peer = nullptr;
      }
    }
    while (consumerQueue.try_dequeue(message)) Receive(message);
    TimeOutRequests(this);
  }
}

void WarlockArenaClient::Receive(const NetMessage& message) {
  Reader r{message.bytes.data(), message.bytes.data() + message.bytes.size()};
  uint8_t type = 0;
  int32_t first = 0, second = 0;
  r(type);
  if (type == MESSAGE_WELCOME) {
    r(first);
    if (!r.ok) return;
    playerId = first;
    connected = 1;
  } else if (type == MESSAGE_PULSE) {
    GameState state;
    r(first);
    r(state);
    if (!r.ok) return;
    {
      std::lock_guard<std::mutex> lock(snapshotMutex);
      latestSnapshot = state;
    }
    lastAppliedPulseAck = first;
    pulseCount++;
  } else if (type == MESSAGE_CAST_RESPONSE) {
    uint8_t result = 0;
    r(first);
    r(result);
    if (r.ok) RespondToRequest(this, first, result);
  } else {
    r(first);
    if (type == MESSAGE_ROUND_FINISHED) r(second);
    if (r.ok) DispatchEvent(type, first, second);
  }
}

int WarlockArenaClient::Move(float horizontal, float vertical) {
  if (!connected) return -1;
  int ack = static_cast<int>(pulseCount.load());
  producerQueue.enqueue(MakeMessage(MESSAGE_MOVE, ack, horizontal, vertical));
  return ack;
}

bool WarlockArenaClient::Cast(Spell spell, const Vector2& direction, int trackingPlayerId,
                              RPCResponseCallback* responseCallback) {
  if (!connected) return false;
  int32_t requestId = responseCallback ? AddPendingRequest(this, responseCallback) : 0;
  producerQueue.enqueue(MakeMessage(MESSAGE_CAST, static_cast<uint8_t>(spell), requestId, direction, trackingPlayerId));
  return true;
}

bool WarlockArenaClient::CastDash(const Vector2& direction, RPCResponseCallback& responseCallback) {
  return Cast(SPELL_DASH, direction, -1, &responseCallback);
}
bool WarlockArenaClient::CastDash(const Vector2& direction) { return Cast(SPELL_DASH, direction, -1, nullptr); }
bool WarlockArenaClient::CastFireball(const Vector2& direction, RPCResponseCallback& responseCallback) {
  return Cast(SPELL_FIREBALL, direction, -1, &responseCallback);
}
bool WarlockArenaClient::CastFireball(const Vector2& direction) { return Cast(SPELL_FIREBALL, direction, -1, nullptr); }
bool WarlockArenaClient::CastMagicMissile(int trackingPlayerId, RPCResponseCallback& responseCallback) {
  return Cast(SPELL_MAGIC_MISSILE, Vector2{}, trackingPlayerId, &responseCallback);
}
bool WarlockArenaClient::CastMagicMissile(int trackingPlayerId) {
  return Cast(SPELL_MAGIC_MISSILE, Vector2{}, trackingPlayerId, nullptr);
}
bool WarlockArenaClient::CastDig(RPCResponseCallback& responseCallback) {
  return Cast(SPELL_DIG, Vector2{}, -1, &responseCallback);
}
bool WarlockArenaClient::CastDig() { return Cast(SPELL_DIG, Vector2{}, -1, nullptr); }

// The C# entry points of the client.

EXPORT void CSharp_Gamenetworking_InitializeEnet() { enet_initialize(); }

EXPORT WarlockArenaClient* CSharp_Gamenetworking_CreateClient(const char* ip, int port, uint32_t connectToken) {
  in_addr address;
  if (!ip || inet_pton(AF_INET, ip, &address) != 1) return nullptr;
  auto producerQueue = std::make_unique<NetMessageQueue>(), consumerQueue = std::make_unique<NetMessageQueue>();
  auto* client = new WarlockArenaClient(*producerQueue, *consumerQueue, ip, port, connectToken);
  client->ownedQueues[0] = std::move(producerQueue);
  client->ownedQueues[1] = std::move(consumerQueue);
  if (client->host) return client;
  delete client;
  return nullptr;
}

EXPORT void CSharp_Gamenetworking_DestroyClient(WarlockArenaClient* client) { delete client; }

EXPORT void CSharp_Gamenetworking_delete_WarlockArenaClient(WarlockArenaClient* client) { delete client; }

EXPORT WarlockArenaClient* CSharp_Gamenetworking_new_WarlockArenaClient__SWIG_0(
    NetMessageQueue* producerQueue, NetMessageQueue* consumerQueue, std::string* serverIp, int serverPort,
    uint32_t connectToken) {
  if (IsNull(producerQueue, "producerQueue") || IsNull(consumerQueue, "consumerQueue") || IsNull(serverIp, "serverIp")) {
    return nullptr;
  }
  return new WarlockArenaClient(*producerQueue, *consumerQueue, *serverIp, serverPort, connectToken);
}

EXPORT WarlockArenaClient* CSharp_Gamenetworking_new_WarlockArenaClient__SWIG_1(
    NetMessageQueue* producerQueue, NetMessageQueue* consumerQueue, std::string* serverIp, int serverPort) {
  return CSharp_Gamenetworking_new_WarlockArenaClient__SWIG_0(producerQueue, consumerQueue, serverIp, serverPort, 0);
}

EXPORT int CSharp_Gamenetworking_GetPlayerId(WarlockArenaClient* client) { return client ? client->playerId.load() : -1; }

EXPORT int CSharp_Gamenetworking_IsClientConnected(WarlockArenaClient* client) {
  return client ? client->connected.load() : 0;
}

EXPORT uint32_t CSharp_Gamenetworking_GetPulseCount(WarlockArenaClient* client) {
  return client ? client->pulseCount.load() : 0;
}

EXPORT int CSharp_Gamenetworking_GetLastAppliedPulseAck(WarlockArenaClient* client) {
  return client ? client->lastAppliedPulseAck.load() : -1;
}

EXPORT GameState* CSharp_Gamenetworking_CreateGameStateSnapshot() {
  std::lock_guard<std::mutex> lock(snapshotMutex);
  return new GameState(latestSnapshot);
}

EXPORT int CSharp_Gamenetworking_WarlockArenaClient_Move(WarlockArenaClient* self, float horizontal, float vertical) {
  return self ? self->Move(horizontal, vertical) : -1;
}

EXPORT unsigned int CSharp_Gamenetworking_WarlockArenaClient_CastDash__SWIG_0(WarlockArenaClient* self, Vector2* direction,
                                                                             RPCResponseCallback* responseCallback) {
  if (IsNull(direction, "direction") || IsNull(responseCallback, "responseCallback")) return 0;
  return self && self->CastDash(*direction, *responseCallback);
}

EXPORT unsigned int CSharp_Gamenetworking_WarlockArenaClient_CastDash__SWIG_1(WarlockArenaClient* self, Vector2* direction) {
  if (IsNull(direction, "direction")) return 0;
  return self && self->CastDash(*direction);
}

EXPORT unsigned int CSharp_Gamenetworking_WarlockArenaClient_CastFireball__SWIG_0(
    WarlockArenaClient* self, Vector2* direction, RPCResponseCallback* responseCallback) {
  if (IsNull(direction, "direction") || IsNull(responseCallback, "responseCallback")) return 0;
  return self && self->CastFireball(*direction, *responseCallback);
}

EXPORT unsigned int CSharp_Gamenetworking_WarlockArenaClient_CastFireball__SWIG_1(WarlockArenaClient* self,
                                                                                 Vector2* direction) {
  if (IsNull(direction, "direction")) return 0;
  return self && self->CastFireball(*direction);
}

EXPORT unsigned int CSharp_Gamenetworking_WarlockArenaClient_CastMagicMissile__SWIG_0(
    WarlockArenaClient* self, int trackingPlayerId, RPCResponseCallback* responseCallback) {
  if (IsNull(responseCallback, "responseCallback")) return 0;
  return self && self->CastMagicMissile(trackingPlayerId, *responseCallback);
}

EXPORT unsigned int CSharp_Gamenetworking_WarlockArenaClient_CastMagicMissile__SWIG_1(WarlockArenaClient* self,
                                                                                     int trackingPlayerId) {
  return self && self->CastMagicMissile(trackingPlayerId);
}

EXPORT unsigned int CSharp_Gamenetworking_WarlockArenaClient_CastDig__SWIG_0(WarlockArenaClient* self,
                                                                            RPCResponseCallback* responseCallback) {
  if (IsNull(responseCallback, "responseCallback")) return 0;
  return self && self->CastDig(*responseCallback);
}

EXPORT unsigned int CSharp_Gamenetworking_WarlockArenaClient_CastDig__SWIG_1(WarlockArenaClient* self) {
  return self && self->CastDig();
}

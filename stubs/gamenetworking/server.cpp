// Plain stand-in for the game's server, not the real one: an ENet host with its own thread that
// applies one simple rule for each thing a client call needs answered (see ../shared/DESIGN.md).
#include <algorithm>
#include <chrono>
#include <cmath>

#include "net.h"

typedef std::chrono::steady_clock Clock;

const float SPAWN_RADIUS = 10, START_RADIUS = 20, MOVE_SPEED = 5, DASH_SPEED = 30, FIREBALL_SPEED = 20,
            MAGIC_MISSILE_SPEED = 15, HIT_DISTANCE = 1, LAVA_DAMAGE_PER_SECOND = 50;
const uint32_t MAX_HP = 100, DASH_MS = 300, DIG_MS = 1000, FIREBALL_MS = 2000, MAGIC_MISSILE_MS = 3000,
               EXPLOSION_MS = 500, HIT_DAMAGE = 25;

static Vector2 operator+(Vector2 a, Vector2 b) { return {a.x + b.x, a.y + b.y}; }
static Vector2 operator-(Vector2 a, Vector2 b) { return {a.x - b.x, a.y - b.y}; }
static Vector2 operator*(Vector2 a, float k) { return {a.x * k, a.y * k}; }

// Counts a timer down by ms, not below 0.
static void CountDown(uint32_t& timer, uint32_t ms) { timer = timer > ms ? timer - ms : 0; }

struct WarlockArenaServer {
  ENetHost* host;
  float tickInterval, gameStatePulseInterval;
  std::atomic<bool> stopping{false};
  std::thread thread;
  GameState state;
  ENetPeer* peers[MAX_PLAYER_COUNT] = {};
  int lastAppliedAck[MAX_PLAYER_COUNT] = {};
  float lavaDamage[MAX_PLAYER_COUNT] = {};  // damage owed but not yet a whole hp
  float radius = START_RADIUS;
  int round = 0;
  uint32_t lastId = 0;

  WarlockArenaServer(ENetHost* host, float tickInterval, float gameStatePulseInterval)
      : host(host), tickInterval(tickInterval), gameStatePulseInterval(gameStatePulseInterval) {
    state.radius = static_cast<uint32_t>(START_RADIUS);
    state.radiusShrinkSpeed = 1;
    thread = std::thread(&WarlockArenaServer::Run, this);
  }

  ~WarlockArenaServer() {
    stopping = true;
    thread.join();
    enet_host_destroy(host);
  }

  void Run() {
    auto tickLength = std::chrono::duration_cast<Clock::duration>(std::chrono::duration<float>(tickInterval));
    auto pulseLength = std::chrono::duration_cast<Clock::duration>(std::chrono::duration<float>(gameStatePulseInterval));
    auto nextTick = Clock::now() + tickLength, nextPulse = Clock::now() + pulseLength;
    while (!stopping) {
      ENetEvent event;
      for (int got = enet_host_service(host, &event, 1); got > 0; got = enet_host_service(host, &event, 0)) {
        if (event.type == ENET_EVENT_TYPE_CONNECT) {
          Connect(event.peer);
        } else if (event.type == ENET_EVENT_TYPE_DISCONNECT) {
          int id = PlayerId(event.peer);
          if (id >= 0) {
            state.players[id].connected = 0;
            peers[id] = nullptr;
          }
        } else if (event.type == ENET_EVENT_TYPE_RECEIVE) {
          int id = PlayerId(event.peer);
          if (id >= 0) Receive(id, event.packet);
          enet_packet_destroy(event.packet);
        }
      }
      for (; Clock::now() >= nextTick; nextTick += tickLength) Tick(tickInterval);
      for (; Clock::now() >= nextPulse; nextPulse += pulseLength) {
        for (uint32_t id = 0; id < MAX_PLAYER_COUNT; id++) {
          if (peers[id]) Send(peers[id], MakeMessage(MESSAGE_PULSE, lastAppliedAck[id], state));
        }
      }
    }
  }

  // The id that Connect stored in the peer, -1 for a peer without one.
  static int PlayerId(ENetPeer* peer) { return static_cast<int>(reinterpret_cast<intptr_t>(peer->data)) - 1; }

  void Broadcast(const NetMessage& message) {
    for (ENetPeer* peer : peers) {
      if (peer) Send(peer, message);
    }
  }

  bool Alive(uint32_t id) const { return state.players[id].connected && state.players[id].hp > 0; }

  void Spawn(uint32_t id) {
    Player& p = state.players[id];
    float angle = id * 2 * static_cast<float>(M_PI) / MAX_PLAYER_COUNT;
    p.position = {SPAWN_RADIUS * std::cos(angle), SPAWN_RADIUS * std::sin(angle)};
    p.hp = p.maxHp = MAX_HP;
    p.timeInLava = p.timeLeftDashing = p.timeLeftDigging = 0;
    lavaDamage[id] = 0;
  }

  void Connect(ENetPeer* peer) {
    uint32_t id = 0;
    while (id < MAX_PLAYER_COUNT && peers[id]) id++;
    if (id == MAX_PLAYER_COUNT) {
      enet_peer_disconnect(peer, 0);
      return;
    }
    peers[id] = peer;
    peer->data = reinterpret_cast<void*>(static_cast<intptr_t>(id + 1));
    state.players[id] = Player{};
    state.players[id].connected = 1;
    Spawn(id);
    lastAppliedAck[id] = -1;
    state.playerCount = 0;
    for (uint32_t i = 0; i < MAX_PLAYER_COUNT; i++) {
      if (state.players[i].connected) state.playerCount = i + 1;
    }
    Send(peer, MakeMessage(MESSAGE_WELCOME, static_cast<int32_t>(id)));
    if (round == 0) Broadcast(MakeMessage(MESSAGE_ROUND_BEGIN, ++round));
  }

  void Receive(int id, ENetPacket* packet) {
    Reader r{packet->data, packet->data + packet->dataLength};
    uint8_t type = 0;
    r(type);
    if (type == MESSAGE_MOVE) {
      int32_t ack = 0;
      Vector2 input;
      r(ack);
      r(input);
      if (!r.ok) return;
      state.players[id].velocity = input * MOVE_SPEED;
      lastAppliedAck[id] = ack;
    } else if (type == MESSAGE_CAST) {
      uint8_t spell = 0;
      int32_t requestId = 0, trackingPlayerId = -1;
      Vector2 direction;
      r(spell);
      r(requestId);
      r(direction);
      r(trackingPlayerId);
      if (!r.ok) return;
      uint8_t result = Cast(id, spell, direction, trackingPlayerId);
      Send(peers[id], MakeMessage(MESSAGE_CAST_RESPONSE, requestId, result));
    }
  }

  bool Cast(uint32_t id, uint8_t spell, Vector2 direction, int trackingPlayerId) {
    Player& caster = state.players[id];
    if (!Alive(id) || caster.timeLeftDigging > 0) return false;
    bool aimed = direction.lengthSquared() > 0;
    if (spell == SPELL_FIREBALL) {
      if (!aimed || state.fireballCount == MAX_FIREBALL_COUNT) return false;
      state.fireballs[state.fireballCount++] =
          Fireball{++lastId, id, caster.position, direction.normalized() * FIREBALL_SPEED, FIREBALL_MS};
    } else if (spell == SPELL_MAGIC_MISSILE) {
      if (trackingPlayerId < 0 || trackingPlayerId >= static_cast<int>(MAX_PLAYER_COUNT) ||
          static_cast<uint32_t>(trackingPlayerId) == id || !Alive(trackingPlayerId) ||
          state.magicMissileCount == MAX_MAGIC_MISSILE_COUNT) {
        return false;
      }
      state.magicMissiles[state.magicMissileCount++] = MagicMissile{
          ++lastId, id, static_cast<uint32_t>(trackingPlayerId), caster.position, Vector2{}, MAGIC_MISSILE_MS};
    } else if (spell == SPELL_DASH) {
      if (!aimed) return false;
      caster.dashDirection = direction.normalized();
      caster.timeLeftDashing = DASH_MS;
    } else if (spell == SPELL_DIG) {
      caster.timeLeftDigging = DIG_MS;
    } else {
      return false;
    }
    return true;
  }

  void Damage(uint32_t id, uint32_t damage, std::vector<int32_t>& died) {
    Player& p = state.players[id];
    if (p.hp == 0 || damage == 0) return;
    p.hp = p.hp > damage ? p.hp - damage : 0;
    if (p.hp == 0) died.push_back(static_cast<int32_t>(id));
  }

  // Moves a projectile and hits the first living, non-digging player other than its owner that it
  // reaches; true when it is gone (hit or expired).
  template <class Projectile> bool Fly(Projectile& projectile, float dt, uint32_t ms, std::vector<int32_t>& died) {
    projectile.position = projectile.position + projectile.velocity * dt;
    for (uint32_t id = 0; id < MAX_PLAYER_COUNT; id++) {
      const Player& p = state.players[id];
      if (id == projectile.ownerPlayerId || !Alive(id) || p.timeLeftDigging > 0 ||
          p.position.distance(projectile.position) > HIT_DISTANCE) {
        continue;
      }
      Damage(id, HIT_DAMAGE, died);
      if (state.explosionCount < MAX_EXPLOSION_COUNT) {
        state.explosions[state.explosionCount++] = Explosion{++lastId, projectile.ownerPlayerId, projectile.position, EXPLOSION_MS};
      }
      return true;
    }
    CountDown(projectile.lifetime, ms);
    return projectile.lifetime == 0;
  }

  // Removes the items for which gone is true, keeping the order of the rest.
  template <class T, size_t N, class Gone> static void RemoveWhere(T (&items)[N], uint32_t& count, Gone gone) {
    uint32_t kept = 0;
    for (uint32_t i = 0; i < count; i++) {
      if (!gone(items[i])) items[kept++] = items[i];
    }
    count = kept;
  }

  void Tick(float dt) {
    uint32_t ms = static_cast<uint32_t>(std::lround(dt * 1000));
    std::vector<int32_t> died;
    radius = std::max(0.f, radius - state.radiusShrinkSpeed * dt);
    state.radius = static_cast<uint32_t>(radius);
    for (uint32_t id = 0; id < MAX_PLAYER_COUNT; id++) {
      Player& p = state.players[id];
      if (!p.connected) continue;
      if (p.timeLeftDashing > 0) {
        p.position = p.position + p.dashDirection * (DASH_SPEED * dt);
      } else if (p.timeLeftDigging == 0) {
        p.position = p.position + p.velocity * dt;
      }
      CountDown(p.timeLeftDashing, ms);
      CountDown(p.timeLeftDigging, ms);
      if (Alive(id) && p.timeLeftDigging == 0 && p.position.length() > radius) {
        p.timeInLava += ms;
        lavaDamage[id] += LAVA_DAMAGE_PER_SECOND * dt;
        uint32_t damage = static_cast<uint32_t>(lavaDamage[id]);
        lavaDamage[id] -= damage;
        Damage(id, damage, died);
      }
    }
    RemoveWhere(state.fireballs, state.fireballCount, [&](Fireball& f) { return Fly(f, dt, ms, died); });
    RemoveWhere(state.magicMissiles, state.magicMissileCount, [&](MagicMissile& m) {
      if (Alive(m.trackingPlayerId)) {
        m.velocity = (state.players[m.trackingPlayerId].position - m.position).normalized() * MAGIC_MISSILE_SPEED;
      }
      return Fly(m, dt, ms, died);
    });
    RemoveWhere(state.explosions, state.explosionCount, [&](Explosion& e) {
      CountDown(e.lifetime, ms);
      return e.lifetime == 0;
    });
    if (died.empty()) return;
    for (int32_t id : died) Broadcast(MakeMessage(MESSAGE_PLAYER_DIED, id));
    int alive = 0;
    int32_t survivor = -1;
    for (uint32_t id = 0; id < MAX_PLAYER_COUNT; id++) {
      if (Alive(id)) {
        alive++;
        survivor = static_cast<int32_t>(id);
      }
    }
    if (alive > 1) return;
    Broadcast(MakeMessage(MESSAGE_ROUND_FINISHED, round, survivor));
    if (survivor >= 0) state.players[survivor].score++;
    for (uint32_t id = 0; id < MAX_PLAYER_COUNT; id++) {
      if (state.players[id].connected) Spawn(id);
    }
    state.fireballCount = state.magicMissileCount = state.explosionCount = 0;
    radius = START_RADIUS;
    state.radius = static_cast<uint32_t>(radius);
    Broadcast(MakeMessage(MESSAGE_ROUND_BEGIN, ++round));
  }
};

EXPORT WarlockArenaServer* CSharp_Gamenetworking_CreateServer(int port, float tickInterval, float gameStatePulseInterval) {
  ENetAddress address{};
  address.host = ENET_HOST_ANY;
  address.port = static_cast<enet_uint16>(port);
  ENetHost* host = enet_host_create(&address, MAX_PLAYER_COUNT, 1, 0, 0);
  return host ? new WarlockArenaServer(host, tickInterval, gameStatePulseInterval) : nullptr;
}

EXPORT void CSharp_Gamenetworking_DestroyServer(WarlockArenaServer* server) { delete server; }

// Replacement of the native library's RPC response callbacks and game events. Both are
// process-wide; callbacks run on the network thread of the client that received the answer or
// event, under a lock that Delete and Clear take too, so nothing is called after they return.
#include <algorithm>
#include <chrono>
#include <mutex>

#include "net.h"

typedef std::chrono::steady_clock Clock;

struct PendingRequest {
  WarlockArenaClient* client;
  int requestId;
  RPCResponseCallback* callback;
  Clock::time_point deadline;
};

static std::recursive_mutex requestsMutex;
static std::vector<PendingRequest> pendingRequests;

int AddPendingRequest(WarlockArenaClient* client, RPCResponseCallback* callback) {
  std::lock_guard<std::recursive_mutex> lock(requestsMutex);
  auto lifetime = std::chrono::duration<float, std::milli>(callback->lifetimeMs);
  int requestId = ++client->lastRequestId;
  pendingRequests.push_back({client, requestId, callback, Clock::now() + std::chrono::duration_cast<Clock::duration>(lifetime)});
  return requestId;
}

// Removes the first pending request that fits and hands it back; false when there is none.
template <class Fits> static bool TakeRequest(Fits fits, PendingRequest& taken) {
  auto found = std::find_if(pendingRequests.begin(), pendingRequests.end(), fits);
  if (found == pendingRequests.end()) return false;
  taken = *found;
  pendingRequests.erase(found);
  return true;
}

void RespondToRequest(WarlockArenaClient* client, int requestId, uint8_t result) {
  std::lock_guard<std::recursive_mutex> lock(requestsMutex);
  PendingRequest request;
  if (TakeRequest([&](const PendingRequest& r) { return r.client == client && r.requestId == requestId; }, request)) {
    request.callback->onResponse(request.callback->data, requestId, &result);
  }
}

void TimeOutRequests(WarlockArenaClient* client) {
  std::lock_guard<std::recursive_mutex> lock(requestsMutex);
  auto now = Clock::now();
  PendingRequest request;
  while (TakeRequest([&](const PendingRequest& r) { return r.client == client && r.deadline <= now; }, request)) {
    if (request.callback->onTimeout) request.callback->onTimeout(request.callback->data, request.requestId);
  }
}

template <class Fits> static void ForgetRequestsWhere(Fits fits) {
  std::lock_guard<std::recursive_mutex> lock(requestsMutex);
  pendingRequests.erase(std::remove_if(pendingRequests.begin(), pendingRequests.end(), fits), pendingRequests.end());
}

void ForgetRequests(WarlockArenaClient* client) {
  ForgetRequestsWhere([&](const PendingRequest& r) { return r.client == client; });
}

EXPORT RPCResponseCallback* CSharp_Gamenetworking_CreateRPCResponseCallback__SWIG_0(void* data, RpcOnResponseFn onResponse,
                                                                                   RpcOnTimeoutFn onTimeout, float lifetimeMs) {
  return new RPCResponseCallback{data, onResponse, onTimeout, lifetimeMs};
}

EXPORT RPCResponseCallback* CSharp_Gamenetworking_CreateRPCResponseCallback__SWIG_1(void* data, RpcOnResponseFn onResponse,
                                                                                   RpcOnTimeoutFn onTimeout) {
  return new RPCResponseCallback{data, onResponse, onTimeout, 5000};
}

EXPORT void CSharp_Gamenetworking_DeleteRPCResponseCallback(RPCResponseCallback* callback) {
  ForgetRequestsWhere([&](const PendingRequest& r) { return r.callback == callback; });
  delete callback;
}

// Game events: every registration of an event, called with the event's values.

typedef void (*OnPlayerDiedFn)(void* data, int playerId);
typedef void (*OnRoundBeginFn)(void* data, int roundNumber);
typedef void (*OnRoundFinishedFn)(void* data, int roundNumber, int winnerPlayerId);

template <class Fn> using Registrations = std::vector<std::pair<void*, Fn>>;

static std::recursive_mutex eventsMutex;
static Registrations<OnPlayerDiedFn> onPlayerDied;
static Registrations<OnRoundBeginFn> onRoundBegin;
static Registrations<OnRoundFinishedFn> onRoundFinished;

void DispatchEvent(uint8_t type, int first, int second) {
  std::lock_guard<std::recursive_mutex> lock(eventsMutex);
  // By index, so that a callback may register or clear while the others are called.
  if (type == MESSAGE_PLAYER_DIED) {
    for (size_t i = 0; i < onPlayerDied.size(); i++) onPlayerDied[i].second(onPlayerDied[i].first, first);
  } else if (type == MESSAGE_ROUND_BEGIN) {
    for (size_t i = 0; i < onRoundBegin.size(); i++) onRoundBegin[i].second(onRoundBegin[i].first, first);
  } else if (type == MESSAGE_ROUND_FINISHED) {
    for (size_t i = 0; i < onRoundFinished.size(); i++) onRoundFinished[i].second(onRoundFinished[i].first, first, second);
  }
}

#define EVENT(E) \
  EXPORT void CSharp_Gamenetworking_RegisterOn##E(void* data, On##E##Fn callback) { \
    std::lock_guard<std::recursive_mutex> lock(eventsMutex); \
    on##E.emplace_back(data, callback); \
  } \
  EXPORT void CSharp_Gamenetworking_ClearOn##E() { \
    std::lock_guard<std::recursive_mutex> lock(eventsMutex); \
    on##E.clear(); \
  }

EVENT(PlayerDied)
EVENT(RoundBegin)
EVENT(RoundFinished)

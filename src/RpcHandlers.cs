using System;

namespace Gamenetworking {

/// <summary>
/// Called once when the server answers a request; bytes points at the native response payload.
/// </summary>
public delegate void RpcResponseHandler(int requestId, IntPtr bytes);

/// <summary>
/// Called once when a request's lifetime passes before the server answers it.
/// </summary>
public delegate void RpcTimeoutHandler(int requestId);

}

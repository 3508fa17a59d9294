using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Threading;
using AOT;

namespace Gamenetworking
{
    /// <summary>
    /// Managed wrapper around the SWIG <c>RPCResponseCallback</c> struct.
    ///
    /// <para>Constructing the wrapper allocates the native struct and registers
    /// a box holding the managed handlers. <see cref="Dispose"/> releases
    /// both the managed box *and* the native struct.</para>
    ///
    /// <para><b>Usage:</b></para>
    /// <code language="csharp">
    /// using var cb = new RpcResponseCallback(
    ///     onResponse: (requestId, bytes) => {
    ///         // decode bytes
    ///     },
    ///     onTimeout: (requestId) => {
    ///         // handle timeout
    ///     },
    ///     lifetimeMs: 5000f);
    /// </code>
    /// </summary>
    public sealed class RpcResponseCallback : IDisposable
    {
        // Static delegates so the function pointers handed to native code
        // stay valid for the lifetime of the process.
        private static readonly NativeOnResponse ResponseThunk = OnResponseThunk;
        /// <summary>
        /// Cached in static fields so the delegates are never collected while native code still
        /// holds the pointers taken from them.
        /// </summary>
        private static readonly NativeOnTimeout TimeoutThunk   = OnTimeoutThunk;

        /// <summary>
        /// The live boxes by the id that native code passes back as its user data. Ids are never
        /// reused, so a callback fired after Dispose finds no box, not another wrapper's.
        /// </summary>
        private static readonly ConcurrentDictionary<IntPtr, HandlerBox> LiveBoxes =
            new ConcurrentDictionary<IntPtr, HandlerBox>();
        private static long _lastBoxId;

        /// <summary>
        /// Ref-count-free home for the user's objects. Carries the
        /// handlers + a flag the thunk checks on every invocation
        /// to short-circuit late dispatch after <see cref="Dispose"/>.
        /// </summary>
        private sealed class HandlerBox
        {
            /// <summary>
            /// Read by the thunks only while Released is 0.
            /// </summary>
            public RpcResponseHandler? OnResponse;
            /// <summary>
            /// May be null; the constructor then passes a zero timeout pointer.
            /// </summary>
            public RpcTimeoutHandler? OnTimeout;
            // 0 = live, 1 = disposed.
            public int Released;
        }

        // --- Native callback signatures ---

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void NativeOnResponse(IntPtr data, int requestId, IntPtr bytes);

        /// <summary>
        /// The Cdecl signatures must match the native function pointer types, or the stack is
        /// corrupted on return.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void NativeOnTimeout(IntPtr data, int requestId);

        /// <summary>
        /// Required by IL2CPP/AOT, which can only hand static methods marked this way to native
        /// code.
        /// </summary>
        [MonoPInvokeCallback(typeof(NativeOnResponse))]
        private static void OnResponseThunk(IntPtr data, int requestId, IntPtr bytes)
        {
            // A zero or released id comes back as null, so a late callback returns without
            // touching any handler.
            var box = Unbox(data);
            // Volatile read pairs with the volatile write in Dispose, so a callback on another
            // thread sees the release.
            if (box is null || Volatile.Read(ref box.Released) != 0) return;
            box.OnResponse?.Invoke(requestId, bytes);
        }

        [MonoPInvokeCallback(typeof(NativeOnTimeout))]
        private static void OnTimeoutThunk(IntPtr data, int requestId)
        {
            // Same guard as the response thunk: a null box or a released box ends the call.
            var box = Unbox(data);
            if (box is null || Volatile.Read(ref box.Released) != 0) return;
            box.OnTimeout?.Invoke(requestId);
        }

        private static HandlerBox? Unbox(IntPtr data)
        {
            // Zero means no box was ever attached; an id that Dispose released, which the engine
            // may still fire with, is no longer found.
            if (data == IntPtr.Zero) return null;
            return LiveBoxes.TryGetValue(data, out var box) ? box : null;
        }

        // --- Instance state ---

        private HandlerBox? _box;
        /// <summary>
        /// Key of the box in LiveBoxes, which keeps the box alive; native code passes it back.
        /// </summary>
        private IntPtr      _boxId;
        /// <summary>
        /// True only between a successful create and the first delete, so the native struct is
        /// deleted at most once.
        /// </summary>
        private bool        _nativeOwned;

        /// <summary>
        /// The native <c>RPCResponseCallback*</c> created for this wrapper.
        /// Lifetime is tied to this wrapper — don't store it beyond the
        /// wrapper's life.
        /// </summary>
        public SWIGTYPE_p_RPCResponseCallback Native => _native!;
        /// <summary>
        /// Null before construction finishes and after Dispose; Native then returns null despite
        /// the null-forgiving operator.
        /// </summary>
        private SWIGTYPE_p_RPCResponseCallback? _native;

        /// <summary>
        /// Build a callback that invokes the given managed handlers
        /// when the engine resolves the request. The native struct is
        /// freed by <see cref="Dispose"/>.
        /// </summary>
        /// <param name="onResponse">Invoked with the request id + raw
        /// response pointer on a successful RPC.</param>
        /// <param name="onTimeout">Invoked when the request times out.
        /// May be null if you don't need timeout handling.</param>
        /// <param name="lifetimeMs">Engine-side countdown, in
        /// milliseconds, for the request/callback pair.</param>
        public RpcResponseCallback(
            RpcResponseHandler onResponse,
            RpcTimeoutHandler? onTimeout = null,
            float lifetimeMs = 5000f)
        {
            // Checked before any allocation, so a null handler leaks no handle.
            if (onResponse is null) throw new ArgumentNullException(nameof(onResponse));
            _box = new HandlerBox { OnResponse = onResponse, OnTimeout = onTimeout };
            // The box must be registered before the native call, which receives its id as the
            // user data.
            _boxId = new IntPtr(Interlocked.Increment(ref _lastBoxId));
            LiveBoxes[_boxId] = _box;

            // Both pointers come from static delegates, so they stay valid after this wrapper is
            // gone.
            var onRespPtr    = Marshal.GetFunctionPointerForDelegate(ResponseThunk);
            // A zero timeout pointer tells native code there is no timeout handler.
            var onTimeoutPtr = onTimeout is null
                ? IntPtr.Zero
                : Marshal.GetFunctionPointerForDelegate(TimeoutThunk);

            // If this call throws, _nativeOwned stays false and the box stays registered until
            // Dispose or the finalizer releases it.
            _native = gamenetworking.CreateRPCResponseCallback(
                _boxId, onRespPtr, onTimeoutPtr, lifetimeMs);
            _nativeOwned = true;
        }

        public void Dispose()
        {
            // Free the native struct first, then mark the box released
            // so any stray callback no-ops.
            if (_nativeOwned && _native != null)
            {
                // Deleting the native struct first stops further dispatch through it before the
                // handle is freed.
                gamenetworking.DeleteRPCResponseCallback(_native);
                _native = null;
                _nativeOwned = false;
            }

            if (_box != null)
            {
                // Set before the removal so a callback already holding the box sees the release
                // and skips its handler.
                Volatile.Write(ref _box.Released, 1);
                // After this, a stale id from native code finds no box in Unbox.
                LiveBoxes.TryRemove(_boxId, out _);
                _box = null;
            }

            // Both resources are already released, so the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs on the finalizer thread, so a thunk may run on another thread at the same time; the
        /// volatile flag covers that.
        /// </summary>
        ~RpcResponseCallback() => Dispose();
    }
}

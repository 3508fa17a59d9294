/*
 * Holds an opaque pointer to a native queue of NetMessage values in a HandleRef; C# code can only
 * pass it back to native calls, never read or free it.
 */
using System;
using System.Runtime.InteropServices;

namespace Gamenetworking {

public class SWIGTYPE_p_moodycamel__ReaderWriterQueueT_NetMessage_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// Using this as the HandleRef wrapper keeps the object alive during any native call that
  /// receives the pointer.
  /// </summary>
  internal SWIGTYPE_p_moodycamel__ReaderWriterQueueT_NetMessage_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_moodycamel__ReaderWriterQueueT_NetMessage_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_moodycamel__ReaderWriterQueueT_NetMessage_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_moodycamel__ReaderWriterQueueT_NetMessage_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

}

}

// Stand-in for the game engine's AOT.MonoPInvokeCallbackAttribute, which marks static methods that
// native code calls back. Outside the engine it is a plain marker and does nothing.
using System;

namespace AOT {

[AttributeUsage(AttributeTargets.Method)]
public class MonoPInvokeCallbackAttribute : Attribute {
  public MonoPInvokeCallbackAttribute(Type type) {
  }
}

}

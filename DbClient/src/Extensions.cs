/*
 * Returns T for Nullable<T>, so int? gives int; other types are returned unchanged.
 */
using System;

namespace DbClient {
  public static class Extensions {
    public static Type GetUnderlyingType(this Type type) {
      Type res = Nullable.GetUnderlyingType(type);
      if (res == null) return type;

      return res;
    }
  }
}

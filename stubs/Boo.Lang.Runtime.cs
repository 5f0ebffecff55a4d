// Stand-in for Boo's runtime (Boo.Lang.Runtime.RuntimeServices), which the code decompiled from
// UnityScript calls for its dynamic operators. Not Boo's code: written from those calls.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }

        public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }

        public static string op_Addition(object lhs, string rhs) { return lhs + rhs; }

        public static bool ToBool(object value)
        {
            if (value == null) return false;
            if (value is bool b) return b;
            if (value is IConvertible && !(value is string)) return Convert.ToDouble(value) != 0;
            return true;
        }

        public static bool EqualityOperator(object lhs, object rhs)
        {
            return Equals(lhs, rhs);
        }

        public static object Coerce(object value, Type toType)
        {
            return value == null ? null : Convert.ChangeType(value, toType);
        }
    }
}

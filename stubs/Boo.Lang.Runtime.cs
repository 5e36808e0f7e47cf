// A plain stand-in for the Boo runtime: only the members that src/ calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static object op_Addition(string lhs, object rhs) => lhs + rhs;

        public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);
    }
}

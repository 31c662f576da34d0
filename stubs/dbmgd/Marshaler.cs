// Stand-in for the sibling managed API (not part of this program): the marshaler between managed
// values and the host's native data (result-buffer chains, subentity paths).
using System;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Runtime
{
    public static class Marshaler
    {
        public static IntPtr TypedValuesToResbuf(TypedValue[] values) => throw new NotImplementedException("see issue: Selection sets, selection and input-point event data");

        public static TypedValue[] ResbufToTypedValues(IntPtr resbuf) => throw new NotImplementedException("see issue: Selection sets, selection and input-point event data");

        public static FullSubentityPath CopyToManagedFullSubentityPath(IntPtr path) => throw new NotImplementedException("see issue: Selection sets, selection and input-point event data");
    }
}

using System;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.EditorInput
{
    public abstract partial class SelectionSet
    {
        internal unsafe void GetAdsName(ads_name* name) => throw new NotImplementedException("see issue: Selection sets, selection and input-point event data");
    }

    internal sealed partial class SelectionSetFullyMarshalled
    {
        internal SelectionSetFullyMarshalled(ObjectId[] ids) => throw new NotImplementedException("see issue: Selection sets, selection and input-point event data");
    }

    public sealed partial class SelectionSetDelayMarshalled
    {
        internal unsafe SelectionSetDelayMarshalled(ObjectIdArray* ids, GcEdSelectionSetService* service, bool isSubSelection) => throw new NotImplementedException("see issue: Selection sets, selection and input-point event data");

        public override SelectedObject this[int index] => throw new NotImplementedException("see issue: Selection sets, selection and input-point event data");
    }

    public sealed partial class InputPointContext
    {
        internal unsafe InputPointContext(GcEdInputPoint* input) => throw new NotImplementedException("see issue: Selection sets, selection and input-point event data");
    }

    public sealed partial class SelectionTextInputEventArgs
    {
        internal unsafe resbuf* GetResbuf() => throw new NotImplementedException("see issue: Selection sets, selection and input-point event data");
    }
}

using System.Collections.Generic;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.EditorInput
{
    public sealed partial class PromptNestedEntityResult
    {
        /// <summary>
        /// The containers of the picked entity, from the host's chain of entity names: one id per
        /// link, innermost first, as the chain lists them.
        /// </summary>
        private unsafe void InitContainers(resbuf* containers)
        {
            var ids = new List<ObjectId>();
            for (resbuf* link = containers; link != null; link = link->rbnext)
            {
                ids.Add(new ObjectId(new System.IntPtr(link->rlname0)));
            }
            mContainers = ids.ToArray();
        }
    }
}

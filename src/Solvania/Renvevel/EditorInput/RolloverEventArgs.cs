using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.EditorInput
{
    /// <summary>
    /// Provides properties and methods that are used by event handlers
    /// that are called when the mouse moves over the drawing area.
    /// </summary>

    public sealed class RolloverEventArgs : System.EventArgs
    {

        /// <summary>
        /// Gets the entity path of the rolled over entity.
        /// </summary>

        public FullSubentityPath Picked => mSubentPath;


        /// <summary>
        /// Gets or sets the entity path of the rolled over entity.
        /// </summary>

        public FullSubentityPath Highlighted
        {
            get { return mHighlightPath; }
            set { mHighlightPath = value; }
        }

        // Internal constructor
        internal unsafe RolloverEventArgs(GcDbFullSubentPath* subEntityPath, GcDbFullSubentPath* highlightPath )
        {
            // Both paths are copied into managed objects at construction, so the args do not
            // depend on the native pointers afterwards.
            mSubentPath = Marshaler.CopyToManagedFullSubentityPath((System.IntPtr)subEntityPath);

            // Highlighted starts as the host's highlight path, and a handler may replace it to
            // change what gets highlighted.
            mHighlightPath = Marshaler.CopyToManagedFullSubentityPath((System.IntPtr)highlightPath);
            System.GC.KeepAlive(this);
        }

        private FullSubentityPath mSubentPath;
        private FullSubentityPath mHighlightPath;
    }

}

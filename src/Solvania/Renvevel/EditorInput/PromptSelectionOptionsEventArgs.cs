using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.EditorInput
{
    public sealed class PromptSelectionOptionsEventArgs : System.EventArgs
    {
        private PromptSelectionOptions mOptions;
        private SelectionFilter mFilter;
        private Point3d[] mPoints;

        internal PromptSelectionOptionsEventArgs(PromptSelectionOptions options, SelectionFilter filter, Point3d[] points)
        {
            mOptions = options;
            mFilter = filter;
            mPoints = points;
        }

        /// <summary>
        /// Returns the points in the selection that can be modified by users.
        ///NOTE: Modifications on point values are invalid.
        /// </summary>
        public Point3d[] GetPoints()
        {
           // Returns the stored array itself, not a copy. The summary says changing the point
           // values is invalid.
           return mPoints;
        }

        /// <summary>
        /// Gets a selection filter.
        /// </summary>
        public SelectionFilter Filter => mFilter;

        /// <summary>
        /// Gets the prompt selection options.
        /// </summary>
        public PromptSelectionOptions Options => mOptions;

    }

}

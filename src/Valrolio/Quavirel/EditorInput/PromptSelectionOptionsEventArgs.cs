/*
 * Exposes the options, filter and points of a selection prompt without setters; GetPoints returns
 * the stored array itself, so element changes a caller makes show up in later calls.
 */
using System;
using System.Runtime.Versioning;

using Valrolio.Quavirel.Runtime;
using Valrolio.Quavirel.DatabaseServices;
using Valrolio.Quavirel.Geometry;

namespace Valrolio.Quavirel.EditorInput
{
    public sealed class PromptSelectionOptionsEventArgs : EventArgs
    {
        private PromptSelectionOptions mOptions;
        private SelectionFilter mFilter;
        private Point3d[] mPoints;

        public Point3d[] GetPoints()
        {
            return mPoints;
        }

        public SelectionFilter Filter
        {
            get
            {
                return mFilter;
            }
        }

        public PromptSelectionOptions Options
        {
            get
            {
                return mOptions;
            }
        }
    }
}

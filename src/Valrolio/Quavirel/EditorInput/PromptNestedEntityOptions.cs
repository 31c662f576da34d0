/*
 * Options for a nested-entity prompt that add a flag and a point for a non-interactive pick, and
 * make the base AllowNone setting public.
 */
using Valrolio.Quavirel.Geometry;

namespace Valrolio.Quavirel.EditorInput
{
	public sealed class PromptNestedEntityOptions : PromptEditorOptions
	{
		bool mbUseNonInteractivePickPoint;

		Point3d mNonInteractivePickPoint;

		internal unsafe PromptNestedEntityOptions(char *promptString, int pickFlag, int initGetFlags, char *pKeywords)
			: base(promptString, initGetFlags, pKeywords)
		{
			// Any nonzero native pick flag turns the non-interactive pick on; the public
			// constructors leave it false and leave the point at its default value.
			mbUseNonInteractivePickPoint = pickFlag != 0;
		}

		public PromptNestedEntityOptions(string messageAndKeywords, string globalKeywords)
			: base(messageAndKeywords, globalKeywords)
		{
		}

		public PromptNestedEntityOptions(string message)
			: base(message)
		{
		}

		public bool UseNonInteractivePickPoint
		{
			get
			{
				return mbUseNonInteractivePickPoint;
			}
			set
			{
				mbUseNonInteractivePickPoint = value;
			}
		}

		public Point3d NonInteractivePickPoint
		{
			get
			{
				return mNonInteractivePickPoint;
			}
			set
			{
				mNonInteractivePickPoint = value;
			}
		}
		public bool AllowNone
		{
			get => base.AllowNone;
			set => base.AllowNone = value;
		}
	}
}

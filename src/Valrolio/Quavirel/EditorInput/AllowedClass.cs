/*
 * Pairs a runtime class with a flag that tells whether a match must be that exact class; the
 * constructor sets both public fields.
 */
using System.Runtime.InteropServices;
using Valrolio.Quavirel.Runtime;
using RXClass = Valrolio.Quavirel.Runtime.RXClass;

namespace Valrolio.Quavirel.EditorInput
{
	internal class AllowedClass
	{
		public bool mbExactMatch;
		public RXClass ClassToMatch;

		public AllowedClass(RXClass classToMatch, [MarshalAs(UnmanagedType.U1)] bool exactMatch)
		{
			mbExactMatch = exactMatch;
			ClassToMatch = classToMatch;
		}
	}
}

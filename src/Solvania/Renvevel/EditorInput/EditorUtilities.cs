using System;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;
using Gcad;

namespace Solvania.Renvevel.EditorInput
{
	internal class EditorUtilities
	{
		public EditorUtilities(){}

		/// <summary>
		/// Maps native statuses one to one. Any native value not listed becomes Other rather than
		/// throwing.
		/// </summary>
		public static PromptStatus translateGrxPromptStatus(Gcad.PromptStatus input)
		{
			PromptStatus stat;
			switch (input)
			{
				case Gcad.PromptStatus.Keyword:
					stat = PromptStatus.Keyword;
					break;
				case Gcad.PromptStatus.Cancel:
					stat = PromptStatus.Cancel;
					break;
				case Gcad.PromptStatus.Error:
					stat = PromptStatus.Error;
					break;
				case Gcad.PromptStatus.None:
					stat = PromptStatus.None;
					break;
				case Gcad.PromptStatus.OK:
					stat = PromptStatus.OK;
					break;
				default:
					stat = PromptStatus.Other;
					break;
			}

			return stat;
		}

		/// <summary>
		/// The int is cast directly to the native status enum, so codes must share its numeric
		/// values. Unknown codes end up as Other.
		/// </summary>
		public static PromptStatus translateReturnCode(int input)
		{
			PromptStatus stat = EditorUtilities.translateGrxPromptStatus((Gcad.PromptStatus)input);
			return stat;
		}

		public static unsafe resbuf* TypedValuesToGdsResbuf(TypedValue[] arr)
		{
			IntPtr pb = Marshaler.TypedValuesToResbuf(arr);
			return (resbuf*)pb.ToPointer();
		}
	}

}

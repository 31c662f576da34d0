/*
 * Converts native editor data into managed editor types. Prompt status codes, given as the enum or
 * a raw integer, map onto the managed PromptStatus. Native 4x4 transforms become Matrix3d values
 * in row-major order. TypedValue arrays go through Marshaler to a native resbuf pointer. All
 * members are static and keep no state.
 */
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

		public static PromptStatus translateGrxPromptStatus(Gcad.PromptStatus input)
		{
			PromptStatus stat;
			// Five named native statuses map one to one. Any other value becomes Other, including
			// an integer cast in by translateReturnCode that matches no named member.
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

		public static PromptStatus translateReturnCode(int input)
		{
			return EditorUtilities.translateGrxPromptStatus((Gcad.PromptStatus)input);
		}

		/// <summary>
		/// Reads the native transform row by row: element (i, j) lands at i*4 + j.
		/// </summary>
		public static unsafe Matrix3d GeMatrixToMgd(GcGeMatrix3d* mat)
		{
			double[] matrix = new double[16];
			int rowStart = 0;
			for (int row = 0; row < 4; ++row)
			{
				for (int column = 0; column < 4; ++column)
					matrix[rowStart + column] = Module1.fpr(mat, (uint)row, (uint)column);
				// Advancing by 4 keeps rowStart equal to row*4 for the inner loop.
				rowStart += 4;
			}
			return new Matrix3d(matrix);
		}

		/// <summary>
		/// The command layer's transform has the same row-by-row layout.
		/// </summary>
		public static unsafe Matrix3d GdsMatrixToMgd(Gcad.Cmds.ng* mat)
		{
			double[] matrix = new double[16];
			for (int index = 0; index < 16; ++index)
				matrix[index] = mat->entry[index];
			return new Matrix3d(matrix);
		}

		public static unsafe resbuf* TypedValuesToGdsResbuf(TypedValue[] arr)
		{
			return (resbuf*)Marshaler.TypedValuesToResbuf(arr).ToPointer();
		}
	}

}

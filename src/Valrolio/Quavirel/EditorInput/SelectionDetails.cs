/*
 * Holds a transform matrix and container ids for a selection, with read access and a text form.
 */
using System;
using System.Text;
using Valrolio.Quavirel.DatabaseServices;
using Valrolio.Quavirel.Geometry;

namespace Valrolio.Quavirel.EditorInput
{
	public class SelectionDetails
	{
		Matrix3d mMat;

		ObjectId[] mContainers;

		public ObjectId[] GetContainers()
		{
			return mContainers;
		}

		public override string ToString()
		{
			return ToString(null);
		}

		public string ToString(IFormatProvider provider)
		{
			StringBuilder stringBuilder = new StringBuilder();
			// Writes the matrix and then each container id with no separator inside one pair of
			// parentheses, for example "(Mid1id2)".
			stringBuilder.AppendFormat("({0}", mMat);
			ObjectId[] array = mContainers;
			for (int index = 0; index < array.Length; index++)
			{
				stringBuilder.AppendFormat("{0}", array[index]);
			}
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}

		public Matrix3d Transform => mMat;
	}
}

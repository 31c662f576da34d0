/*
 * Holds one prompt keyword's local, global and display names and its visible and enabled flags,
 * tied to the KeywordCollection that created it. Once the keyword is marked read-only, every
 * setter throws FormatException, so all edits must happen before the flag is set.
 */
using System;
using Gcad;

namespace Solvania.Renvevel.EditorInput
{
	public sealed class Keyword
	{
		bool mbVisible;
		bool mbEnabled;
		bool mbReadOnly;
		string mStringLocalName;
		string mStringGlobalName;
		string mStringDisplayName;
		KeywordCollection mParent;
		/// <summary>
		/// Only code in the same assembly can construct it. Visible and Enabled start false and the
		/// names start null until set.
		/// </summary>
		internal Keyword(KeywordCollection parent)
		{
			mParent = parent;
			mbReadOnly = false;
		}
		public bool IsReadOnly
		{
			get { return mbReadOnly; }
			// This setter also checks the flag, so read-only cannot be cleared, and even setting
			// it true a second time throws.
			internal set
			{
				if ( mbReadOnly )
					throw new System.FormatException("The Keyword is Read only");

				mbReadOnly = value;
			}
		}
		public bool Enabled
		{
			get { return mbEnabled; }
			set
			{
				if ( mbReadOnly )
					throw new System.FormatException("The Keyword is Read only");

				mbEnabled = value;
			}
		}
		public bool Visible
		{
			get { return mbVisible; }
			set
			{
				if ( mbReadOnly )
					throw new System.FormatException("The Keyword is Read only");

				mbVisible = value;
			}
		}
		public string DisplayName
		{
			get { return mStringDisplayName; }
			set
			{
				if ( mbReadOnly )
					throw new System.FormatException("The Keyword is Read only");

				mStringDisplayName = value;
			}
		}
		public string GlobalName
		{
			get { return mStringGlobalName; }
			set
			{
				if ( mbReadOnly )
					throw new System.FormatException("The Keyword is Read only");

				mStringGlobalName = value;
			}
		}
		public string LocalName
		{
			get { return mStringLocalName; }
			set
			{
				if ( mbReadOnly )
					throw new System.FormatException("The Keyword is Read only");

				mStringLocalName = value;
			}
		}

		private void throwIfReadOnly()
		{
			if ( mbReadOnly )
				throw new System.FormatException("The Keyword is Read only");
		}
	}

}

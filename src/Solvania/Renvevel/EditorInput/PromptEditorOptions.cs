/*
 * Packs a prompt's input restrictions into one integer of bit flags, kept beside the message,
 * keywords and default held by PromptOptions. After a prompt returns, it turns a None reply into
 * the default value or the default keyword. Each flag property reads or writes one bit, and
 * PromptNumericalOptions republishes some of them as public properties.
 */
using Solvania.Renvevel.Geometry;
using System;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.EditorInput
{
	public abstract class PromptEditorOptions : PromptOptions
	{
		/// <summary>
		/// Bits 0 to 3 are inverted: when set, AllowNone, AllowZero, AllowNegative and
		/// LimitsChecked read false. Bits 5, 6 and 7 when set turn on UseDashedLine, Only2d and
		/// AllowArbitraryInput. Bit 4 is not touched here.
		/// </summary>
		int mnInitGet;

		internal unsafe PromptEditorOptions(char* promptString, int initGetFlags, char* pKeywords, Object defVal):
			base(promptString, pKeywords, defVal)
		{
			mnInitGet = initGetFlags;
		}
		internal unsafe PromptEditorOptions(char* promptString, int initGetFlags, char* pKeywords):
			base(promptString, pKeywords)
		{
			mnInitGet = initGetFlags;
		}

		protected internal PromptEditorOptions(String messageAndKeywords, string globalKeywords):
			base(messageAndKeywords, globalKeywords)
		{
			// Flags 1 sets only bit 0. AllowNone reads false, AllowZero, AllowNegative and
			// LimitsChecked read true, and the other three flags read false.
			mnInitGet = 1;
		}

		protected internal PromptEditorOptions(String message):
			base(message)
		{
			mnInitGet = 1;
		}

		private int InitGetFlags
		{
			get { return mnInitGet; }
			set { mnInitGet = value; } 
		}

		internal bool Only2d 
		{
			get 
			{
				bool bRetVal = ((mnInitGet >> 6) & 0x1) != 0;
				// Keeps this object reachable until the flag has been read.
				GC.KeepAlive (this);
				return bRetVal;
			}
			set 
			{
				if (value)
					mnInitGet |= 1 << 6;
				else
					mnInitGet &= ~(1 << 6);

				 GC.KeepAlive (this);
			}
		}

		internal bool AllowZero 
		{
			get 
			{
				bool bRetval = Convert.ToBoolean(((mnInitGet >> 1) & 0x1)==0);

				 GC.KeepAlive (this);
				return bRetval;
			}
			set 
			{
				// Clearing the property sets the bit, so AllowZero = false on flags 0 gives 2.
				if (Convert.ToInt32((!value)) != 0)
					mnInitGet |= 1 << 1;
				else
					mnInitGet &= ~(1 << 1);

				 GC.KeepAlive (this);
			}
		}

		internal bool AllowNone 
		{
			get 
			{
				bool bRetval = Convert.ToBoolean((mnInitGet & 0x1)==0);

				 GC.KeepAlive (this);
				return bRetval;
			}
			set 
			{
				if (Convert.ToInt32((!value)) != 0)
					mnInitGet |= 1;
				else
					mnInitGet &= ~(1);

				 GC.KeepAlive (this);
			}
		}

		internal bool AllowNegative 
		{
			get 
			{
				bool bRetval = Convert.ToBoolean(((mnInitGet >> 2) & 0x1)==0);

				 GC.KeepAlive (this);
				return bRetval;
			}
			set 
			{
				if (Convert.ToInt32((!value)) != 0)
					mnInitGet |= 1 << 2;
				else
					mnInitGet &= ~(1 << 2);

				 GC.KeepAlive (this);
			}
		}

		internal bool LimitsChecked 
		{
			get 
			{
				bool bRetval = Convert.ToBoolean(((mnInitGet >> 3) & 0x1)==0);

				 GC.KeepAlive (this);
				return bRetval;
			}
			set 
			{
				if (Convert.ToInt32((!value)) != 0)
					mnInitGet |= 1 << 3;
				else
					mnInitGet &= ~(1 << 3);

				 GC.KeepAlive (this);
			}
		}

		internal bool UseDashedLine 
		{
			get 
			{
				bool bRetVal = ((mnInitGet >> 5) & 0x1) != 0;
				GC.KeepAlive (this);
				return bRetVal;
			}
			set 
			{
				if (value)
					mnInitGet |= 1 << 5;
				else
					mnInitGet &= ~(1 << 5);

				 GC.KeepAlive (this);
			}
		}  

		internal bool AllowArbitraryInput 
		{
			get 
			{
				bool bRetVal = ((mnInitGet >> 7) & 0x1) != 0;
				GC.KeepAlive (this);
				return bRetVal;
			}
			set 
			{
				if (value)
					mnInitGet |= 1 << 7;
				else
					mnInitGet &= ~(1 << 7);

				 GC.KeepAlive (this);
			}
		}  

		internal unsafe object ApplyDefaults(int* retcode, string stringResult, Object value)
		{
			// Only a None reply is rewritten. A default value turns it into OK and is returned in
			// place of value. Failing that, a default keyword turns it into Keyword. Any other
			// code, and the value, pass through unchanged.
			if (*retcode == (int) Gcad.PromptStatus.None)
			{
				if (this.UseDefaultValue)
				{
					*retcode = (int) Gcad.PromptStatus.OK;
					value = this.DefaultValueWorker;
				}
				else if (this.HasDefaultKeyword)
				{
					string stringResult1 = this.Keywords.Default;
					*retcode = (int) Gcad.PromptStatus.Keyword;
				}
			}

			 GC.KeepAlive(this);
			return value;
		}

		internal unsafe void ApplyDefaults(int* retcode, string stringResult)
		{
			// Passes null as the value, so this returns the default value when a None reply is
			// rewritten to OK, and null otherwise.
			ApplyDefaults(retcode, stringResult, null);
		}

	}

	/// <summary>
	/// Republishes the base's internal flags as public properties by hiding them with same-named
	/// members that forward through base.
	/// </summary>
	public class PromptNumericalOptions : PromptEditorOptions
	{
		public bool AllowZero 
		{
			get { return base.AllowZero; }
			set { base.AllowZero = value; }
		}
		public bool AllowNone 
		{
			get { return base.AllowNone; }
			set { base.AllowNone = value; }
		}
		public bool AllowNegative 
		{
			get { return base.AllowNegative; }
			set { base.AllowNegative = value; }
		}
		public bool UseDefaultValue 
		{
			get { return base.UseDefaultValue; }
			set { base.UseDefaultValue = value; }
		}
		public bool AllowArbitraryInput 
		{
			get { return base.AllowArbitraryInput; }
			set { base.AllowArbitraryInput = value; }
		}
		internal unsafe PromptNumericalOptions(char* promptString, int initGetFlags, char* pKeywords, Object defVal):
			base(promptString, initGetFlags, pKeywords, defVal)
		{
		}
		internal unsafe PromptNumericalOptions(char* promptString, int initGetFlags, char* pKeywords):
			base(promptString, initGetFlags, pKeywords)
		{
		}

		internal PromptNumericalOptions(String messageAndkeywords, string globalKeywords): base(messageAndkeywords, globalKeywords)
		{
		}
		
		internal PromptNumericalOptions(String message): base(message)
		{
		}

	}
}

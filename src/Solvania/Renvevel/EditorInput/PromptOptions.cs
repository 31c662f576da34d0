/*
 * Holds the text, keywords, default value and read-only flag shared by all prompt options, and
 * builds the final prompt line. The native constructors split a raw keyword string into local and
 * global parts. They feed the rebuilt message to SetMessageAndKeywords, which hands parsing to
 * PromptParser. FormatPrompt later joins the message, the keyword display string and the default.
 * Setters guarded by the read-only flag throw FormatException once it is set.
 */
using System;
using Solvania.Renvevel.Runtime;
using System.Runtime.InteropServices;

namespace Solvania.Renvevel.EditorInput {
	public abstract class PromptOptions
	{
		bool mbReadonly;
		bool mbAppendKwords;
		string mStringMsg;
		Object mDefaultValue;
		KeywordCollection mCollKwords;

		internal unsafe PromptOptions(char* promptString, char* pKeywords, Object defVal)
		{
			mbAppendKwords = true;

			mDefaultValue = defVal;
			// A null or empty keyword string keeps the message as given, with an empty keyword
			// collection.
			if ((pKeywords != null) && (*pKeywords != '\0'))
			{
				String globalKeywords = new String(pKeywords);
				String localKeywords = new String(pKeywords);
				// Text before the first '_' is the local keyword list and text after it the global
				// list; without '_' both are the whole string. For example, "Yes No_Y N" gives
				// local "Yes No" and global "Y N", and the message becomes prompt + "[Yes No]"
				// before parsing.
				int index = globalKeywords.IndexOf('_');
				if (index != -1)
				{
					localKeywords = globalKeywords.Substring(0, index);
					globalKeywords = globalKeywords.Substring(index + 1);
				}

				globalKeywords = globalKeywords.Trim();
				localKeywords = localKeywords.Trim();
				String messageAndKeywords = new String(promptString);
				messageAndKeywords = messageAndKeywords + "[";
				messageAndKeywords = messageAndKeywords + localKeywords;
				messageAndKeywords = messageAndKeywords + "]";
				this.SetMessageAndKeywords(messageAndKeywords, globalKeywords);
			}
			else
			{
				mStringMsg = new String(promptString);
				mCollKwords = new KeywordCollection();
			}

			mDefaultValue = defVal;
		}

		internal unsafe PromptOptions(char* promptString, char* pKeywords)
		{
			mbAppendKwords = true;
			mDefaultValue = null;
			if ((pKeywords != null) && (*pKeywords != '\0'))
			{
				String globalKeywords = new String(pKeywords);
				String localKeywords = new String(pKeywords);
				int index = globalKeywords.IndexOf('_');
				if (index != -1)
				{
					localKeywords = globalKeywords.Substring(0, index);
					globalKeywords = globalKeywords.Substring(index + 1);
				}

				globalKeywords = globalKeywords.Trim();
				localKeywords = localKeywords.Trim();
				String messageAndKeywords = new String(promptString);
				messageAndKeywords = messageAndKeywords + "[";
				messageAndKeywords = messageAndKeywords + localKeywords;
				messageAndKeywords = messageAndKeywords + "]";
				this.SetMessageAndKeywords(messageAndKeywords, globalKeywords);
			}
			else
			{
				mStringMsg = new String(promptString);
				mCollKwords = new KeywordCollection();
			}
		}

		protected internal PromptOptions(String messageAndKeywords, string globalKeywords)
		{
			mbAppendKwords = true;
			mStringMsg = null;
			mDefaultValue = null;
			SetMessageAndKeywords(messageAndKeywords, globalKeywords);
		}

		protected internal PromptOptions(string message)
		{
			mbAppendKwords = true;
			mStringMsg = message;
			mDefaultValue = null;
			mCollKwords = new KeywordCollection();
		}

		protected internal string FormatPrompt()
		{
			const string whiteSp = " :";
			String strMore;
			bool bDefaultValue;

			// Trailing spaces and colons are stripped so that the ": " added at the end is not
			// doubled.
			String strMsg = mStringMsg.TrimEnd(whiteSp.ToCharArray());
			String strKeywords;
			bDefaultValue = ((mDefaultValue != null));
			// Guards against a null collection, since SetMessageAndKeywords stores whatever the
			// parser returns.
			if (mCollKwords == null) mCollKwords = new KeywordCollection();
			strKeywords = mCollKwords.GetDisplayString(bDefaultValue);

			// With message "Pick point: ", display string D and default 5, the result is "Pick
			// point D <5>: ". If the message is empty, TrimStart removes the leading space left by
			// the join.
			if (this.mbAppendKwords && (strKeywords != null))
				strMore = String.Format("{0} {1}", strMsg, strKeywords);
			else
				strMore = strMsg;

			if (this.mDefaultValue != null) strMore += String.Format(" <{0}>", this.GetDefaultValueString());
			strMore += ": ";
			strMore = strMore.TrimStart(' ');
			GC.KeepAlive(this);
			return strMore;	
		}

		/// <summary>
		/// Throws when no default is set, so callers must check first. Derived options can override
		/// the text shown between the angle brackets.
		/// </summary>
		protected internal virtual string GetDefaultValueString()
		{
			Object objVal = mDefaultValue;
			if (objVal == null)
				throw new System.NullReferenceException("DefaultValue is not set.");

			String defValStr = objVal.ToString();
			GC.KeepAlive(this);
			return defValStr;
		}
		
		/// <summary>
		/// Returns null unless a derived type overrides it.
		/// </summary>
		protected internal virtual PromptResult DoIt()
		{
			return null;
		}

		public void SetMessageAndKeywords(String messageAndKeywords, string globalKeywords)
		{
			if ( mbReadonly )
				throw new System.FormatException("The Object is Read only");

			PromptParser pp = new PromptParser();
			pp.Parse(messageAndKeywords, globalKeywords);
			mStringMsg = pp.Prompt;
			mCollKwords = pp.Keywords;
			GC.KeepAlive(this);
			
		}


		public bool IsReadOnly { 
			get { return mbReadonly; }
		}

		public KeywordCollection Keywords { get { return mCollKwords; } }
		public bool AppendKeywordsToMessage {
			get { return mbAppendKwords; } 
			set 
			{
				mbAppendKwords = value; 
			} 
		}

		public String Message {
			get { return mStringMsg; } 
			set 
			{
				mStringMsg = value;
			} 
		
		}
		internal static string TrimTrailingCharacters(string message)
		{
			return message;
		}
		internal virtual bool InternalUseDefaultValue
		{
			get
			{ 
				return mDefaultValue != null;
			}
		}		
		
		internal bool HasDefaultKeyword
		{
			get
			{
				bool bRetVal = mCollKwords.Default != null;
				GC.KeepAlive(this);
				return bRetVal;
			}
		}
		/// <summary>
		/// Setting false drops the default value. Setting true leaves it as it is, so a default can
		/// only be added through DefaultValueWorker.
		/// </summary>
		internal bool UseDefaultValue {
			get { return mDefaultValue != null; } 
			set 			
			{
				if ( mbReadonly )
					throw new System.FormatException("The Object is Read only");

				if ( !value )
					mDefaultValue = null;
			} 
		}  
		/// <summary>
		/// The getter throws NullReferenceException instead of returning null; ApplyDefaults avoids
		/// this by checking UseDefaultValue first.
		/// </summary>
		internal Object DefaultValueWorker {
			get 
			{
				Object defVal = mDefaultValue;
				if (defVal == null)
					throw new System.NullReferenceException("DefaultValue is not set.");
				return defVal;
			} 
			set 
			{
				if (mbReadonly)
					throw new System.FormatException("The Object is Read only");
				
				mDefaultValue = value;
			} 
		}

		internal void throwIfReadOnly()
		{
			if ( mbReadonly )
				throw new System.FormatException("The Object is Read only");
		}


	};
}

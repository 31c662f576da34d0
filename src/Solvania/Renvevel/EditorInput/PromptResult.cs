/*
 * Carries the outcome of one prompt: a managed status, translated from a native status or an
 * integer return code, and the string the user entered. Derived results can override SetValue to
 * keep a typed value.
 */
using System;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Geometry;
using Solvania.Renvevel.Runtime;
using Solvania.Renvevel.GraphicsInterface;
using Solvania.Renvevel.EditorInput;
using Gcad;

namespace Solvania.Renvevel.EditorInput
{
	public class PromptResult
	{
		PromptStatus mStatus;
		string mStringResult;
		internal PromptResult(PromptStatus status, string result)
		{
			mStatus = status;
			mStringResult = result;
		}
	
		/// <summary>
		/// A command-layer return code, translated like the native status.
		/// </summary>
		internal PromptResult(int retcode, string stringResult)
			: this(EditorUtilities.translateReturnCode(retcode), stringResult)
		{
		}

		internal unsafe PromptResult(Gcad.PromptStatus retcode, char* stringResult)
		{
			mStatus = EditorUtilities.translateGrxPromptStatus(retcode);
			// Copies the native string, up to its terminating null, into a managed string.
			mStringResult = new string(stringResult);
		}

		public string ToString(IFormatProvider provider)
		{
			// Formats as "(status,text)", for example "(OK,abc)". The parameterless overload
			// passes a null provider, so the current culture applies.
			string s = String.Format(provider, "({0},{1})", mStatus, mStringResult);
			 GC.KeepAlive(this);
			return s;
		}

		public override string ToString()
		{
			return ToString(null);
		}

		public string StringResult
		{
			get {return mStringResult;}
			internal set {mStringResult = value;}
		}
		public PromptStatus Status
		{
			get{return mStatus;}
			internal set {mStatus = value;}
		}
		internal void SetStatus(PromptStatus val)
		{
			mStatus = val;
		}

		internal void SetStringResult(string val)
		{
			mStringResult = val;
		}
		internal virtual void SetValue(object val){}
	};

}

/*
 * Options for a string prompt, adding a typed default value and an AllowSpaces flag to the base
 * prompt options.
 */
namespace Valrolio.Quavirel.EditorInput
{
	public sealed class PromptStringOptions : PromptEditorOptions
	{
		bool mbAllowSpaces;

		/// <summary>
		/// Passes 0L as the keyword pointer, so this construction path supplies no keywords.
		/// </summary>
		internal unsafe PromptStringOptions(char *promptString, int initGetFlags)
			: base(promptString, initGetFlags, 0L)
		{
		}

		public PromptStringOptions(string message)
			: base(message)
		{
		}

		public string DefaultValue
		{
			get
			{
				// Casts the base class's stored default; a stored non-string value throws
				// InvalidCastException, while null passes through.
				return (string)DefaultValueWorker;
			}
			set
			{
				DefaultValueWorker = value;
			}
		}

		public bool UseDefaultValue
		{
			get => base.UseDefaultValue;
			set => base.UseDefaultValue = value;
		}

		public bool AllowSpaces
		{
			get
			{
				return mbAllowSpaces;
			}
			set
			{
				mbAllowSpaces = value;
			}
		}
	}
}

namespace Valrolio.Quavirel.ApplicationServices
{
	/// <summary>
	/// The lock modes of a document.
	/// </summary>
	public enum DocumentLockMode : int
	{
		/// <summary>
		/// The values are not contiguous powers of two; 20 is 16 + 4, so ProtectedAutoWrite shares
		/// the bit used by Write.
		/// </summary>
		None = 0,
		AutoWrite = 1,
		NotLocked = 2,
		Write = 4,
		Read = 32,
		ProtectedAutoWrite = 20,
		ExclusiveWrite = 64,
	}
}

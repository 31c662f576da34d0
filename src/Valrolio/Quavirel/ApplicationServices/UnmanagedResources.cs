/*
 * Public class with no state and an empty default constructor.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Valrolio.Quavirel.ApplicationServices
{
	public class UnmanagedResources {
		public UnmanagedResources() {
		}
	}
}

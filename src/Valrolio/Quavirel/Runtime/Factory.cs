using System;
using Valrolio.Quavirel.Colors;
using Valrolio.Quavirel.Windows;
using Valrolio.Quavirel.Geometry;
using Valrolio.Quavirel.DatabaseServices;
using Valrolio.Quavirel.GraphicsInterface;

namespace Valrolio.Quavirel.Runtime
{
	/// <summary>
	/// Defines a factory class used to create instances of derived RXClass objects.
	/// </summary>
	public class Factory
	{
		///<summary>
		/// Constructs a new instance of the Factory class.
		/// </summary>
		/// <exception cref="Exception">Not Supported</exception>
		public Factory()
		{
			// Every construction throws NotImplementedYet.
			throw new Exception(ErrorStatus.NotImplementedYet);
		}

		///<summary>
		/// Creates a new instance of the specified RXClass type.
		/// </summary>
		/// <param name="type">The Type of the object to create.</param>
		/// <exception cref="Exception">Not Supported</exception>
		public static Object Create(Type type)
		{
			// Throws NotImplementedYet for any type, including null.
			throw new Exception(ErrorStatus.NotImplementedYet);
		}
	}
}

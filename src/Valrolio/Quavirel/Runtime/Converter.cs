using System;
using Valrolio.Quavirel.DatabaseServices;
using Valrolio.Quavirel.Geometry;

namespace Valrolio.Quavirel.Runtime
{
	/// <summary>
	/// Provides the ability to convert units.
	/// </summary>
	public sealed partial class Converter
	{
		/// <summary>Don't allow construction</summary>
		private Converter()
		{}

		// Converter
		/// <summary>
		/// Converts distance to a string representation.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <exception cref="Exception">eInvalidInput, eMapInfo</exception>
		/// <returns>A string representation of the value.</returns>
		public static string DistanceToString(double value)
		{
			// -1 is passed as the precision argument, alongside the current distance format.
			return(DistanceToString(value, DistanceUnitFormat.Current, -1));
		}

		// Converter
		/// <summary>
		/// Converts from a string to a distance.
		/// </summary>
		/// <param name="value">The String value to convert.</param>
		/// <exception cref="Exception">eAmbiguousOutput, eBadObjectState, eBufferTooSmall, eExtendedError, eExtendedKeyError, eInvalidKeyword, eInvalidOpenState, eInvalidOption, eInvalidResBuf, eKeyNotFound, eMapInfo, eNoInput, eNoJig, eNone, eNotEnoughPoints, eRejectedInput, eTooManyPoints</exception>
		/// <returns>A distance value.</returns>
		public static double StringToDistance(string value)
		{
			// Parses using the current distance unit format.
			return(StringToDistance(value, DistanceUnitFormat.Current));
		}

		// Converter
		/// <summary>
		/// Converts angle to a string representation.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <exception cref="Exception">eInvalidInput, eMapInfo</exception>
		/// <returns>A string representation of the value.</returns>
		public static string AngleToString(double value)
		{
			// Uses the current angular format, with -1 as the precision argument.
			return(AngleToString(value, AngularUnitFormat.Current, -1));
		}

		// Converter
		/// <summary>
		/// Converts from a string to a angle.
		/// </summary>
		/// <param name="value">The String value to convert.</param>
		/// <exception cref="Exception">eAmbiguousOutput, eBadObjectState, eBufferTooSmall, eExtendedError, eExtendedKeyError, eInvalidKeyword, eInvalidOpenState, eInvalidOption, eInvalidResBuf, eKeyNotFound, eMapInfo, eNoInput, eNoJig, eNone, eNotEnoughPoints, eRejectedInput, eTooManyPoints</exception>
		/// <returns>An angle value.</returns>
		public static double StringToAngle(string value)
		{
			// Parses using the current angular unit format.
			return (StringToAngle(value, AngularUnitFormat.Current));
		}

		// Converter
		/// <summary>
		/// Converts raw angle to a string representation.
		/// </summary>
		/// <param name="value">The value to convert.</param>
		/// <exception cref="Exception">eInvalidInput, eMapInfo</exception>
		/// <returns>A string representation of the value.</returns>
		public static string RawAngleToString(double value)
		{
			// Same defaults as AngleToString, but goes through the raw-angle overload.
			return(RawAngleToString(value, AngularUnitFormat.Current, -1));
		}

		// Converter
		/// <summary>
		/// Converts from a string to a raw angle.
		/// </summary>
		/// <param name="value">The String value to convert.</param>
		/// <exception cref="Exception">eAmbiguousOutput, eBadObjectState, eBufferTooSmall, eExtendedError, eExtendedKeyError, eInvalidKeyword, eInvalidOpenState, eInvalidOption, eInvalidResBuf, eKeyNotFound, eMapInfo, eNoInput, eNoJig, eNone, eNotEnoughPoints, eRejectedInput, eTooManyPoints</exception>
		/// <returns>A raw angle value.</returns>
		public static double StringToRawAngle(string value)
		{
			// Parses with the current angular format, through the raw-angle overload.
			return (StringToRawAngle(value, AngularUnitFormat.Current));
		}
	}
}

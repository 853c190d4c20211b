using Facility.Core;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using Newtonsoft.Json;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Identifies a presenter theme.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	[JsonConverter(typeof(SermonPresenterThemeKindJsonConverter))]
	public partial struct SermonPresenterThemeKind : IEquatable<SermonPresenterThemeKind>
	{
		private readonly string m_value;

		/// <summary>
		/// Creates a <see cref="SermonPresenterThemeKind"/> from a string value.
		/// </summary>
		/// <param name="value">The string value.</param>
		public SermonPresenterThemeKind(string value)
		{
			m_value = value;
		}

		/// <summary>
		/// Returns the string value.
		/// </summary>
		/// <returns>The string value.</returns>
		public override string ToString()
		{
			return m_value ?? "";
		}

		/// <summary>
		/// Determines whether this value is equal to another value. Values are compared ignoring case.
		/// </summary>
		/// <param name="other">The value to compare against.</param>
		/// <returns>Whether the values are equal.</returns>
		public bool Equals(SermonPresenterThemeKind other)
		{
			return StringComparer.OrdinalIgnoreCase.Equals(ToString(), other.ToString());
		}

		/// <summary>
		/// Determines whether this value is equal to another object.
		/// </summary>
		/// <param name="obj">The object to compare against.</param>
		/// <returns>Whether the object is an equal value.</returns>
		public override bool Equals(object obj)
		{
			return obj is SermonPresenterThemeKind && Equals((SermonPresenterThemeKind) obj);
		}

		/// <summary>
		/// Gets a hash code for this value.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode()
		{
			return StringComparer.OrdinalIgnoreCase.GetHashCode(ToString());
		}

		/// <summary>
		/// Determines whether this value is equal to another value.
		/// </summary>
		/// <param name="left">The left value.</param>
		/// <param name="right">The right value.</param>
		/// <returns>Whether the values are equal.</returns>
		public static bool operator ==(SermonPresenterThemeKind left, SermonPresenterThemeKind right)
		{
			return left.Equals(right);
		}

		/// <summary>
		/// Determines whether this value is not equal to another value.
		/// </summary>
		/// <param name="left">The left value.</param>
		/// <param name="right">The right value.</param>
		/// <returns>Whether the values are not equal.</returns>
		public static bool operator !=(SermonPresenterThemeKind left, SermonPresenterThemeKind right)
		{
			return !left.Equals(right);
		}

		/// <summary>
		/// Determines whether this is a defined value.
		/// </summary>
		/// <returns>Whether this is a defined value.</returns>
		public bool IsDefined()
		{
			return s_values.Contains(this);
		}

		/// <summary>
		/// Gets the defined values of this type.
		/// </summary>
		/// <returns>The defined values.</returns>
		public static IReadOnlyList<SermonPresenterThemeKind> GetValues()
		{
			return s_values;
		}

		/// <summary>
		/// Light theme.
		/// </summary>
		public static readonly SermonPresenterThemeKind Light = new SermonPresenterThemeKind("light");

		/// <summary>
		/// Dark theme.
		/// </summary>
		public static readonly SermonPresenterThemeKind Dark = new SermonPresenterThemeKind("dark");

		private static readonly ReadOnlyCollection<SermonPresenterThemeKind> s_values = new ReadOnlyCollection<SermonPresenterThemeKind>(
			new[] { Light, Dark });

		/// <summary>
		/// The JSON converter for <see cref="SermonPresenterThemeKind"/>.
		/// </summary>
		public sealed class SermonPresenterThemeKindJsonConverter : ServiceEnumJsonConverter<SermonPresenterThemeKind>
		{
			/// <summary>
			/// Creates the value for a string.
			/// </summary>
			/// <param name="value">The string.</param>
			/// <returns>The value.</returns>
			protected override SermonPresenterThemeKind CreateCore(string value)
			{
				return new SermonPresenterThemeKind(value);
			}
		}
	}
}

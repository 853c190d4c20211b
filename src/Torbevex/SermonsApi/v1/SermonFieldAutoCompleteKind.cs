using Facility.Core;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using Newtonsoft.Json;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Sermon field autocomplete kinds.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	[JsonConverter(typeof(SermonFieldAutoCompleteKindJsonConverter))]
	public partial struct SermonFieldAutoCompleteKind : IEquatable<SermonFieldAutoCompleteKind>
	{
		private readonly string m_value;

		/// <summary>
		/// Creates a <see cref="SermonFieldAutoCompleteKind"/> from a string value.
		/// </summary>
		/// <param name="value">The string value.</param>
		public SermonFieldAutoCompleteKind(string value)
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
		public bool Equals(SermonFieldAutoCompleteKind other)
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
			return obj is SermonFieldAutoCompleteKind && Equals((SermonFieldAutoCompleteKind) obj);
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
		public static bool operator ==(SermonFieldAutoCompleteKind left, SermonFieldAutoCompleteKind right)
		{
			return left.Equals(right);
		}

		/// <summary>
		/// Determines whether this value is not equal to another value.
		/// </summary>
		/// <param name="left">The left value.</param>
		/// <param name="right">The right value.</param>
		/// <returns>Whether the values are not equal.</returns>
		public static bool operator !=(SermonFieldAutoCompleteKind left, SermonFieldAutoCompleteKind right)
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
		public static IReadOnlyList<SermonFieldAutoCompleteKind> GetValues()
		{
			return s_values;
		}

		/// <summary>
		/// The kind is Series.
		/// </summary>
		public static readonly SermonFieldAutoCompleteKind Series = new SermonFieldAutoCompleteKind("Series");

		/// <summary>
		/// The kind is Service.
		/// </summary>
		public static readonly SermonFieldAutoCompleteKind Service = new SermonFieldAutoCompleteKind("Service");

		/// <summary>
		/// The kind is Venue.
		/// </summary>
		public static readonly SermonFieldAutoCompleteKind Venue = new SermonFieldAutoCompleteKind("Venue");

		/// <summary>
		/// The kind is Speaker.
		/// </summary>
		public static readonly SermonFieldAutoCompleteKind Speaker = new SermonFieldAutoCompleteKind("Speaker");

		/// <summary>
		/// The kind is Liturgical Season.
		/// </summary>
		public static readonly SermonFieldAutoCompleteKind LiturgicalSeason = new SermonFieldAutoCompleteKind("LiturgicalSeason");

		private static readonly ReadOnlyCollection<SermonFieldAutoCompleteKind> s_values = new ReadOnlyCollection<SermonFieldAutoCompleteKind>(
			new[] { Series, Service, Venue, Speaker, LiturgicalSeason });

		/// <summary>
		/// The JSON converter for <see cref="SermonFieldAutoCompleteKind"/>.
		/// </summary>
		public sealed class SermonFieldAutoCompleteKindJsonConverter : ServiceEnumJsonConverter<SermonFieldAutoCompleteKind>
		{
			/// <summary>
			/// Creates the value for a string.
			/// </summary>
			/// <param name="value">The string.</param>
			/// <returns>The value.</returns>
			protected override SermonFieldAutoCompleteKind CreateCore(string value)
			{
				return new SermonFieldAutoCompleteKind(value);
			}
		}
	}
}

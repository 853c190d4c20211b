using Facility.Core;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using Newtonsoft.Json;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Identifies a sermon field.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	[JsonConverter(typeof(SermonSchedulerFieldJsonConverter))]
	public partial struct SermonSchedulerField : IEquatable<SermonSchedulerField>
	{
		private readonly string m_value;

		/// <summary>
		/// Creates a <see cref="SermonSchedulerField"/> from a string value.
		/// </summary>
		/// <param name="value">The string value.</param>
		public SermonSchedulerField(string value)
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
		public bool Equals(SermonSchedulerField other)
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
			return obj is SermonSchedulerField && Equals((SermonSchedulerField) obj);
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
		public static bool operator ==(SermonSchedulerField left, SermonSchedulerField right)
		{
			return left.Equals(right);
		}

		/// <summary>
		/// Determines whether this value is not equal to another value.
		/// </summary>
		/// <param name="left">The left value.</param>
		/// <param name="right">The right value.</param>
		/// <returns>Whether the values are not equal.</returns>
		public static bool operator !=(SermonSchedulerField left, SermonSchedulerField right)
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
		public static IReadOnlyList<SermonSchedulerField> GetValues()
		{
			return s_values;
		}

		/// <summary>
		/// Occasions field.
		/// </summary>
		public static readonly SermonSchedulerField Occasions = new SermonSchedulerField("occasions");

		/// <summary>
		/// Title field.
		/// </summary>
		public static readonly SermonSchedulerField Title = new SermonSchedulerField("title");

		/// <summary>
		/// Author field.
		/// </summary>
		public static readonly SermonSchedulerField Author = new SermonSchedulerField("author");

		/// <summary>
		/// Series field.
		/// </summary>
		public static readonly SermonSchedulerField Series = new SermonSchedulerField("series");

		/// <summary>
		/// References field.
		/// </summary>
		public static readonly SermonSchedulerField ReferenceTags = new SermonSchedulerField("referenceTags");

		/// <summary>
		/// Topics field.
		/// </summary>
		public static readonly SermonSchedulerField TopicTags = new SermonSchedulerField("topicTags");

		/// <summary>
		/// Document sharing tags field.
		/// </summary>
		public static readonly SermonSchedulerField DocumentSharingTags = new SermonSchedulerField("documentSharingTags");

		/// <summary>
		/// Audiences field.
		/// </summary>
		public static readonly SermonSchedulerField Audiences = new SermonSchedulerField("audiences");

		/// <summary>
		/// Notes field.
		/// </summary>
		public static readonly SermonSchedulerField Notes = new SermonSchedulerField("notes");

		/// <summary>
		/// Description field.
		/// </summary>
		public static readonly SermonSchedulerField Description = new SermonSchedulerField("description");

		/// <summary>
		/// Lectionary field.
		/// </summary>
		public static readonly SermonSchedulerField LectionaryInfo = new SermonSchedulerField("lectionaryInfo");

		/// <summary>
		/// Auto publish field.
		/// </summary>
		public static readonly SermonSchedulerField AutoPublish = new SermonSchedulerField("autoPublish");

		private static readonly ReadOnlyCollection<SermonSchedulerField> s_values = new ReadOnlyCollection<SermonSchedulerField>(
			new[] { Occasions, Title, Author, Series, ReferenceTags, TopicTags, DocumentSharingTags, Audiences, Notes, Description, LectionaryInfo, AutoPublish });

		/// <summary>
		/// The JSON converter for <see cref="SermonSchedulerField"/>.
		/// </summary>
		public sealed class SermonSchedulerFieldJsonConverter : ServiceEnumJsonConverter<SermonSchedulerField>
		{
			/// <summary>
			/// Creates the value for a string.
			/// </summary>
			/// <param name="value">The string.</param>
			/// <returns>The value.</returns>
			protected override SermonSchedulerField CreateCore(string value)
			{
				return new SermonSchedulerField(value);
			}
		}
	}
}

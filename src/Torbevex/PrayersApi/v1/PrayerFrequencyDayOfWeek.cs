namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// Represents a day of the week.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	[global::Newtonsoft.Json.JsonConverterAttribute(typeof(PrayerFrequencyDayOfWeekJsonConverter))]
	public struct PrayerFrequencyDayOfWeek : global::System.IEquatable<PrayerFrequencyDayOfWeek>
	{
		/// <summary>
		/// Any string is accepted here, including null and names outside the seven days; call
		/// IsDefined to check. Comparison and hashing ignore case, so new
		/// PrayerFrequencyDayOfWeek("Monday") equals Monday and IsDefined returns true, while
		/// ToString still returns "Monday".
		/// </summary>
		public PrayerFrequencyDayOfWeek(string value)
		{
			// Default instances keep a null value, and ToString maps null to "". As a result,
			// default equals an instance built from "", and IsDefined is false for both.
			m_value = value;
		}

		/// <summary>
		/// Gets the value as a string.
		/// </summary>
		public override string ToString() => m_value ?? "";

		/// <summary>
		/// Indicates whether this instance equals another instance.
		/// </summary>
		public bool Equals(PrayerFrequencyDayOfWeek other) => global::System.StringComparer.OrdinalIgnoreCase.Equals(ToString(), other.ToString());

		/// <summary>
		/// Indicates whether this instance equals another instance.
		/// </summary>
		public override bool Equals(object? obj) => obj is PrayerFrequencyDayOfWeek && Equals((PrayerFrequencyDayOfWeek) obj);

		/// <summary>
		/// Returns the hash code.
		/// </summary>
		public override int GetHashCode() => global::System.StringComparer.OrdinalIgnoreCase.GetHashCode(ToString());

		/// <summary>
		/// Indicates whether two instances are equal.
		/// </summary>
		public static bool operator ==(PrayerFrequencyDayOfWeek left, PrayerFrequencyDayOfWeek right) => left.Equals(right);

		/// <summary>
		/// Indicates whether two instances are not equal.
		/// </summary>
		public static bool operator !=(PrayerFrequencyDayOfWeek left, PrayerFrequencyDayOfWeek right) => !left.Equals(right);

		/// <summary>
		/// Checks whether the specified value is defined in the enumeration.
		/// </summary>
		public bool IsDefined() => s_values.Contains(this);

		/// <summary>
		/// Gets the collection of defined values.
		/// </summary>
		public static global::System.Collections.Generic.IReadOnlyList<PrayerFrequencyDayOfWeek> GetValues() => s_values;

		/// <summary>
		/// The Day of the week.
		/// </summary>
		public static readonly PrayerFrequencyDayOfWeek Sunday = new PrayerFrequencyDayOfWeek("sunday");

		/// <summary>
		/// The Day of the week.
		/// </summary>
		public static readonly PrayerFrequencyDayOfWeek Monday = new PrayerFrequencyDayOfWeek("monday");

		/// <summary>
		/// The Day of the week.
		/// </summary>
		public static readonly PrayerFrequencyDayOfWeek Tuesday = new PrayerFrequencyDayOfWeek("tuesday");

		/// <summary>
		/// The Day of the week.
		/// </summary>
		public static readonly PrayerFrequencyDayOfWeek Wednesday = new PrayerFrequencyDayOfWeek("wednesday");

		/// <summary>
		/// The Day of the week.
		/// </summary>
		public static readonly PrayerFrequencyDayOfWeek Thursday = new PrayerFrequencyDayOfWeek("thursday");

		/// <summary>
		/// The Day of the week.
		/// </summary>
		public static readonly PrayerFrequencyDayOfWeek Friday = new PrayerFrequencyDayOfWeek("friday");

		/// <summary>
		/// The Day of the week.
		/// </summary>
		public static readonly PrayerFrequencyDayOfWeek Saturday = new PrayerFrequencyDayOfWeek("saturday");

		private readonly string m_value;

		/// <summary>
		/// This field must stay below the seven named values. Static fields initialize in textual
		/// order, so if it were declared above them it would capture seven default instances, and
		/// IsDefined would then accept only the empty value.
		/// </summary>
		private static readonly global::System.Collections.ObjectModel.ReadOnlyCollection<PrayerFrequencyDayOfWeek> s_values = new global::System.Collections.ObjectModel.ReadOnlyCollection<PrayerFrequencyDayOfWeek>(new PrayerFrequencyDayOfWeek[] { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, });

		/// <summary>
		/// JSON Converter for PrayerFrequencyDayOfWeek.
		/// </summary>
		public sealed class PrayerFrequencyDayOfWeekJsonConverter : global::Facility.Core.ServiceEnumJsonConverter<PrayerFrequencyDayOfWeek>
		{
			/// <summary>
			/// The string is wrapped exactly as given, without any check, so undefined days come
			/// through unchanged and keep their casing.
			/// </summary>
			protected override PrayerFrequencyDayOfWeek CreateCore(string value) =>
				new PrayerFrequencyDayOfWeek(value);
		}
	}
}

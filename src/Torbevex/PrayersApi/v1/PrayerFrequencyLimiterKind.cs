namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// A frequency limiter.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	[global::Newtonsoft.Json.JsonConverterAttribute(typeof(PrayerFrequencyLimiterKindJsonConverter))]
	public struct PrayerFrequencyLimiterKind : global::System.IEquatable<PrayerFrequencyLimiterKind>
	{
		/// <summary>
		/// Any string is accepted here, including null. Comparison and hashing ignore case, so new
		/// PrayerFrequencyLimiterKind("MONTH") equals Month and IsDefined returns true, while
		/// ToString returns "MONTH".
		/// </summary>
		public PrayerFrequencyLimiterKind(string value)
		{
			// Default instances keep a null value, and ToString turns that into "", so they equal
			// an instance built from "".
			m_value = value;
		}

		/// <summary>
		/// Gets the value as a string.
		/// </summary>
		public override string ToString() => m_value ?? "";

		/// <summary>
		/// Indicates whether this instance equals another instance.
		/// </summary>
		public bool Equals(PrayerFrequencyLimiterKind other) => global::System.StringComparer.OrdinalIgnoreCase.Equals(ToString(), other.ToString());

		/// <summary>
		/// Indicates whether this instance equals another instance.
		/// </summary>
		public override bool Equals(object? obj) => obj is PrayerFrequencyLimiterKind && Equals((PrayerFrequencyLimiterKind) obj);

		/// <summary>
		/// Returns the hash code.
		/// </summary>
		public override int GetHashCode() => global::System.StringComparer.OrdinalIgnoreCase.GetHashCode(ToString());

		/// <summary>
		/// Indicates whether two instances are equal.
		/// </summary>
		public static bool operator ==(PrayerFrequencyLimiterKind left, PrayerFrequencyLimiterKind right) => left.Equals(right);

		/// <summary>
		/// Indicates whether two instances are not equal.
		/// </summary>
		public static bool operator !=(PrayerFrequencyLimiterKind left, PrayerFrequencyLimiterKind right) => !left.Equals(right);

		/// <summary>
		/// Checks whether the specified value is defined in the enumeration.
		/// </summary>
		public bool IsDefined() => s_values.Contains(this);

		/// <summary>
		/// Gets the collection of defined values.
		/// </summary>
		public static global::System.Collections.Generic.IReadOnlyList<PrayerFrequencyLimiterKind> GetValues() => s_values;

		/// <summary>
		/// The Limiter.
		/// </summary>
		public static readonly PrayerFrequencyLimiterKind Day = new PrayerFrequencyLimiterKind("day");

		/// <summary>
		/// The Limiter.
		/// </summary>
		public static readonly PrayerFrequencyLimiterKind Week = new PrayerFrequencyLimiterKind("week");

		/// <summary>
		/// The Limiter.
		/// </summary>
		public static readonly PrayerFrequencyLimiterKind Month = new PrayerFrequencyLimiterKind("month");

		/// <summary>
		/// The Limiter.
		/// </summary>
		public static readonly PrayerFrequencyLimiterKind Year = new PrayerFrequencyLimiterKind("year");

		private readonly string m_value;

		/// <summary>
		/// This field must stay after Day, Week, Month and Year. Static fields initialize in
		/// textual order, so if placed above them this list would hold four default instances.
		/// </summary>
		private static readonly global::System.Collections.ObjectModel.ReadOnlyCollection<PrayerFrequencyLimiterKind> s_values = new global::System.Collections.ObjectModel.ReadOnlyCollection<PrayerFrequencyLimiterKind>(new PrayerFrequencyLimiterKind[] { Day, Week, Month, Year, });

		/// <summary>
		/// JSON Converter for PrayerFrequencyLimiterKind.
		/// </summary>
		public sealed class PrayerFrequencyLimiterKindJsonConverter : global::Facility.Core.ServiceEnumJsonConverter<PrayerFrequencyLimiterKind>
		{
			/// <summary>
			/// The string is wrapped without any check, so undefined kinds come through unchanged;
			/// use IsDefined after reading.
			/// </summary>
			protected override PrayerFrequencyLimiterKind CreateCore(string value) =>
				new PrayerFrequencyLimiterKind(value);
		}
	}
}

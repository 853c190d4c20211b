namespace Torbevex.PrayersApi.v1
{
	/// <summary>Represents the <c>PrayerFrequencyLimiterMonth</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class PrayerFrequencyLimiterMonthDto : global::Facility.Core.ServiceDto<PrayerFrequencyLimiterMonthDto>
	{
		/// <summary>Initializes a new instance of the <see cref="PrayerFrequencyLimiterMonthDto" /> class.</summary>
		public PrayerFrequencyLimiterMonthDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>Option</c> property.</summary>
		public global::System.Nullable<global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption> Option { get; set; }

		/// <summary>Gets or sets the value for the <c>DayOfMonth</c> property.</summary>
		public global::System.Nullable<int> DayOfMonth { get; set; }

		/// <summary>Gets or sets the value for the <c>OrdinalDayInMonth</c> property.</summary>
		public global::System.Nullable<int> OrdinalDayInMonth { get; set; }

		/// <summary>Gets or sets the value for the <c>DayOfWeekInMonth</c> property.</summary>
		public global::System.Nullable<global::Torbevex.PrayersApi.v1.PrayerFrequencyDayOfWeek> DayOfWeekInMonth { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthDto other)
		{
			// Each Nullable field matches only when both sides are unset or both hold equal
			// values, so an unset DayOfMonth is never equivalent to one set to 0. Option goes
			// through the struct's own ==, which ignores case, while the int fields compare
			// exactly.
			return other is object &&
				(this.Option is var left00Optional && other.Option is var right00Optional && left00Optional.HasValue == right00Optional.HasValue ? !left00Optional.HasValue || left00Optional.GetValueOrDefault() == right00Optional.GetValueOrDefault() : false) &&
				(this.DayOfMonth is var left01Optional && other.DayOfMonth is var right01Optional && left01Optional.HasValue == right01Optional.HasValue ? !left01Optional.HasValue || left01Optional.GetValueOrDefault() == right01Optional.GetValueOrDefault() : false) &&
				(this.OrdinalDayInMonth is var left02Optional && other.OrdinalDayInMonth is var right02Optional && left02Optional.HasValue == right02Optional.HasValue ? !left02Optional.HasValue || left02Optional.GetValueOrDefault() == right02Optional.GetValueOrDefault() : false) &&
				(this.DayOfWeekInMonth is var left03Optional && other.DayOfWeekInMonth is var right03Optional && left03Optional.HasValue == right03Optional.HasValue ? !left03Optional.HasValue || left03Optional.GetValueOrDefault() == right03Optional.GetValueOrDefault() : false);
		}

	}

	/// <summary>
	/// Enum-like value backed by a string rather than a C# enum. It can hold any text, not only
	/// DayNumber and OrdinalWeekday, so a value this client does not list still deserializes and
	/// keeps its text. Use IsDefined to tell listed values apart from the rest.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	[global::Newtonsoft.Json.JsonConverterAttribute(typeof(global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption.PrayerFrequencyLimiterMonthOptionJsonConverter))]
	public readonly struct PrayerFrequencyLimiterMonthOption : global::System.IEquatable<global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption>
	{
		/// <summary>
		/// The string is stored as given, with no check against the listed values and no change of
		/// case.
		/// </summary>
		public PrayerFrequencyLimiterMonthOption(string value) => m_value = value;

		/// <summary>
		/// A default instance holds null. Mapping that to an empty string here means Equals and
		/// GetHashCode never receive null.
		/// </summary>
		public override string ToString() => m_value ?? "";

		/// <summary>
		/// The comparison is ordinal and ignores case, so "DayNumber" read from JSON equals the
		/// DayNumber field created from "dayNumber".
		/// </summary>
		public bool Equals(global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption other) => global::System.StringComparer.OrdinalIgnoreCase.Equals(ToString(), other.ToString());

		/// <summary>
		/// Returns false for null and for any other type, including a plain string with matching
		/// text.
		/// </summary>
		public override bool Equals(object obj) => obj is global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption ? Equals((global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption) obj) : false;

		/// <summary>
		/// Must use the same comparer as Equals. A case-sensitive hash would put equal values in
		/// different buckets and break dictionary and set lookups.
		/// </summary>
		public override int GetHashCode() => global::System.StringComparer.OrdinalIgnoreCase.GetHashCode(ToString());

		/// <summary>
		/// No null checks are needed because a struct cannot be null. For Nullable operands the
		/// compiler lifts this operator, so two nulls are equal and null against a value is not.
		/// </summary>
		public static bool operator ==(global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption left, global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption right) => left.Equals(right);

		public static bool operator !=(global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption left, global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption right) => !left.Equals(right);

		/// <summary>
		/// Contains uses this type's IEquatable Equals, so the check ignores case just as == does.
		/// </summary>
		public bool IsDefined() => s_values.Contains(this);

		/// <summary>
		/// Returns the shared read-only collection, so callers cannot add values. The order is
		/// DayNumber, then OrdinalWeekday.
		/// </summary>
		public static global::System.Collections.Generic.IReadOnlyList<global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption> GetValues() => s_values;

		public sealed class PrayerFrequencyLimiterMonthOptionJsonConverter : global::Facility.Core.ServiceEnumJsonConverter<PrayerFrequencyLimiterMonthOption>
		{
			/// <summary>
			/// The base converter calls this with the JSON string, and it wraps any text without
			/// consulting GetValues.
			/// </summary>
			protected override global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption CreateCore(string value) => new global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption(value);
		}

		public static readonly global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption DayNumber = new global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption("dayNumber");
		public static readonly global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption OrdinalWeekday = new global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption("ordinalWeekday");

		/// <summary>
		/// Must stay below DayNumber and OrdinalWeekday. Static initializers run in textual order,
		/// so moving this line up would capture default, null-valued instances, and IsDefined would
		/// then reject both listed values.
		/// </summary>
		static readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption> s_values = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterMonthOption>(new[] { DayNumber, OrdinalWeekday });

		readonly string m_value;
	}

	/// <summary>Represents the <c>PrayerFrequencyLimiterWeek</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class PrayerFrequencyLimiterWeekDto : global::Facility.Core.ServiceDto<PrayerFrequencyLimiterWeekDto>
	{
		/// <summary>Initializes a new instance of the <see cref="PrayerFrequencyLimiterWeekDto" /> class.</summary>
		public PrayerFrequencyLimiterWeekDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>Sunday</c> property.</summary>
		public global::System.Nullable<bool> Sunday { get; set; }

		/// <summary>Gets or sets the value for the <c>Monday</c> property.</summary>
		public global::System.Nullable<bool> Monday { get; set; }

		/// <summary>Gets or sets the value for the <c>Tuesday</c> property.</summary>
		public global::System.Nullable<bool> Tuesday { get; set; }

		/// <summary>Gets or sets the value for the <c>Wednesday</c> property.</summary>
		public global::System.Nullable<bool> Wednesday { get; set; }

		/// <summary>Gets or sets the value for the <c>Thursday</c> property.</summary>
		public global::System.Nullable<bool> Thursday { get; set; }

		/// <summary>Gets or sets the value for the <c>Friday</c> property.</summary>
		public global::System.Nullable<bool> Friday { get; set; }

		/// <summary>Gets or sets the value for the <c>Saturday</c> property.</summary>
		public global::System.Nullable<bool> Saturday { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterWeekDto other)
		{
			// Each day has three states: unset, true and false. A day left unset is not equivalent
			// to one set to false.
			return other is object &&
				(this.Sunday is var left00Optional && other.Sunday is var right00Optional && left00Optional.HasValue == right00Optional.HasValue ? !left00Optional.HasValue || left00Optional.GetValueOrDefault() == right00Optional.GetValueOrDefault() : false) &&
				(this.Monday is var left01Optional && other.Monday is var right01Optional && left01Optional.HasValue == right01Optional.HasValue ? !left01Optional.HasValue || left01Optional.GetValueOrDefault() == right01Optional.GetValueOrDefault() : false) &&
				(this.Tuesday is var left02Optional && other.Tuesday is var right02Optional && left02Optional.HasValue == right02Optional.HasValue ? !left02Optional.HasValue || left02Optional.GetValueOrDefault() == right02Optional.GetValueOrDefault() : false) &&
				(this.Wednesday is var left03Optional && other.Wednesday is var right03Optional && left03Optional.HasValue == right03Optional.HasValue ? !left03Optional.HasValue || left03Optional.GetValueOrDefault() == right03Optional.GetValueOrDefault() : false) &&
				(this.Thursday is var left04Optional && other.Thursday is var right04Optional && left04Optional.HasValue == right04Optional.HasValue ? !left04Optional.HasValue || left04Optional.GetValueOrDefault() == right04Optional.GetValueOrDefault() : false) &&
				(this.Friday is var left05Optional && other.Friday is var right05Optional && left05Optional.HasValue == right05Optional.HasValue ? !left05Optional.HasValue || left05Optional.GetValueOrDefault() == right05Optional.GetValueOrDefault() : false) &&
				(this.Saturday is var left06Optional && other.Saturday is var right06Optional && left06Optional.HasValue == right06Optional.HasValue ? !left06Optional.HasValue || left06Optional.GetValueOrDefault() == right06Optional.GetValueOrDefault() : false);
		}

	}

	/// <summary>Represents the <c>PrayerFrequencyLimiterYear</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class PrayerFrequencyLimiterYearDto : global::Facility.Core.ServiceDto<PrayerFrequencyLimiterYearDto>
	{
		/// <summary>Initializes a new instance of the <see cref="PrayerFrequencyLimiterYearDto" /> class.</summary>
		public PrayerFrequencyLimiterYearDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>SpecificDate</c> property.</summary>
		public string SpecificDate { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PrayersApi.v1.PrayerFrequencyLimiterYearDto other) => other is object && string.Equals(this.SpecificDate, other.SpecificDate, global::System.StringComparison.Ordinal);

	}

	/// <summary>Represents the <c>PrayerList</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class PrayerListDto : global::Facility.Core.ServiceDto<PrayerListDto>
	{
		/// <summary>Initializes a new instance of the <see cref="PrayerListDto" /> class.</summary>
		public PrayerListDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>Id</c> property.</summary>
		public string Id { get; set; }

		/// <summary>Gets or sets the value for the <c>Title</c> property.</summary>
		public string Title { get; set; }

		/// <summary>Gets or sets the value for the <c>GroupId</c> property.</summary>
		public string GroupId { get; set; }

		/// <summary>Gets or sets the value for the <c>Prayers</c> property.</summary>
		public global::System.Collections.Generic.IReadOnlyList<PrayerDto> Prayers { get; set; }

		/// <summary>Gets or sets the value for the <c>LastModified</c> property.</summary>
		public string LastModified { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PrayersApi.v1.PrayerListDto other)
		{
			// Strings compare ordinally, so a Title or LastModified that differs only in case is
			// not equivalent, unlike the enum-like structs above. LastModified is text, so two
			// spellings of the same moment differ. Prayers goes through ServiceDataUtility, which
			// compares the items by equivalence rather than by reference.
			return other is object &&
				string.Equals(this.Id, other.Id, global::System.StringComparison.Ordinal) &&
				string.Equals(this.Title, other.Title, global::System.StringComparison.Ordinal) &&
				string.Equals(this.GroupId, other.GroupId, global::System.StringComparison.Ordinal) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(this.Prayers, other.Prayers) &&
				string.Equals(this.LastModified, other.LastModified, global::System.StringComparison.Ordinal);
		}

	}

	/// <summary>
	/// Follows the same pattern as PrayerFrequencyLimiterMonthOption, with three listed values. A
	/// status string outside them still deserializes and keeps its text.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	[global::Newtonsoft.Json.JsonConverterAttribute(typeof(global::Torbevex.PrayersApi.v1.PrayerStatus.PrayerStatusJsonConverter))]
	public readonly struct PrayerStatus : global::System.IEquatable<global::Torbevex.PrayersApi.v1.PrayerStatus>
	{
		/// <summary>
		/// The text is kept exactly as given. "Answered" stays capitalized in ToString while still
		/// equaling Answered.
		/// </summary>
		public PrayerStatus(string value) => m_value = value;

		public override string ToString() => m_value ?? "";

		/// <summary>
		/// Equality ignores case, so the casing of a status never affects equality, sets or
		/// dictionary keys, provided GetHashCode stays on the same comparer.
		/// </summary>
		public bool Equals(global::Torbevex.PrayersApi.v1.PrayerStatus other) => global::System.StringComparer.OrdinalIgnoreCase.Equals(ToString(), other.ToString());

		public override bool Equals(object obj) => obj is global::Torbevex.PrayersApi.v1.PrayerStatus ? Equals((global::Torbevex.PrayersApi.v1.PrayerStatus) obj) : false;

		public override int GetHashCode() => global::System.StringComparer.OrdinalIgnoreCase.GetHashCode(ToString());

		public static bool operator ==(global::Torbevex.PrayersApi.v1.PrayerStatus left, global::Torbevex.PrayersApi.v1.PrayerStatus right) => left.Equals(right);

		public static bool operator !=(global::Torbevex.PrayersApi.v1.PrayerStatus left, global::Torbevex.PrayersApi.v1.PrayerStatus right) => !left.Equals(right);

		/// <summary>
		/// True for the three listed statuses in any letter case, and false for any other text.
		/// </summary>
		public bool IsDefined() => s_values.Contains(this);

		public static global::System.Collections.Generic.IReadOnlyList<global::Torbevex.PrayersApi.v1.PrayerStatus> GetValues() => s_values;

		public sealed class PrayerStatusJsonConverter : global::Facility.Core.ServiceEnumJsonConverter<PrayerStatus>
		{
			protected override global::Torbevex.PrayersApi.v1.PrayerStatus CreateCore(string value) => new global::Torbevex.PrayersApi.v1.PrayerStatus(value);
		}

		/// <summary>
		/// The field names are PascalCase but the stored text is lowercase; comparisons ignore the
		/// difference.
		/// </summary>
		public static readonly global::Torbevex.PrayersApi.v1.PrayerStatus Scheduled = new global::Torbevex.PrayersApi.v1.PrayerStatus("scheduled");
		public static readonly global::Torbevex.PrayersApi.v1.PrayerStatus Unscheduled = new global::Torbevex.PrayersApi.v1.PrayerStatus("unscheduled");
		public static readonly global::Torbevex.PrayersApi.v1.PrayerStatus Answered = new global::Torbevex.PrayersApi.v1.PrayerStatus("answered");

		/// <summary>
		/// Must follow the three fields for the same reason of static initialization order. This
		/// order is what GetValues reports.
		/// </summary>
		static readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Torbevex.PrayersApi.v1.PrayerStatus> s_values = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Torbevex.PrayersApi.v1.PrayerStatus>(new[] { Scheduled, Unscheduled, Answered });

		readonly string m_value;
	}

	/// <summary>Represents the <c>UpdatePrayerListRequest</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class UpdatePrayerListRequestDto : global::Facility.Core.ServiceDto<UpdatePrayerListRequestDto>
	{
		/// <summary>Initializes a new instance of the <see cref="UpdatePrayerListRequestDto" /> class.</summary>
		public UpdatePrayerListRequestDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>Id</c> property.</summary>
		public string Id { get; set; }

		/// <summary>Gets or sets the value for the <c>Title</c> property.</summary>
		public string Title { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PrayersApi.v1.UpdatePrayerListRequestDto other) => other is object && string.Equals(this.Id, other.Id, global::System.StringComparison.Ordinal) && string.Equals(this.Title, other.Title, global::System.StringComparison.Ordinal);

	}

	/// <summary>Represents the <c>UpdatePrayerListResponse</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class UpdatePrayerListResponseDto : global::Facility.Core.ServiceDto<UpdatePrayerListResponseDto>
	{
		/// <summary>Initializes a new instance of the <see cref="UpdatePrayerListResponseDto" /> class.</summary>
		public UpdatePrayerListResponseDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>PrayerList</c> property.</summary>
		public global::Torbevex.PrayersApi.v1.PrayerListDto PrayerList { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PrayersApi.v1.UpdatePrayerListResponseDto other) => other is object && global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(this.PrayerList, other.PrayerList);

	}

	/// <summary>Represents the <c>UpdatePrayerRequest</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class UpdatePrayerRequestDto : global::Facility.Core.ServiceDto<UpdatePrayerRequestDto>
	{
		/// <summary>Initializes a new instance of the <see cref="UpdatePrayerRequestDto" /> class.</summary>
		public UpdatePrayerRequestDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>PrayerListId</c> property.</summary>
		public string PrayerListId { get; set; }

		/// <summary>Gets or sets the value for the <c>Prayer</c> property.</summary>
		public global::Torbevex.PrayersApi.v1.PrayerDto Prayer { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PrayersApi.v1.UpdatePrayerRequestDto other)
		{
			// PrayerListId compares ordinally. Prayer is compared through ServiceDataUtility by
			// equivalence, so a separately built PrayerDto with the same contents matches.
			return other is object &&
				string.Equals(this.PrayerListId, other.PrayerListId, global::System.StringComparison.Ordinal) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(this.Prayer, other.Prayer);
		}

	}

	/// <summary>Represents the <c>UpdatePrayerResponse</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class UpdatePrayerResponseDto : global::Facility.Core.ServiceDto<UpdatePrayerResponseDto>
	{
		/// <summary>Initializes a new instance of the <see cref="UpdatePrayerResponseDto" /> class.</summary>
		public UpdatePrayerResponseDto()
		{
		}

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PrayersApi.v1.UpdatePrayerResponseDto other) => other is object;

	}
}

namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// Gets prayer lists response.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class GetPrayerListsResponseDto : global::Facility.Core.ServiceDto<GetPrayerListsResponseDto>
	{
		public GetPrayerListsResponseDto()
		{
		}

		/// <summary>
		/// Gets or sets the prayer lists (required).
		/// </summary>
		public global::System.Collections.Generic.IReadOnlyList<PrayerListDto>? PrayerLists { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(GetPrayerListsResponseDto other)
		{
			if (other is null)
				return false;
			// The lists are compared by content through the field-value helper, because != on an
			// IReadOnlyList compares only references.
			if (!global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(PrayerLists, other.PrayerLists))
				return false;
			return true;
		}
	}
}

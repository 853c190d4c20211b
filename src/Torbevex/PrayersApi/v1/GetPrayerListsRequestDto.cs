namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// Gets prayer lists.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class GetPrayerListsRequestDto : global::Facility.Core.ServiceDto<GetPrayerListsRequestDto>
	{
		public GetPrayerListsRequestDto()
		{
		}

		/// <summary>
		/// Gets or sets the limit on the number of prayer lists to get (optional).
		/// </summary>
		public int? Limit { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(GetPrayerListsRequestDto other)
		{
			if (other is null)
				return false;
			// An unset limit differs from a limit of 0, so those two requests are not equivalent.
			if (Limit != other.Limit)
				return false;
			return true;
		}
	}
}

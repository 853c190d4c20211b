namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// Gets prayer list request.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class GetPrayerListRequestDto : global::Facility.Core.ServiceDto<GetPrayerListRequestDto>
	{
		public GetPrayerListRequestDto()
		{
		}

		/// <summary>
		/// Gets or sets the ID of the prayer list to get (required).
		/// </summary>
		public string? Id { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(GetPrayerListRequestDto other)
		{
			if (other is null)
				return false;
			// Ids are compared ordinally and case-sensitively. An unset id differs from an empty
			// one.
			if (Id != other.Id)
				return false;
			return true;
		}
	}
}

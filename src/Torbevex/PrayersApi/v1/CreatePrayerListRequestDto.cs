namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// Create prayer list request.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class CreatePrayerListRequestDto : global::Facility.Core.ServiceDto<CreatePrayerListRequestDto>
	{
		public CreatePrayerListRequestDto()
		{
		}

		/// <summary>
		/// Gets or sets the prayer list title (required).
		/// </summary>
		public string? Title { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(CreatePrayerListRequestDto other)
		{
			if (other is null)
				return false;
			// Titles are compared ordinally, so "Family" and "family" make different requests.
			if (Title != other.Title)
				return false;
			return true;
		}
	}
}

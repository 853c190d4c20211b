namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// Generate unique title request.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class GenerateUniqueTitleRequestDto : global::Facility.Core.ServiceDto<GenerateUniqueTitleRequestDto>
	{
		public GenerateUniqueTitleRequestDto()
		{
		}

		/// <summary>
		/// Gets or sets the proposed title (required).
		/// </summary>
		public string? ProposedTitle { get; set; }

		/// <summary>
		/// Gets or sets the prayer list ID (optional).
		/// </summary>
		public string? PrayerListId { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(GenerateUniqueTitleRequestDto other)
		{
			if (other is null)
				return false;
			if (ProposedTitle != other.ProposedTitle)
				return false;
			// The prayer list id is optional, so a request without one differs from the same title
			// sent with an id.
			if (PrayerListId != other.PrayerListId)
				return false;
			return true;
		}
	}
}

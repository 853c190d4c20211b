namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// Delete prayer list request.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class DeletePrayerListRequestDto : global::Facility.Core.ServiceDto<DeletePrayerListRequestDto>
	{
		public DeletePrayerListRequestDto()
		{
		}

		/// <summary>
		/// Gets or sets the prayer list ID (required).
		/// </summary>
		public string? Id { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(DeletePrayerListRequestDto other)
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

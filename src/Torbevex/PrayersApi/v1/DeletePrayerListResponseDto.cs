namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// Delete prayer list response.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class DeletePrayerListResponseDto : global::Facility.Core.ServiceDto<DeletePrayerListResponseDto>
	{
		public DeletePrayerListResponseDto()
		{
		}

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(DeletePrayerListResponseDto other)
		{
			// Having no properties, every non-null instance is equivalent to every other.
			if (other is null)
				return false;
			return true;
		}
	}
}

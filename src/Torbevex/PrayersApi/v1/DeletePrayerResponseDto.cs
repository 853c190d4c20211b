namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// Delete prayer response.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class DeletePrayerResponseDto : global::Facility.Core.ServiceDto<DeletePrayerResponseDto>
	{
		public DeletePrayerResponseDto()
		{
		}

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(DeletePrayerResponseDto other)
		{
			// Having no properties, every non-null instance is equivalent to every other.
			if (other is null)
				return false;
			return true;
		}
	}
}

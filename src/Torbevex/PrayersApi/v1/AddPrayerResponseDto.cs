namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// Prayer response.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class AddPrayerResponseDto : global::Facility.Core.ServiceDto<AddPrayerResponseDto>
	{
		public AddPrayerResponseDto()
		{
		}

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(AddPrayerResponseDto other)
		{
			// With no properties, any two non-null instances are equivalent; only null is not.
			if (other is null)
				return false;
			return true;
		}
	}
}

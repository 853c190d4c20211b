using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A request to set user preferences.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SetUserPreferencesRequestDto : ServiceDto<SetUserPreferencesRequestDto>
	{
		/// <summary>
		/// Creates a <see cref="SetUserPreferencesRequestDto"/>.
		/// </summary>
		public SetUserPreferencesRequestDto()
		{
		}

		/// <summary>
		/// Sermon scheduler preferences.
		/// </summary>
		public System.Collections.Generic.IReadOnlyList<SermonSchedulerPreferenceDto> Preferences { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SetUserPreferencesRequestDto other)
		{
			return other != null &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(Preferences, other.Preferences);
		}
	}
}

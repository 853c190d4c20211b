namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// Generate unique title response.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class GenerateUniqueTitleResponseDto : global::Facility.Core.ServiceDto<GenerateUniqueTitleResponseDto>
	{
		public GenerateUniqueTitleResponseDto()
		{
		}

		/// <summary>
		/// Gets or sets the new title (required).
		/// </summary>
		public string? NewTitle { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(GenerateUniqueTitleResponseDto other)
		{
			if (other is null)
				return false;
			// Titles are compared ordinally and case-sensitively. An unset title differs from an
			// empty one.
			if (NewTitle != other.NewTitle)
				return false;
			return true;
		}
	}
}

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Represents source media format.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class SlideGroupMediaFormatDataDto : global::Facility.Core.ServiceDto<SlideGroupMediaFormatDataDto>
	{
		/// <summary>
		/// Every property is nullable and starts unset, so a new instance is equivalent only to
		/// another instance that also has nothing set.
		/// </summary>
		public SlideGroupMediaFormatDataDto()
		{
		}

		/// <summary>
		/// Gets or sets the ID of the source (e.g. Standard_4x3, Wide_16x9).
		/// </summary>
		public string? Id { get; set; }

		/// <summary>
		/// Gets or sets the pixel width of the source media.
		/// </summary>
		public int? Width { get; set; }

		/// <summary>
		/// Gets or sets the pixel height of the source media.
		/// </summary>
		public int? Height { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(SlideGroupMediaFormatDataDto other)
		{
			if (other is null)
				return false;
			// Ids are compared ordinally and case-sensitively, so "wide_16x9" does not match
			// "Wide_16x9".
			if (Id != other.Id)
				return false;
			// An unset width differs from a width of zero.
			if (Width != other.Width)
				return false;
			if (Height != other.Height)
				return false;
			return true;
		}
	}
}

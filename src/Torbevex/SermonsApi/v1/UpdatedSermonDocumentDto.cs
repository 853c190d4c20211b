namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Represents a sermon document update on the API.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class UpdatedSermonDocumentDto : global::Facility.Core.ServiceDto<UpdatedSermonDocumentDto>
	{
		public UpdatedSermonDocumentDto()
		{
		}

		/// <summary>
		/// Gets or sets the title of the sermon.
		/// </summary>
		public string? Title { get; set; }

		/// <summary>
		/// Gets or sets the content of the sermon.
		/// </summary>
		public SermonContentDto? Content { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether attribute changes (title and content) should be accepted (and automatically published) for enabled integrations.
		/// </summary>
		public bool? UpdateAutoPublishPreferences { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(UpdatedSermonDocumentDto other)
		{
			if (other is null)
				return false;
			if (Title != other.Title)
				return false;
			// Content is a nested DTO, so it goes through the library's DTO equivalence helper
			// rather than a direct != comparison.
			if (!global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Content, other.Content))
				return false;
			// An unset flag differs from false, so leaving it out and sending false are not
			// equivalent.
			if (UpdateAutoPublishPreferences != other.UpdateAutoPublishPreferences)
				return false;
			return true;
		}
	}
}

using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Settings for the sermon view.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SermonViewSettingsDto : ServiceDto<SermonViewSettingsDto>
	{
		/// <summary>
		/// Creates a <see cref="SermonViewSettingsDto"/>.
		/// </summary>
		public SermonViewSettingsDto()
		{
		}

		/// <summary>
		/// Auto-publish settings.
		/// </summary>
		public AutoPublishSettingsDto AutoPublish { get; set; }

		/// <summary>
		/// Specifies whether to automatically check spelling.
		/// </summary>
		public bool? CheckSpelling { get; set; }

		/// <summary>
		/// The sermon passage options.
		/// </summary>
		public SermonDocumentPassageOptionsDto PassageOptions { get; set; }

		/// <summary>
		/// The defined saved styles.
		/// </summary>
		public System.Collections.Generic.IReadOnlyList<SermonDocumentSavedStyleDto> SavedStyles { get; set; }

		/// <summary>
		/// Specifies whether to show highlighting in the editor.
		/// </summary>
		public bool? ShowHighlighting { get; set; }

		/// <summary>
		/// Specifies whether to show the outline tool.
		/// </summary>
		public bool? ShowOutline { get; set; }

		/// <summary>
		/// Specifies whether to show the right sidebar.
		/// </summary>
		public bool? ShowRightSidebar { get; set; }

		/// <summary>
		/// Specifies whether to show the slides outline right click option and related UI
		/// </summary>
		public bool? ShowSlides { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SermonViewSettingsDto other)
		{
			return other != null &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(AutoPublish, other.AutoPublish) &&
				CheckSpelling == other.CheckSpelling &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(PassageOptions, other.PassageOptions) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(SavedStyles, other.SavedStyles) &&
				ShowHighlighting == other.ShowHighlighting &&
				ShowOutline == other.ShowOutline &&
				ShowRightSidebar == other.ShowRightSidebar &&
				ShowSlides == other.ShowSlides;
		}
	}
}

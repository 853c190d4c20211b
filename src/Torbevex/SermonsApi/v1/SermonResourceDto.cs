using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A reference to a resource.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SermonResourceDto : ServiceDto<SermonResourceDto>
	{
		/// <summary>
		/// Creates a <see cref="SermonResourceDto"/>.
		/// </summary>
		public SermonResourceDto()
		{
		}

		/// <summary>
		/// The resource ID.
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// The version within the resource.
		/// </summary>
		public string Version { get; set; }

		/// <summary>
		/// The title of the resource/version.
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// The abbreviated title of the version.
		/// </summary>
		public string AbbreviatedTitle { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SermonResourceDto other)
		{
			return other != null &&
				Id == other.Id &&
				Version == other.Version &&
				Title == other.Title &&
				AbbreviatedTitle == other.AbbreviatedTitle;
		}
	}
}

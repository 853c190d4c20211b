using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A sermon passage.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed partial class SermonPassageDto : ServiceDto<SermonPassageDto>
	{
		/// <summary>
		/// Creates a <see cref="SermonPassageDto"/>.
		/// </summary>
		public SermonPassageDto()
		{
		}

		/// <summary>
		/// The passage reference.
		/// </summary>
		public SermonReferenceDto Reference { get; set; }

		/// <summary>
		/// The passage resource reference.
		/// </summary>
		public SermonResourceDto Resource { get; set; }

		/// <summary>
		/// The passage options.
		/// </summary>
		public SermonPassageOptionsDto Options { get; set; }

		/// <summary>
		/// Determines whether this DTO is equivalent to another DTO.
		/// </summary>
		/// <param name="other">The other DTO to compare.</param>
		/// <returns><c>true</c> if the DTOs are equivalent.</returns>
		public override bool IsEquivalentTo(SermonPassageDto other)
		{
			return other != null &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Reference, other.Reference) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Resource, other.Resource) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Options, other.Options);
		}
	}
}

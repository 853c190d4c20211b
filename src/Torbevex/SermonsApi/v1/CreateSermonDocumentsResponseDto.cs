using Facility.Core;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// The results of a sermon creation request.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class CreateSermonDocumentsResponseDto : ServiceDto<CreateSermonDocumentsResponseDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public CreateSermonDocumentsResponseDto() { }

		/// <summary>
		/// The information about each created sermon.
		/// </summary>
		public IReadOnlyList<SermonResponseDto> Documents { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(CreateSermonDocumentsResponseDto other)
		{
			return other != null
				&& ServiceDataUtility.AreEquivalentFieldValues(Documents, other.Documents);
		}
	}
}

using Facility.Core;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A list of sermons.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetSermonDocumentsResponseDto : ServiceDto<GetSermonDocumentsResponseDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetSermonDocumentsResponseDto() { }

		/// <summary>
		/// The list of sermons.
		/// </summary>
		public IReadOnlyList<FlattenedSermonDto> Sermons { get; set; }
		/// <summary>
		/// The list of aggregated facets.
		/// </summary>
		public IReadOnlyList<FacetDto> Facets { get; set; }
		/// <summary>
		/// The next token to request the next page of results.
		/// </summary>
		public string NextToken { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetSermonDocumentsResponseDto other)
		{
			return other != null
				&& ServiceDataUtility.AreEquivalentFieldValues(Sermons, other.Sermons)
				&& ServiceDataUtility.AreEquivalentFieldValues(Facets, other.Facets)
				&& NextToken == other.NextToken;
		}
	}
}

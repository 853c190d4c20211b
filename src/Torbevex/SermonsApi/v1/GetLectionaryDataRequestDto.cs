using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A request to get lectionary data.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetLectionaryDataRequestDto : ServiceDto<GetLectionaryDataRequestDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetLectionaryDataRequestDto() { }

		/// <summary>
		/// The library resource identifier for the requested lectionary.
		/// </summary>
		public string ResourceId { get; set; }
		/// <summary>
		/// The selected text to use to include lections that overlap the text range.
		/// </summary>
		public TextRangeDto TextRange { get; set; }
		/// <summary>
		/// The name of the liturgical season requested.
		/// </summary>
		public string SeasonName { get; set; }
		/// <summary>
		/// Filters that can be applied based on context in the app.
		/// </summary>
		public LectionaryDataRequestFiltersDto Filters { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetLectionaryDataRequestDto other)
		{
			return other != null
				&& ResourceId == other.ResourceId
				&& ServiceDataUtility.AreEquivalentDtos(TextRange, other.TextRange)
				&& SeasonName == other.SeasonName
				&& ServiceDataUtility.AreEquivalentDtos(Filters, other.Filters);
		}
	}
}

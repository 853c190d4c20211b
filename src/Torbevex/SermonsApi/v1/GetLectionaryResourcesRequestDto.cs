using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A request to return the list of available lectionaries.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetLectionaryResourcesRequestDto : ServiceDto<GetLectionaryResourcesRequestDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetLectionaryResourcesRequestDto() { }

		/// <summary>
		/// The maximum number of results to return.
		/// </summary>
		public int? Limit { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetLectionaryResourcesRequestDto other)
		{
			return other != null
				&& Limit == other.Limit;
		}
	}
}

using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A request to get info about the liturgical years available for the given resource.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetLiturgicalYearsForResourceRequestDto : ServiceDto<GetLiturgicalYearsForResourceRequestDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetLiturgicalYearsForResourceRequestDto() { }

		/// <summary>
		/// The resource id.
		/// </summary>
		public string ResourceId { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetLiturgicalYearsForResourceRequestDto other)
		{
			return other != null
				&& ResourceId == other.ResourceId;
		}
	}
}

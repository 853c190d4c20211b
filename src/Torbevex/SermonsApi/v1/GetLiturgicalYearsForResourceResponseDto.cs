using Facility.Core;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A response describing the liturgical years aligned with the requested library resource.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetLiturgicalYearsForResourceResponseDto : ServiceDto<GetLiturgicalYearsForResourceResponseDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetLiturgicalYearsForResourceResponseDto() { }

		/// <summary>
		/// The liturgical years.
		/// </summary>
		public IReadOnlyList<LectionaryPeriodDto> LectionaryYears { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetLiturgicalYearsForResourceResponseDto other)
		{
			return other != null
				&& ServiceDataUtility.AreEquivalentFieldValues(LectionaryYears, other.LectionaryYears);
		}
	}
}

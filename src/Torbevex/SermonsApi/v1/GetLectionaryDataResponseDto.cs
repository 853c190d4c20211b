using Facility.Core;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// The lectionary data response.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetLectionaryDataResponseDto : ServiceDto<GetLectionaryDataResponseDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetLectionaryDataResponseDto() { }

		/// <summary>
		/// The lectionary data.
		/// </summary>
		public IReadOnlyList<LectionaryDataDto> Data { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetLectionaryDataResponseDto other)
		{
			return other != null
				&& ServiceDataUtility.AreEquivalentFieldValues(Data, other.Data);
		}
	}
}

using Facility.Core;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A facet of aggregated counts by field.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class FacetDto : ServiceDto<FacetDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public FacetDto() { }

		/// <summary>
		/// The index field name of the facet dimension.
		/// </summary>
		public string Field { get; set; }
		/// <summary>
		/// The localized label of the facet dimension.
		/// </summary>
		public string Label { get; set; }
		/// <summary>
		/// The list of facet terms in the aggregated response.
		/// </summary>
		public IReadOnlyList<FacetTermDto> Terms { get; set; }
		/// <summary>
		/// True if the list of terms is more than the limit of terms requested.
		/// </summary>
		public bool? More { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(FacetDto other)
		{
			return other != null
				&& Field == other.Field
				&& Label == other.Label
				&& ServiceDataUtility.AreEquivalentFieldValues(Terms, other.Terms)
				&& More == other.More;
		}
	}
}

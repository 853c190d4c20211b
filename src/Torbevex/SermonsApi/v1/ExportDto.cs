using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// The export of an occasion
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class ExportDto : ServiceDto<ExportDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public ExportDto() { }

		/// <summary>
		/// The type of occasion.
		/// </summary>
		public string Kind { get; set; }
		/// <summary>
		/// Unique id for the occasion.
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// The date of the occasion.
		/// </summary>
		public string Date { get; set; }
		/// <summary>
		/// Value used to map to a Proclaim service item
		/// </summary>
		public string ProclaimServiceItemMapping { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(ExportDto other)
		{
			return other != null
				&& Kind == other.Kind
				&& Id == other.Id
				&& Date == other.Date
				&& ProclaimServiceItemMapping == other.ProclaimServiceItemMapping;
		}
	}
}

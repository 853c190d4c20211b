using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Libronix.DataTypes;
using Shared.Api;

namespace Example
{
	/// <summary>The app's reference mapper: a raw Bible reference keeps its id and gets its display text; other tags show as they are.</summary>
	public sealed class ExampleReferenceMapper : ISermonsApiDataTypeReferenceMapper
	{
		public Task<IReadOnlyList<(string referenceId, string karnString)>> MapAsync(IEnumerable<string> rawReferences) =>
			Task.FromResult<IReadOnlyList<(string, string)>>(rawReferences.Select(raw =>
			{
				var reference = DataTypeUtility.TryLoadReference(raw);
				return (raw, reference == null ? raw : reference.RenderCurrentCulture());
			}).ToList());
	}
}

/*
 * Maps raw reference strings asynchronously to pairs of reference ID and karnString.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Api
{
    public interface ISermonsApiDataTypeReferenceMapper
    {
        Task<IReadOnlyList<(string referenceId, string karnString)>> MapAsync(IEnumerable<string> rawReferences);
    }
}

using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using Torbevex.DocumentSharingApi.v1;
using Facility.Core;

namespace Torbevex.DocumentSharingApi.v1
{
	/// <summary>
	/// Generated service interface for the document sharing service.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public interface IDocumentSharingApi
	{
		Task<ServiceResult<GetGroupReadingPlansResponseDto>> GetGroupReadingPlansAsync(GetGroupReadingPlansRequestDto request, CancellationToken cancellationToken);

		Task<ServiceResult<ConnectResponseDto>> ConnectAsync(ConnectRequestDto request, CancellationToken cancellationToken);
	}
}

using System.CodeDom.Compiler;
using System.Threading;
using System.Threading.Tasks;
using Torbevex.MobileReaderApi.v1;
using Facility.Core;

namespace Torbevex.MobileReaderApi.v1
{
	/// <summary>
	/// Generated service interface for the mobileReader service.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public interface IMobileReaderApi
	{
		/// <summary>
		/// Converts an Refly URL string to a Logos Bible Software protocol URL string.
		/// </summary>
		/// <remarks>
		/// V1 of this API accepts HTTPS ReflyURLStrings.
		/// </remarks>
		Task<ServiceResult<ConvertReflyToLogosProtocolResponseDto>> ConvertReflyToLogosProtocolAsync(ConvertReflyToLogosProtocolRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Converts a Logos Bible Software protocol URL string to a Refly URL string.
		/// </summary>
		/// <remarks>
		/// This API will never return an HTTPS ReflyURLString.
		/// </remarks>
		Task<ServiceResult<ConvertLogosToReflyProtocolResponseDto>> ConvertLogosToReflyProtocolAsync(ConvertLogosToReflyProtocolRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Removes stop words from a search term.
		/// </summary>
		Task<ServiceResult<RemoveStopWordsResponseDto>> RemoveStopWordsAsync(RemoveStopWordsRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Force a crash for testing purposes in non-production environments.
		/// </summary>
		Task<ServiceResult<ForceCrashResponseDto>> ForceCrashAsync(ForceCrashRequestDto request, CancellationToken cancellationToken);
	}
}

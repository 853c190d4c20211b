using System.Threading;
using System.Threading.Tasks;
using Torbevex.PrayersApi.v1;
using Facility.Core;

namespace Torbevex.PrayersApi.v1
{
	/// <summary>
	/// API for accessing user prayer lists.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public interface IPrayersApi
	{
		/// <summary>
		/// [Experimental]
		/// Gets prayer lists.
		/// </summary>
		Task<ServiceResult<GetPrayerListsResponseDto>> GetPrayerListsAsync(GetPrayerListsRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// [Experimental]
		/// Gets a prayer list.
		/// </summary>
		Task<ServiceResult<GetPrayerListResponseDto>> GetPrayerListAsync(GetPrayerListRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// [Experimental]
		/// Creates a prayer list.
		/// </summary>
		Task<ServiceResult<CreatePrayerListResponseDto>> CreatePrayerListAsync(CreatePrayerListRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// [Experimental]
		/// Updates a prayer list.
		/// </summary>
		Task<ServiceResult<UpdatePrayerListResponseDto>> UpdatePrayerListAsync(UpdatePrayerListRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// [Experimental]
		/// Deletes a prayer list.
		/// </summary>
		Task<ServiceResult<DeletePrayerListResponseDto>> DeletePrayerListAsync(DeletePrayerListRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// [Experimental]
		/// Generates a unique title for a prayer list.
		/// </summary>
		Task<ServiceResult<GenerateUniqueTitleResponseDto>> GenerateUniqueTitleAsync(GenerateUniqueTitleRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// [Experimental]
		/// Adds a prayer to a prayer list.
		/// </summary>
		Task<ServiceResult<AddPrayerResponseDto>> AddPrayerAsync(AddPrayerRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// [Experimental]
		/// Update prayer entry.
		/// </summary>
		Task<ServiceResult<UpdatePrayerResponseDto>> UpdatePrayerAsync(UpdatePrayerRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// [Experimental]
		/// Deletes a prayer entry.
		/// </summary>
		Task<ServiceResult<DeletePrayerResponseDto>> DeletePrayerAsync(DeletePrayerRequestDto request, CancellationToken cancellationToken);
	}
}

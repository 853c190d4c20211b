using System.Threading;
using System.Threading.Tasks;
using Torbevex.PassageListsApi.v1;
using Facility.Core;

namespace Torbevex.PassageListsApi.v1
{
	/// <summary>
	/// API for accessing user passage lists.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("fsdgencsharp", "")]
	public interface IPassageListsApi
	{
		/// <summary>
		/// Gets passage lists.
		/// </summary>
		Task<ServiceResult<GetPassageListsResponseDto>> GetPassageListsAsync(GetPassageListsRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Gets a passage list.
		/// </summary>
		Task<ServiceResult<GetPassageListResponseDto>> GetPassageListAsync(GetPassageListRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Creates a passage list.
		/// </summary>
		Task<ServiceResult<CreatePassageListResponseDto>> CreatePassageListAsync(CreatePassageListRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Updates a passage list's title or description.
		/// </summary>
		Task<ServiceResult<UpdatePassageListResponseDto>> UpdatePassageListAsync(UpdatePassageListRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Deletes a passage list.
		/// </summary>
		/// <remarks>The special passage list identified by id "0" cannot be deleted.</remarks>
		Task<ServiceResult<DeletePassageListResponseDto>> DeletePassageListAsync(DeletePassageListRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Adds passage list items to a passage list.
		/// </summary>
		/// <remarks>
		/// New items are appended to the end of the passage list.
		/// This operation is incremental, hence other passage list properties are left unchanged.
		/// </remarks>
		Task<ServiceResult<AddPassageListItemsResponseDto>> AddPassageListItemsAsync(AddPassageListItemsRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// Removes passage list items from a passage list.
		/// </summary>
		/// <remarks>
		/// This operation is incremental, hence other passage list properties are left unchanged.
		/// </remarks>
		Task<ServiceResult<RemovePassageListItemsResponseDto>> RemovePassageListItemsAsync(RemovePassageListItemsRequestDto request, CancellationToken cancellationToken);

		/// <summary>
		/// [Experimental]
		/// Generates a unique passage list title.
		/// </summary>
		Task<ServiceResult<GenerateUniquePassageListTitleResponseDto>> GenerateUniquePassageListTitleAsync(GenerateUniquePassageListTitleRequestDto request, CancellationToken cancellationToken);
	}
}

/*
 * Adapts the document-sharing HTTP client to the IDocumentSharingApi contract for listing and
 * connecting to group reading plans. Each public method calls one DocumentSharingClient operation.
 * It converts the client's DTOs into this service's DTOs through the private Map overloads.
 * Cancellation and WebServiceException become ServiceResult failures instead of exceptions. The
 * only state is the injected client, which both methods use, and a static logger.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Torbevex.DocumentSharingApi.v1;
using Facility.Core;
using Libronix.Utility.Net;
using Logos.DocumentSharing.Client;
using Libronix.Utility.Invariant;
using Logging = Libronix.Utility.Logging;
using Libronix.Utility;

namespace Shared.Api {

	public sealed class DocumentSharingApi : IDocumentSharingApi {

		/// <summary>
		/// The client is kept for the life of this instance and shared by both operations.
		/// </summary>
		public DocumentSharingApi(DocumentSharingClient documentSharingClient) {
            Client = documentSharingClient;
        }

        public async Task<ServiceResult<GetGroupReadingPlansResponseDto>> GetGroupReadingPlansAsync(GetGroupReadingPlansRequestDto request, CancellationToken cancellationToken) {
            try {
                // Scope, revision visibility and legacy-revision matching are fixed to
                // readingplans, available and false. ShowDownloaded is sent as true when the
                // request leaves it null. Offset, Limit, Filter and Culture pass through
                // unchanged.
                DocumentSharingClient.ListDocumentsResponse response = await Client.ListDocumentsAsync(isMatchingLegacyRevisionNumber: false, revisionVisibility: "available", query: request.Filter, sortBy: Map(request.SortOrder, request.SortDirection), offset: request.Offset, limit: request.Limit, showDownloaded: request.ShowDownloaded ?? true, culture: request.Culture, scope: "readingplans", cancellationToken: cancellationToken).ConfigureAwait(false);
			    // Checked again after the await, so a cancellation that races with a completed
			    // response still ends in the Operation canceled failure rather than a success.
			    cancellationToken.ThrowIfCancellationRequested();

                // Success needs the Ok branch with a non-null Documents list. Any other response,
                // including a null one, becomes a failure whose message embeds the response's
                // ToString.
                if (response?.Ok?.Documents != null)
                    return ServiceResult.Success(new GetGroupReadingPlansResponseDto {
                        TotalCount = response.Ok.TotalCount,
                        GroupReadingPlans = response.Ok.Documents.Select(x => new DocumentDto {
                            DocumentId = x.DocumentId.ToString(),
                            Revision = x.RevisionNumber,
                            ModifiedDate = x.ModifiedDate?.ToIso8601(),
                            Title = x.Title,
                            Kind = Map(x.Kind),
                            Creator = Map(x.Creator),
                            Modifier = Map(x.Modifier),
                            CollaborationGroup = Map(x.Collaboration),
                            DownloadCount = x.DownloadCount,
                        }).ToReadOnlyCollection(),
                    });

                return ServiceResult.Failure(new ServiceErrorDto { Message = $"Failed to get reading plans: {response}", });
            } catch (OperationCanceledException) {
                // Cancellation is reported as a failure without logging; this catch also covers
                // TaskCanceledException, which derives from OperationCanceledException.
                return ServiceResult.Failure(new ServiceErrorDto { Message = "Operation canceled", });
            } catch (WebServiceException ex) {
                // Client service errors are logged as warnings and their message is returned. Any
                // other exception type propagates to the caller.
                Log.Warn(ex, "Failed to get group reading plans");
                return ServiceResult.Failure(new ServiceErrorDto { Message = ex.Message, });
            }
        }
        public async Task<ServiceResult<ConnectResponseDto>> ConnectAsync(ConnectRequestDto request, CancellationToken cancellationToken) {
            try {
                // new Guid throws FormatException for a malformed DocumentId and
                // ArgumentNullException for null. Neither is caught here, so they fault the
                // returned task.
                DocumentSharingClient.NoContentAsyncResponse response = await Client.ConnectAsync(new Guid(request.DocumentId), cancellationToken).ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();

                // Both NoContent and Accepted count as a successful connect; the empty
                // ConnectResponseDto carries no data.
                if (response is not null && (response.NoContent || response.Accepted))
                    return ServiceResult.Success(new ConnectResponseDto());

                return ServiceResult.Failure(new ServiceErrorDto { Message = $"Failed to connect reading plan {request.DocumentId}: {response}", });
            } catch (OperationCanceledException) {
                return ServiceResult.Failure(new ServiceErrorDto { Message = "Operation canceled", });
            } catch (WebServiceException ex) {
                Log.Warn(ex, "Failed to connect to reading plan: " + request.DocumentId);
                return ServiceResult.Failure(new ServiceErrorDto { Message = ex.Message, });
            }
        }

        /// <summary>
        /// Builds the client's sort string. A null order means no sort argument, and a null
        /// direction counts as descending. For example, DownloadCount with no direction gives
        /// downloadCount-desc, while Title with Ascending gives title.
        /// </summary>
        private string Map(SortOrder? sortOrder, SortDirection? sortDirection) {
            if (sortOrder == null)
                return null;

            // Direction equality ignores case, so any value other than ascending, including an
            // undefined one, gets the -desc suffix.
            if (SortDirection.Ascending == (sortDirection ?? SortDirection.Descending))
                return $"{sortOrder}";
            return $"{sortOrder}-desc";
        }

        /// <summary>
        /// Copies the kind's name and title. Null in gives null out, so a document without a kind
        /// keeps Kind null.
        /// </summary>
        private DocumentKindDto Map(Logos.DocumentSharing.Client.Dtos.DocumentKindDto kind){
            if (kind == null) {
                return null;
            }
            return new DocumentKindDto {
                Name = kind.Name,
                Title = kind.Title,
            };
        }

        /// <summary>
        /// Copies only id and display name; a missing creator or modifier stays null.
        /// </summary>
        private UserDto Map(Logos.DocumentSharing.Client.Dtos.UserDto user){
            if (user == null){
                return null;
            }

            return new UserDto {
                UserId = user.UserId,
                DisplayName = user.DisplayName,
            };
        }

        /// <summary>
        /// Only the collaboration's group is carried across. A missing collaboration and a missing
        /// group both give a null CollaborationGroup.
        /// </summary>
        private GroupDto Map(Logos.DocumentSharing.Client.Dtos.CollaborationDto collaboration){
            if (collaboration == null || collaboration.Group == null){
                return null;
            }

            return new GroupDto {
                GroupId = collaboration.Group.GroupId,
                DisplayName = collaboration.Group.DisplayName,
            };
        }

        readonly DocumentSharingClient Client;

        /// <summary>
        /// Static logger shared by all instances, named after the class.
        /// </summary>
        static readonly Logging.Logger Log = Logging.LogManager.GetLogger(nameof(DocumentSharingApi));
    }
}

/*
 * Exposes passage list documents through a service interface: creating, reading, listing, updating
 * and deleting them, and adding or removing individual Bible references. Each handler looks a
 * document up in the shared DocumentManager, opens it, changes it, then calls UpdateLastModified
 * before Save, and returns a ServiceResult. On the way out, MapToPassageListDto turns a document
 * into a DTO: it rebuilds resource ids from the stored provider string and splits the flat item
 * sequence into titled groups. On the way in, the MapToPassageListItems overloads flatten groups
 * back into heading items followed by reference items, dropping references that fail to parse.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Facility.Core;
using Torbevex.PassageListsApi.v1;
using Libronix.DataTypes;
using Libronix.DataTypes.Bible;
using Libronix.DigitalLibrary.Documents;
using Libronix.DigitalLibrary.Documents.PassageList;
using Libronix.Utility;
using Libronix.Utility.Logging;
using Logos.Documents.Contracts.ResourceLists;
using ResourceList = Torbevex.PassageListsApi.v1.ResourceList;
using ResourceListKind = Torbevex.PassageListsApi.v1.ResourceListKind;
using PassageListItemKind = Libronix.DigitalLibrary.Documents.PassageList.PassageListItemKind;

namespace Shared.Api
{
	public sealed class PassageListsApi : IPassageListsApi
	{
		/// <summary>
		/// Every handler reads and writes documents through this manager.
		/// </summary>
		public PassageListsApi(DocumentManager documentManager)
		{
			m_documentManager = documentManager;
		}

		#region IPassageListsApi additional methods

		/// <summary>
		/// The title is required. Resource ids and items are optional, and when present they are
		/// stored as the preview provider string and as document items.
		/// </summary>
		public async Task<ServiceResult<CreatePassageListResponseDto>> CreatePassageListAsync(CreatePassageListRequestDto request, CancellationToken cancellationToken)
		{
			if (request.Title == null)
				return ServiceResult.Failure(ServiceErrors.CreateInvalidRequest("Invalid passage list title"));

			// If the new document is not a PassageListDocument, the cast throws instead of
			// producing null.
			var document = (PassageListDocument) m_documentManager.CreateNewDocument(PassageListDocument.DocumentKind);
			if (document == null)
				return ServiceResult.Failure(ServiceErrors.CreateInternalError("Failed to create a new passage list document"));

			var proposedTitle = request.Title;
			// The stored title may differ from the requested one; the response reports the stored
			// value.
			var uniqueTitle = m_documentManager.GenerateUniqueDocumentTitle(proposedTitle, document.Info);
			document.Title = uniqueTitle;

			if (request.ResourceIds != null)
			{
				// One id is stored as a SingleResourceList; any other count goes to a
				// MultipleResourceList. That includes an empty list, which gives a multiple list
				// with no ids.
				if (request.ResourceIds.Count == 1)
				{
					var singleResourceList = new SingleResourceList
					{
						ResourceId = request.ResourceIds.First()
					};
					document.PreviewResourceListProvider = singleResourceList.ToParametersDictionary().ToString();
				}
				else
				{
					var multiResourceList = new MultipleResourceList
					{
						ResourceIds = request.ResourceIds.ToReadOnlyCollection()
					};
					document.PreviewResourceListProvider = multiResourceList.ToParametersDictionary().ToString();
				}
			}

			if (request.Items != null)
			{
				// Each group becomes an optional heading item followed by its parsed references,
				// so a request with groups "A" [r1] and "B" [r2] is stored as Heading A, r1,
				// Heading B, r2.
				document.AddItems(request.Items.SelectMany(x => MapToPassageListItems(x)));
			}

			// The timestamp is updated before Save, so the value read back in the response
			// reflects this change.
			document.UpdateLastModified();
			document.Save();

			return ServiceResult.Success(new CreatePassageListResponseDto
			{
				PassageList = MapToPassageListDto(document, SortOrder.None)
			});
		}

		public async Task<ServiceResult<DeletePassageListResponseDto>> DeletePassageListAsync(DeletePassageListRequestDto request, CancellationToken cancellationToken)
		{
			var documentInfo = m_documentManager.GetDocumentInfo(request.Id);
			if (documentInfo == null)
				return ServiceResult.Failure(ServiceErrors.CreateNotFound("Failed to find passage list document: {0}".FormatInvariant(request.Id)));

			m_documentManager.DeleteDocument(documentInfo);

			return ServiceResult.Success(new DeletePassageListResponseDto());
		}

		public async Task<ServiceResult<GetPassageListResponseDto>> GetPassageListAsync(GetPassageListRequestDto request, CancellationToken cancellationToken)
		{
			var documentInfo = m_documentManager.GetDocumentInfo(request.Id);
			if (documentInfo == null)
				return ServiceResult.Failure(ServiceErrors.CreateNotFound("Failed to find passage list document: {0}".FormatInvariant(request.Id)));

			// request.SortOrder is passed through, so this is the only handler whose groups can
			// come back sorted.
			var document = (PassageListDocument) documentInfo.Open();

			return ServiceResult.Success(new GetPassageListResponseDto
			{
				PassageList = MapToPassageListDto(document, request.SortOrder)
			});
		}

		public async Task<ServiceResult<GetPassageListsResponseDto>> GetPassageListsAsync(GetPassageListsRequestDto request, CancellationToken cancellationToken)
		{
			// Every document of the passage list kind is opened. Any that does not open is dropped
			// by WhereNotNull before mapping.
			var passageListDocuments = m_documentManager.GetDocuments(PassageListDocument.DocumentKind);
			var passageLists = new GetPassageListsResponseDto
			{
				PassageLists = passageListDocuments
					.Select(documentInfo => (PassageListDocument) documentInfo.Open())
					.WhereNotNull()
					.Select(x => MapToPassageListDto(x, SortOrder.None))
					.ToReadOnlyCollection()
			};

			// The log lists the ids of every listed document, including any that did not open.
			Log.Info("Retreived passage list documents: {0}", passageListDocuments.Select(x => x.DocumentId).Join(","));

			return ServiceResult.Success(passageLists);
		}

		public async Task<ServiceResult<UpdatePassageListResponseDto>> UpdatePassageListAsync(UpdatePassageListRequestDto request, CancellationToken cancellationToken)
		{
			var documentInfo = m_documentManager.GetDocumentInfo(request.Id);
			if (documentInfo == null)
				return ServiceResult.Failure(ServiceErrors.CreateNotFound("Failed to find passage list document: {0}".FormatInvariant(request.Id)));

			var passageList = (PassageListDocument)documentInfo.Open();

			// A null title leaves the existing title unchanged. A non-null title goes through the
			// same uniqueness step as on creation.
			if (request.Title != null)
			{
				var uniqueTitle = m_documentManager.GenerateUniqueDocumentTitle(request.Title, passageList.Info);
				passageList.Title = uniqueTitle;
			}

			// Null or empty ids leave the provider unchanged. Otherwise a MultipleResourceList
			// replaces it, even when there is only one id, which differs from creation.
			if (!request.ResourceIds.IsNullOrEmpty())
			{
				var resourceList = new MultipleResourceList
				{
					ResourceIds = request.ResourceIds.ToReadOnlyCollection()
				};
				passageList.PreviewResourceListProvider = resourceList.ToParametersDictionary().ToString();
			}

			passageList.UpdateLastModified();
			passageList.Save();

			return ServiceResult.Success(new UpdatePassageListResponseDto
			{
				PassageList = MapToPassageListDto(passageList, SortOrder.None)
			});
		}

		public async Task<ServiceResult<AddPassageListItemsResponseDto>> AddPassageListItemsAsync(AddPassageListItemsRequestDto request, CancellationToken cancellationToken)
		{
			var documentInfo = m_documentManager.GetDocumentInfo(request.Id);
			if (documentInfo == null)
				return ServiceResult.Failure(ServiceErrors.CreateNotFound("Failed to find passage list document: {0}".FormatInvariant(request.Id)));

			var passageList = (PassageListDocument)documentInfo.Open();

			// A reference is added only if no existing item matches it under EqualWithConversion.
			// References that fail to parse were already dropped in MapToPassageListItems.
			var passageListItemsToAdd = MapToPassageListItems(request.Items).Where(x => passageList.Items.FindIndex(y => y.Reference.EqualWithConversion(x.Reference)) == -1);
			passageList.AddItems(passageListItemsToAdd);

			passageList.UpdateLastModified();
			passageList.Save();

			return ServiceResult.Success(new AddPassageListItemsResponseDto());
		}

		public async Task<ServiceResult<RemovePassageListItemsResponseDto>> RemovePassageListItemsAsync(RemovePassageListItemsRequestDto request, CancellationToken cancellationToken)
		{
			var documentInfo = m_documentManager.GetDocumentInfo(request.Id);
			if (documentInfo == null)
				return ServiceResult.Failure(ServiceErrors.CreateNotFound("Failed to find passage list document: {0}".FormatInvariant(request.Id)));

			var passageList = (PassageListDocument)documentInfo.Open();

			// Each parseable reference maps to the index of the first matching item only, so a
			// reference stored twice loses only its first copy per request. Non-matching
			// references are skipped, and the indexes are sorted ascending.
			var indexes = request.References
				.Select(x => DataTypeUtility.TryLoadReference(x))
				.WhereNotNull()
				.Select(x => passageList.Items.FindIndex(y => y.Reference.EqualWithConversion(x)))
				.Where(x => x != -1)
				.Order();

			passageList.RemoveItemsAt(indexes);

			passageList.UpdateLastModified();
			passageList.Save();

			return ServiceResult.Success(new RemovePassageListItemsResponseDto());
		}

		/// <summary>
		/// Only confirms that the id exists before producing a title; the document itself is not
		/// changed or saved.
		/// </summary>
		public async Task<ServiceResult<GenerateUniquePassageListTitleResponseDto>> GenerateUniquePassageListTitleAsync(GenerateUniquePassageListTitleRequestDto request, CancellationToken cancellationToken)
		{
			var documentInfo = m_documentManager.GetDocumentInfo(request.PassageListId);
			if (documentInfo == null)
				return ServiceResult.Failure(ServiceErrors.CreateNotFound("Failed to find passage list document: {0}".FormatInvariant(request.PassageListId)));

			var passageList = (PassageListDocument)documentInfo.Open();
			var newTitle = request.ProposedTitle;
			// If Open returns null, the proposed title is returned unchanged without a uniqueness
			// check.
			if (passageList != null)
			{
				newTitle = m_documentManager.GenerateUniqueDocumentTitle(request.ProposedTitle, passageList.Info);
			}

			return ServiceResult.Success(new GenerateUniquePassageListTitleResponseDto { NewTitle = newTitle });
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Any failure while parsing or mapping the stored provider is logged and leaves
		/// ResourceIds null; the rest of the DTO is still returned.
		/// </summary>
		private static PassageListDto MapToPassageListDto(PassageListDocument passageList, SortOrder? sortOrder)
		{
			ReadOnlyCollection<string> resourceIds = null;
			try
			{
				var resourceListParameters = new ParametersDictionary(passageList.PreviewResourceListProvider);
				var resourceList = Logos.Documents.Contracts.ResourceLists.ResourceList.LoadFromParametersDictionary(resourceListParameters);
				var mappedResourceList = MapResourceList(resourceList);
				resourceIds = mappedResourceList.ResourceIds;
			}
			catch (Exception ex)
			{
				Log.Warn(ex, "Failed to parse resource list {0} {1}".FormatInvariant(passageList.PreviewResourceListProvider, ex.Message));
			}

			return new PassageListDto
			{
				Id = passageList.Info.DocumentId,
				Title = passageList.Title,
				ResourceIds = resourceIds,
				Groups = MapGroups(passageList, sortOrder),
				PassageCount = passageList.PassageCount,
				LastModified = passageList.Info.LastModified.ToIso8601()
			};
		}

		private static ResourceList MapResourceList(Logos.Documents.Contracts.ResourceLists.ResourceList resourceList)
		{
			// The kind is converted by its name, so the contract enum and the v1 enum have to
			// share member names.
			var kind = EnumUtility.Parse<ResourceListKind>(resourceList.Kind.ToString());
			var result = new ResourceList { Kind = kind };

			// Only Composite, GroupedText, Multiple and Single set ResourceIds. The other kinds
			// leave it null, which then reaches the DTO as null resource ids.
			switch (kind)
			{
			case ResourceListKind.All:
				var all = ((AllResourceList) resourceList);
				result.Title = all.Title;
				result.ResourceType = all.ResourceType;
				break;
			case ResourceListKind.ByDataType:
				var byDataType = ((ByDataTypeResourceList) resourceList);
				result.Title = byDataType.Title;
				result.DataType = byDataType.DataType;
				break;
			case ResourceListKind.Collection:
				var collection = ((CollectionResourceList) resourceList);
				result.CollectionName = collection.CollectionName;
				result.ResourceType = collection.ResourceType;
				break;
			case ResourceListKind.Composite:
				var composite = ((CompositeResourceList) resourceList);
				// Composite lists are mapped recursively, so nested composites flatten into one id
				// sequence.
				result.Providers = composite.Providers.Select(MapResourceList).ToReadOnlyCollection();
				// Composite ids are the concatenation of each child provider's ids in provider
				// order. For example, children holding [a] and [b, c] give [a, b, c]. A child
				// whose kind sets no ids contributes none.
				result.ResourceIds = result.Providers.SelectMany(x => x.ResourceIds.EmptyIfNull()).ToReadOnlyCollection();
				break;
			case ResourceListKind.GroupedText:
				var groupedText = ((GroupedTextResourceList) resourceList);
				result.Title = groupedText.Title;
				result.ResourceIds = groupedText.ResourceIds;
				break;
			case ResourceListKind.Multiple:
				var multiple = ((MultipleResourceList) resourceList);
				result.ResourceIds = multiple.ResourceIds;
				break;
			case ResourceListKind.MyContent:
				var myContent = ((MyContentResourceList) resourceList);
				result.Title = myContent.Title;
				break;
			case ResourceListKind.Open:
				var open = ((OpenResourceList) resourceList);
				result.Title = open.Title;
				result.ResourceType = open.ResourceType;
				break;
			case ResourceListKind.Single:
				var single = ((SingleResourceList) resourceList);
				result.ResourceIds = new List<string>{ single.ResourceId }.ToReadOnlyCollection();
				break;
			case ResourceListKind.Top:
				var top = ((TopResourceList) resourceList);
				result.Title = top.Title;
				result.ResourceType = top.ResourceType;
				result.ResultLimit = top.ResultLimit;
				break;
			// An unhandled kind throws here; MapToPassageListDto catches it and logs a warning.
			default:
				throw new ArgumentOutOfRangeException("kind");
			}

			return result;
		}

		/// <summary>
		/// Splits the flat item list at headings. For example, Heading A, r1, r2, Heading B, r3
		/// gives A [r1, r2] and B [r3], while r1, Heading B gives an untitled group [r1] and B [].
		/// </summary>
		private static ReadOnlyCollection<PassageListItemsGroupDto> MapGroups(PassageListDocument passageList, SortOrder? sortOrder)
		{
			var result = new List<PassageListItemsGroupDto>();

			var group = new PassageListItemsGroupDto();
			var items = new List<PassageListItem>();

			// The result always holds at least one group, so an empty document yields a single
			// untitled group with no items.
			for (int itemIndex = 0; itemIndex < passageList.ItemCount; ++itemIndex)
			{
				var item = passageList.Items[itemIndex];
				// A heading at index 0 only titles the first group. A heading elsewhere closes the
				// current group, even an empty one, and starts a new group.
				if (itemIndex == 0 && item.Kind == PassageListItemKind.HeadingText)
				{
					group.Title = item.HeadingText;
				}
				else
				{
					// Items of any kind other than Reference or HeadingText are left out of every
					// group.
					switch (item.Kind)
					{
					case PassageListItemKind.Reference:
						items.Add(item);
						break;
					case PassageListItemKind.HeadingText:
						// An untitled input group after the first stores no heading, so on reading
						// its references join the preceding group.
						group.Items = SortedPassageListItems(items, sortOrder);
						result.Add(group);
						items = new List<PassageListItem>();
						group = new PassageListItemsGroupDto { Title = item.HeadingText };
						break;
					}
				}
			}

			// The last open group is added here, because no following heading closes it.
			group.Items = SortedPassageListItems(items, sortOrder);
			result.Add(group);

			return result.ToReadOnlyCollection(); 
		}

		/// <summary>
		/// Any value other than null or None gives the same ascending Bible reference order; no
		/// other SortOrder value is distinguished.
		/// </summary>
		private static ReadOnlyCollection<PassageListItemDto> SortedPassageListItems(List<PassageListItem> items, SortOrder? sortOrder)
		{
			if (sortOrder == null || sortOrder == SortOrder.None)
			{
				return Map(items);
			}

			// References are compared against the Bible data type only.
			var bibleDataTypes = new BibleDataType[] { CommonDataTypes.Bible }.CreateReadOnlyCollection();
			var comparer = ComparisonUtility.CreateComparer<PassageListItem>((x, y) => ReferenceComparisonUtility.CompareReferences(x.Reference, y.Reference, bibleDataTypes));
			// Sorts the passed list in place; MapGroups does not reuse the list after this call.
			items.Sort(comparer);

			return Map(items);
		}

		/// <summary>
		/// References are saved to strings, the same string format that TryLoadReference parses on
		/// input.
		/// </summary>
		private static ReadOnlyCollection<PassageListItemDto> Map(IEnumerable<PassageListItem> items)
		{
			return items.Select(x => new PassageListItemDto
			{
				Reference = x.Reference.SaveToString()
			}).ToReadOnlyCollection();
		}

		/// <summary>
		/// Returns null for an unparseable reference, and callers filter these out with
		/// WhereNotNull.
		/// </summary>
		private static PassageListItem MapToPassageListItem(PassageListItemDto item)
		{
			var reference = DataTypeUtility.TryLoadReference(item.Reference);
			return reference == null ? null : PassageListItem.CreateFromReference(reference);
		}

		/// <summary>
		/// Lazily yields the group's heading, only if the title is non-empty, and then its parsed
		/// references. Null Items are treated as empty.
		/// </summary>
		private static IEnumerable<PassageListItem> MapToPassageListItems(PassageListItemsGroupDto group)
		{
			if (!String.IsNullOrEmpty(group.Title))
			{
					yield return PassageListItem.CreateFromHeadingText(group.Title);
			}

			// A reference that fails to parse is skipped, as in the other overload.
			foreach (var item in group.Items.EmptyIfNull().Select(x => MapToPassageListItem(x)).WhereNotNull())
			{
				yield return item;
			}
		}

		/// <summary>
		/// A null sequence gives an empty collection. The result is materialized, so parsing
		/// happens once, at this call.
		/// </summary>
		private static ReadOnlyCollection<PassageListItem> MapToPassageListItems(IEnumerable<PassageListItemDto> items)
		{
			return items.EmptyIfNull().Select(x => MapToPassageListItem(x)).WhereNotNull().ToReadOnlyCollection();
		}

		#endregion Private methods

		#region Private variables

		private readonly DocumentManager m_documentManager;

		// Logger
		private static readonly Logger Log = LogManager.GetLogger(typeof(PassageListsApi).Name);

		#endregion Private variables
	}
}

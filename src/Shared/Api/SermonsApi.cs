/*
 * Serves a sermon API over locally stored sermon documents and a remote sermon service. Document
 * operations find a document by id in the document manager and open it as a SermonDocument. They
 * convert its content between stored and API DTO forms through MapperUtility, refresh generated
 * fields with the shared field services, and save. Calendar, suggestion and duplication calls go
 * to the remote client, and its OK, BadRequest or other outcome becomes a service result. Create,
 * update and delete paths record the sermon's GUID in a shared map before writing, and the
 * DocumentChanged handler removes it when a real change event for that sermon arrives.
 */
using Facility.Core;
using Torbevex.SermonsApi.v1;
using Libronix.DataTypes;
using Libronix.DataTypes.Bible;
using Libronix.DigitalLibrary;
using Libronix.DigitalLibrary.Documents;
using Libronix.DigitalLibrary.Documents.Sermon;
using Libronix.DigitalLibrary.Documents.Sermon.Dtos;
using Libronix.DigitalLibrary.RichText;
using Libronix.Globalization;
using Libronix.RichText;
using Libronix.RichText.Filters;
using Libronix.Utility;
using Libronix.Utility.Invariant;
using Libronix.Utility.Logging;
using Logos.Documents.Contracts;
using Logos.SermonWriterApi;
using Logos.SermonWriterApi.Client;
using Logos.SermonWriterApi.Client.Dtos;
using Logos.SermonWriterApi.Presenter;
using Newtonsoft.Json;
using Shared.Api.Resources.Sermons.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static Libronix.DataTypes.DataTypeUtility;
using SermonDocumentDto = Logos.SermonWriterApi.Client.Dtos.SermonDocumentDto;
using AutoPublishInfoDto = Logos.SermonWriterApi.Client.Dtos.AutoPublishInfoDto;
using UserInfoDto = Logos.SermonWriterApi.Client.Dtos.UserInfoDto;
using SermonBlockDto = Logos.SermonWriterApi.Client.Dtos.SermonBlockDto;
using SermonBlockContentItemDto = Torbevex.SermonsApi.v1.SermonBlockContentItemDto;
using SermonTagsInfoDto = Torbevex.SermonsApi.v1.SermonTagsInfoDto;
using CalendarDto = Torbevex.SermonsApi.v1.CalendarDto;
using SermonFieldAutoCompleteKind = Logos.SermonWriterApi.SermonFieldAutoCompleteKind;
using GetSermonDocumentsRequestDto = Torbevex.SermonsApi.v1.GetSermonDocumentsRequestDto;
using GetSermonDocumentsResponseDto = Torbevex.SermonsApi.v1.GetSermonDocumentsResponseDto;
using SermonDocumentsSort = Libronix.DigitalLibrary.Documents.Sermon.Dtos.SermonDocumentsSort;
using SermonPassageOptionsDto = Torbevex.SermonsApi.v1.SermonPassageOptionsDto;
using SermonReferenceDto = Torbevex.SermonsApi.v1.SermonReferenceDto;

namespace Shared.Api
{
	/// <summary>
	/// Each public method returns a ServiceResult rather than throwing for the expected failures:
	/// an unknown id, missing input or a remote error.
	/// </summary>
	public sealed class SermonsApi : ISermonsApi
	{
		/// <summary>
		/// Subscribes to document changes so sermon edits can clear entries from
		/// m_ourEditedDocuments. It also sets the static MapperUtility.DataTypeReferenceMapper,
		/// which is process-wide, so the most recently constructed instance decides the mapper for
		/// every caller. The field services get two delegates: one fetches resource info from the
		/// library catalog, and the other renders a data type reference in the current culture
		/// using the supplied format.
		/// </summary>
		public SermonsApi(DocumentManager documentManager, ISermonsApiDataTypeReferenceMapper referenceMapper, IPlatformLibraryCatalog libraryCatalog, IXamarinApiNative nativeApi, SermonWriterClient sermonWriterClient)
		{
			m_documentManager = documentManager;
			m_documentManager.DocumentChanged += DocumentManager_DocumentChanged;
			MapperUtility.DataTypeReferenceMapper = referenceMapper;
			m_libraryCatalog = libraryCatalog;
			m_nativeApi = nativeApi;
			m_fieldServices = new SermonDocumentFieldServices(((string resourceId, ResourceFieldSet fields) => m_libraryCatalog.GetResourceInfo(resourceId, fields))
				, (x => x.RenderCurrentCulture(DataTypeRenderStyle.FormatSupplied)));
			m_ourEditedDocuments = new ConcurrentDictionary<string, byte>();
			m_sermonWriterClient = sermonWriterClient;
		}

		/// <summary>
		/// Detaches the DocumentChanged handler that the constructor attached.
		/// </summary>
		~SermonsApi()
		{
			m_documentManager.DocumentChanged -= DocumentManager_DocumentChanged;
		}

		/// <summary>
		/// Builds the sermon's rich text as serialized XML. It reads title and content, refreshes
		/// generated fields, exports to rich text elements and writes them to XML. An unknown id
		/// gives NotFound.
		/// </summary>
		public async Task<ServiceResult<GetSermonRichTextContentResponseDto>> GetSermonRichTextContentAsync(GetSermonRichTextContentRequestDto request, CancellationToken cancellationToken)
		{
			var documentInfo = m_documentManager.GetDocumentInfo(request.Id);
			if (documentInfo == null)
				return ServiceResult.Failure(ServiceErrors.CreateNotFound("Failed to find sermon document: " + request.Id));

			// The cast assumes the id names a sermon; any other document kind throws
			// InvalidCastException here.
			var sermonDocument = (SermonDocument) documentInfo.Open();

			var documentDto = new SermonDocumentDto
			{
				Title = sermonDocument.Title,
				Content = sermonDocument.GetContent(),
			};

			// Mutates documentDto in place and must run before the export, so that the exported
			// text includes the refreshed generated values.
			SermonDtoUtility.UpdateGeneratedFields(documentDto, m_fieldServices);

			var richText = Torbevex.SermonsApi.Utility.OurSermonRichTextFormatter.ExportToRichText(documentDto);
			// A null export is treated as an empty element list, so the response then carries the
			// XML for empty rich text rather than failing.
			var xml = DigitalLibraryRichText.Serializer.WriteRichTextToXml(ListUtility.EmptyIfNull(richText));
			var result = new GetSermonRichTextContentResponseDto
			{
				Content = xml
			};
			return ServiceResult.Success(result);
		}

		/// <summary>
		/// Produces presenter HTML for a sermon from its generated-field-refreshed content, title,
		/// bare sermon id and a presenter configuration built from the request's theme and user id.
		/// </summary>
		public async Task<ServiceResult<GetPresenterContentResponseDto>> GetPresenterContentAsync(GetPresenterContentRequestDto request, CancellationToken cancellationToken)
		{
			var documentInfo = m_documentManager.GetDocumentInfo(request.Id);
			if (documentInfo == null)
				return ServiceResult.Failure(ServiceErrors.CreateNotFound("Failed to find sermon document: " + request.Id));

			var sermonDocument = (SermonDocument) documentInfo.Open();

			var documentDto = new SermonDocumentDto
			{
				Title = sermonDocument.Title,
				Content = sermonDocument.GetContent(),
			};
			SermonDtoUtility.UpdateGeneratedFields(documentDto, m_fieldServices);

			// Only SermonPresenterThemeKind.Dark selects the dark theme; Light and any other value
			// fall back to PresenterTheme.Light.
			var presenterConfig = new PresenterConfig
			{
				ApiBaseUrl = "https://sermonwriterapi.example/v1",
				ProclaimServicesBaseUrl = "https://proclaimservices.example/v1",
				Theme = request.Theme == SermonPresenterThemeKind.Dark ? PresenterTheme.Dark : PresenterTheme.Light,
				UserIdHint = request.UserId
			};

			// Removes the "Document:Sermon:" text from the document id to leave the bare sermon
			// id; for example "Document:Sermon:abc123" becomes "abc123". Replace removes every
			// occurrence, not only a leading one.
			var sermonIdString = sermonDocument.Info.DocumentId.Replace("Document:Sermon:", "");

			var html = PresenterView.CreatePresenterViewHtml(documentDto.Content, sermonDocument.Title, sermonIdString, presenterConfig);

			var result = new GetPresenterContentResponseDto
			{
				Content = html
			};
			return ServiceResult.Success(result);
		}

		/// <summary>
		/// Returns a sermon mapped to the API DTO. Before mapping, it may complete the author name
		/// and auto-publish details for the requesting user and save them.
		/// </summary>
		public async Task<ServiceResult<GetSermonDocumentResponseDto>> GetSermonDocumentAsync(GetSermonDocumentRequestDto request, CancellationToken cancellationToken)
		{
			var documentInfo = m_documentManager.GetDocumentInfo(request.Id);
			if (documentInfo == null)
				return ServiceResult.Failure(ServiceErrors.CreateNotFound("Failed to find sermon document: " + request.Id));

			var sermonDocument = (SermonDocument) documentInfo.Open();
			var content = sermonDocument.GetContent();

			var sermonInfo = content.Info;
			var userInfo = sermonInfo?.Author;
			var shouldUpdateContent = false;
			// The update only runs when the author exists, has no name yet, and is the same user
			// as the requester. A sermon already carrying an author name is never rewritten here.
			if (userInfo != null && string.IsNullOrEmpty(userInfo.Name) && userInfo.UserId == request.UserId)
			{
				var userName = request.UserName;
				if (!string.IsNullOrEmpty(userName))
				{
					Log.Info("Updating user and autopublish settings");
					userInfo.Name = userName;

					// check if we should fill in autopublish info (for now only auto setting this for imports) 
					if (content.Import == true && sermonInfo.AutoPublish == null)
					{
						// The default date comes from SermonDocument; this branch only runs for
						// imported sermons that have no auto-publish info yet.
						sermonInfo.AutoPublish = new AutoPublishInfoDto
						{
							Date = SermonDocument.GetDefaultAutoPublishDate()
						};
					}

					// Check if we should fill in autopublish author info
					var autoPublish = sermonInfo?.AutoPublish;
					if (autoPublish != null)
					{
						if (autoPublish.Date.HasValue)
						{
							// Author fields are filled only when Active is still null, so an
							// existing on or off choice is never overwritten. An author supplied
							// in the request wins; otherwise the requester becomes the author and
							// auto-publish is turned on.
							if (autoPublish.Active == null)
							{
								var autoPublishAuthor = request.AutoPublish;
								if (autoPublishAuthor != null)
								{
									autoPublish.Active = autoPublishAuthor.Active;
									autoPublish.AuthorId = autoPublishAuthor.AuthorId;
									autoPublish.AuthorName = autoPublishAuthor.AuthorName;
								}
								else
								{
									autoPublish.Active = true;
									autoPublish.AuthorId = request.UserId;
									autoPublish.AuthorName = userName;
								}
							}
						}
					}

					// Set even when no auto-publish data changed, because the author name itself
					// was filled in and must be saved.
					shouldUpdateContent = true;
				}
			}

			if (shouldUpdateContent)
			{
				// After saving, content is read back so the returned DTO reflects what the
				// document actually stores rather than the edited object.
				sermonDocument.SetContent(content, showIncrementWarning: true);
				sermonDocument.Save();
				content = sermonDocument.GetContent();
			}

			var documentDto = new SermonDocumentDto
			{
				Title = sermonDocument.Title,
				Content = content
			};
			SermonDtoUtility.UpdateGeneratedFields(documentDto, m_fieldServices);

			// A mapping failure is logged and reported as NotFound with the same message as a
			// missing document, rather than letting the exception escape.
			try
			{
				var result = new GetSermonDocumentResponseDto
				{
					Sermon = new Torbevex.SermonsApi.v1.SermonDocumentDto
					{
						Title = sermonDocument.Title,
						Content = await MapperUtility.MapContent(documentDto)
					}
				};
				return ServiceResult.Success(result);
			}
			catch (Exception e)
			{ 
				Log.Error(e, "Couldn't map sermon with id: " + request.Id + " " + e.Message);
			}

			return ServiceResult.Failure(ServiceErrors.CreateNotFound("Failed to find sermon document: " + request.Id));
		}

		/// <summary>
		/// Replaces the whole stored content with the mapped request content and saves; the title
		/// is left unchanged and no generated fields are refreshed.
		/// </summary>
		public async Task<ServiceResult<SetSermonContentResponseDto>> SetSermonContentAsync(SetSermonContentRequestDto request, CancellationToken cancellationToken)
		{
			var documentInfo = m_documentManager.GetDocumentInfo(request.Id);
			if (documentInfo == null)
				return ServiceResult.Failure(ServiceErrors.CreateNotFound("Failed to find sermon document: " + request.Id));

			var sermonDocument = (SermonDocument) documentInfo.Open();

			var sermonContent = await MapperUtility.Map(request.Content);
			sermonDocument.SetContent(sermonContent);
			sermonDocument.Save();

			var result = new SetSermonContentResponseDto();
			return ServiceResult.Success(result);
		}

		public async Task<ServiceResult<SetSermonTitleResponseDto>> SetSermonTitleAsync(SetSermonTitleRequestDto request, CancellationToken cancellationToken)
		{
			var title = request.Title;
			// Only a null title is rejected; an empty string passes this check and reaches the
			// unique-title generation.
			if (title == null)
				return ServiceResult.Failure(ServiceErrors.CreateInvalidRequest("Invalid sermon document title"));

			var documentInfo = m_documentManager.GetDocumentInfo(request.Id);
			if (documentInfo == null)
				return ServiceResult.Failure(ServiceErrors.CreateNotFound("Failed to find sermon document: " + request.Id));
			// The stored title can therefore differ from the requested one when the document
			// manager adjusts it to be unique; this document's info is passed along with the
			// title.
			var uniqueDocumentTitle = m_documentManager.GenerateUniqueDocumentTitle(title, documentInfo);
			var sermonDocument = (SermonDocument) documentInfo.Open();
			sermonDocument.Title = uniqueDocumentTitle;
			sermonDocument.Save();

			var result = new SetSermonTitleResponseDto();
			return ServiceResult.Success(result);
		}

		/// <summary>
		/// Finds Bible references in free text. The culture-aware scanner runs first; if it finds
		/// nothing, the whole text is parsed as one reference.
		/// </summary>
		public async Task<ServiceResult<ScanForReferencesResponseDto>> ScanForReferencesAsync(ScanForReferencesRequestDto request, CancellationToken cancellationToken)
		{
			var references = CommonDataTypes.Bible.ScanForReferences(Culture.Current, request.Text).ToList();
			if (references.Count == 0)
			{
				// The fallback is accepted only when the parse yields a BibleReference whose start
				// point names a verse, for example a chapter-only reference is dropped. A match
				// then spans the whole text, offset 0 with length equal to the text length.
				var bibleReference = CommonDataTypes.Bible.CurrentCultureFormatInfo.ParseReference(request.Text) as BibleReference;
				if (bibleReference != null && bibleReference.StartPoint.HasVerse)
					references.Add(new ParsedReference(bibleReference, 0, request.Text.Length));
			}

			// Raw is the saved-string form for round-tripping; Text is the current-culture display
			// form.
			var responseReferences = references.Select(x => new DetectedReferenceDto
			{
				Reference = new SermonReferenceDto
				{
					Raw = x.Reference.SaveToString(),
					Text = x.Reference.RenderCurrentCulture()
				},
				Offset = x.TextIndex,
				Length = x.TextLength
			}).ToList();

			var result = new ScanForReferencesResponseDto
			{
				References = responseReferences
			};
			return ServiceResult.Success(result);
		}

		/// <summary>
		/// Returns the passage text for a reference in a given resource, shaped as sermon block
		/// content items.
		/// </summary>
		public async Task<ServiceResult<GetTextForReferenceResponseDto>> GetTextForReferenceAsync(GetTextForReferenceRequestDto request, CancellationToken cancellationToken)
		{
			// If the loaded reference is not a BibleReference, reference becomes null, so
			// GetBibleText returns empty text and the response's display Text is null while Raw
			// still echoes the request.
			var reference = DataTypeManager.Instance.LoadReference(request.Reference) as BibleReference;
			var richText = GetBibleText(request.Resource.Id, request.Resource.Version, reference, request.Options);

			var content = CreateResourceContentFromRichText(richText);
			var resourceReferenceText = new ResourceReferenceTextDto
			{
				Reference = new SermonReferenceDto
				{
					Raw = request.Reference,
					Text = reference?.RenderCurrentCulture()
				},
				Resource = request.Resource,
				Content = content,
				Options = request.Options
			};

			var result = new GetTextForReferenceResponseDto
			{
				Text = resourceReferenceText
			};
			return ServiceResult.Success(result);
		}

		/// <summary>
		/// Queries sermon documents with filters, facets, dates, sorting and paging. A preferred
		/// Bible resource id is required because it picks the Bible data type the document service
		/// uses.
		/// </summary>
		public async Task<ServiceResult<GetSermonDocumentsResponseDto>> GetSermonDocumentsAsync(GetSermonDocumentsRequestDto request, CancellationToken cancellationToken)
		{
			if (string.IsNullOrEmpty(request.PreferredBible))
				return ServiceResult.Failure(ServiceErrors.CreateInvalidRequest("Missing preferred bible resource id"));

			var filters = new List<SermonDocumentFacetFilter>();
			if (request.Filters != null)
				foreach (var filter in request.Filters)
					filters.Add(new SermonDocumentFacetFilter
					{
						Field = new SermonDocumentFacetField(filter.Field),
						Values = filter.Values
					});
			var facetRequests = new List<SermonDocumentFacetRequest>();
			if (request.FacetRequests != null)
				foreach (var facetRequest in request.FacetRequests)
					facetRequests.Add(new SermonDocumentFacetRequest
					{
						Field = new SermonDocumentFacetField(facetRequest.Field),
						TermLimit = facetRequest.TermLimit
					});
			DateTime? startDate = null;
			DateTime? endDate = null;
			DateTime parsedDate;
			// Dates are optional. A missing or non-ISO-8601 value leaves that bound null instead
			// of failing the request.
			if (DateTimeUtility.TryParseIso8601(request.StartDate, out parsedDate))
				startDate = parsedDate;
			if (DateTimeUtility.TryParseIso8601(request.EndDate, out parsedDate))
				endDate = parsedDate;
			// A default sort is used when the request has none; otherwise field and order are
			// copied as given.
			var sort = new SermonDocumentsSort();
			if (request.Sort != null)
			{
				sort.Field = request.Sort.Field;
				sort.Order = request.Sort.Order;
			}

			// Null boolean flags in the request default to false.
			var dtoRequest = new Libronix.DigitalLibrary.Documents.Sermon.Dtos.GetSermonDocumentsRequestDto
			{
				Query = request.Query,
				StartDate = startDate,
				EndDate = endDate,
				BibleReferenceRange = request.BibleReferenceRange,
				IncludeBlockContent = request.IncludeBlockContent ?? false,
				Filters = filters,
				FacetRequests = facetRequests,
				DocumentIds = request.DocumentIds,
				FacetFindText = request.FacetFindText,
				Sort = sort,
				ExcludeTemplates = request.ExcludeTemplates ?? false,
				ExcludeNonTemplates = request.ExcludeNonTemplates ?? false,
				Limit = request.Limit
			};

			// Only milestone indexes and the title tag are requested. The first milestone index
			// whose data type is a BibleDataType is chosen, and bibleDataType is null if there is
			// none.
			var bibleResource = m_libraryCatalog.GetResourceInfo(request.PreferredBible, new ResourceFieldSet(default(ResourceField), ResourceField.MilestoneIndexes, ResourceField.TitleTag));
			var bibleDataType = bibleResource.Value.MilestoneIndexes.Select(x => DataTypeManager.Instance.DataTypes[x.DataTypeName])
				.OfType<BibleDataType>().FirstOrDefault();

			// A new service is built on every call around the sermon kind manager, the chosen
			// Bible data type and the shared field services.
			var sermonDocumentService = new SermonDocumentService(m_documentManager, (SermonManager)m_documentManager.GetDocumentKindManager(SermonDocument.DocumentKind), bibleDataType, m_fieldServices);
			var documents = await sermonDocumentService.GetSermonDocuments(dtoRequest, cancellationToken);

			var sermons = new List<FlattenedSermonDto>();
			// Mapping is awaited one sermon at a time, so the result list keeps the service's
			// order.
			foreach (var sermonDocumentInfo in documents.Sermons)
				sermons.Add(await MapperUtility.Map(sermonDocumentInfo));

			var result = new GetSermonDocumentsResponseDto
			{
				Sermons = sermons,
				Facets = documents.Facets.Select(x => MapperUtility.Map(x)).ToList()
			};
			return ServiceResult.Success(result);
		}

		/// <summary>
		/// Creates or overwrites sermons from externally identified documents. Each ExternalId is a
		/// GUID that becomes the local document id, and the response pairs each saved document with
		/// its ExternalId.
		/// </summary>
		public async Task<ServiceResult<CreateSermonDocumentsResponseDto>> CreateSermonDocumentsAsync(CreateSermonDocumentsRequestDto request, CancellationToken cancellationToken)
		{
			var createdDocuments = new List<(string, UpdatedSermonDocumentDto)>();

			// TryParseInt32 yields null when the manager's user id is not numeric, and that null
			// is then used as the author's and auto-publish user id.
			var userId = InvariantConvert.TryParseInt32(m_documentManager.LogosUserId);
			var userName = request.UserName;
			// Both checks run before any document is written, so a rejected request changes
			// nothing.
			if (string.IsNullOrEmpty(userName))
				return ServiceResult.Failure(ServiceErrors.CreateInvalidRequest("Missing user name"));

			var autoPublishSettings = request.AutoPublishSettings;
			if (autoPublishSettings == null)
				return ServiceResult.Failure(ServiceErrors.CreateInvalidRequest("Missing auto publish settings"));

			foreach (var documentInfoDto in request.Documents)
			{
				// new Guid throws FormatException for a malformed ExternalId, which ends the
				// request with the earlier documents in the loop already saved.
				var id = DocumentSyncUtility.ConvertGuidToDocumentId(SermonDocument.DocumentKind.Name, new Guid(documentInfoDto.ExternalId));

				// Marked before CreateOrUpdate so change events raised by creating and saving this
				// sermon find the entry. The handler clears it on the first non-no-op event.
				m_ourEditedDocuments[new Guid(documentInfoDto.ExternalId).ToLowerNoDashString()] = 0;
				// A null title falls back to the sermon kind's default new-document title.
				m_documentManager.CreateOrUpdate(SermonDocument.DocumentKind, id, documentInfoDto.Title ?? SermonDocument.DocumentKind.NewDocumentTitle);
				// If the document cannot be opened, it is skipped and left out of the response.
				var document = m_documentManager.TryOpenDocument<SermonDocument>(id);
				if (document != null)
				{
					var sermonContent = await MapperUtility.Map(documentInfoDto.Content);
					SermonDtoUtility.UpdateGeneratedFields(sermonContent, m_fieldServices);
					// Auto-publish info is always recomputed from the request's settings together
					// with the current user; the author is filled only when missing.
					sermonContent.Info.AutoPublish = SermonMetadataUtility.GetAutoPublishInfo(sermonContent.Info, autoPublishSettings.AuthorId, autoPublishSettings.AuthorName, autoPublishSettings.Active, userId, userName);

					if (sermonContent.Info.Author == null)
						sermonContent.Info.Author = new UserInfoDto
						{
							UserId = userId,
							Name = userName
						};
					document.SetContent(sermonContent);
					document.Save();

					// The response content is mapped from the content just saved, not from the
					// incoming DTO.
					var documentDto = new UpdatedSermonDocumentDto { Title = document.Title, Content = await MapperUtility.Map(sermonContent) };
					createdDocuments.Add((documentInfoDto.ExternalId, documentDto));
				}
			}
			var result = new CreateSermonDocumentsResponseDto
			{
				Documents = createdDocuments.Select(x => new SermonResponseDto
				{
					Document = x.Item2,
					ExternalId = x.Item1
				}).ToList(),
			};
			return ServiceResult.Success(result);
		}

		/// <summary>
		/// Either deletes the listed sermons or overlays selected fields from each update onto the
		/// stored content. Ids that do not open as sermons are skipped silently.
		/// </summary>
		public async Task<ServiceResult<UpdateSermonDocumentsResponseDto>> UpdateSermonDocumentsAsync(UpdateSermonDocumentsRequestDto request, CancellationToken cancellationToken)
		{
			var updatedDocuments = new List<(string, UpdatedSermonDocumentDto)>();

			foreach (var update in request.Updates)
			{
				var document = m_documentManager.TryOpenDocument<SermonDocument>(DocumentSyncUtility.ConvertGuidToDocumentId(SermonDocument.DocumentKind.Name, new Guid(update.Id)));
				if (document != null)
				{
					// In delete mode every listed sermon is deleted and reported with a null
					// Document, and no field merging happens.
					if (request.DeleteDocuments == true)
					{
						m_ourEditedDocuments[new Guid(update.Id).ToLowerNoDashString()] = 0;
						m_documentManager.DeleteDocument(document.Info);
						updatedDocuments.Add((update.Id, null));
						continue;
					}
					// The one from DEL is only used to map from dto to content and back, the real source of truth is the update.Document.
					var sermonContent = new SermonDocumentDto
					{
						Title = document.Title,
						Content = document.GetContent()
					};
					SermonDtoUtility.UpdateGeneratedFields(sermonContent, m_fieldServices);

					UpdatedSermonDocumentDto documentDto;
					// Stored content is mapped into the API DTO first, so fields not named in
					// UpdatedFields keep their stored values.
					try
					{
						documentDto = new UpdatedSermonDocumentDto { Title = document.Title, Content = await MapperUtility.MapContent(sermonContent) };
					}
					catch (Exception e) // We tolerate exceptions from converting and mapping the update from proclaim.
					{
						Log.Error(e, "Couldn't map sermon with id: " + update.Id + " " + e.Message);
						continue;
					}
					// Each field is copied from the update only when listed in UpdatedFields.
					// Title is the one field also set directly on the document, because the title
					// is not part of the mapped content.
					if (request.UpdatedFields.Contains(SermonSchedulerField.Occasions))
						documentDto.Content.Info.Occasions = update.Document.Content.Info.Occasions;
					if (request.UpdatedFields.Contains(SermonSchedulerField.Title))
					{
						documentDto.Title = update.Document.Title;
						document.Title = update.Document.Title;
					}
					if (request.UpdatedFields.Contains(SermonSchedulerField.Author))
						documentDto.Content.Info.Author = update.Document.Content.Info.Author;
					if (request.UpdatedFields.Contains(SermonSchedulerField.Series))
						documentDto.Content.Info.Series = update.Document.Content.Info.Series;
					if (request.UpdatedFields.Contains(SermonSchedulerField.ReferenceTags))
					{
						// TagsInfo is created when missing so that replacing one tag list leaves
						// the other list as stored.
						if (documentDto.Content.Info.TagsInfo == null) documentDto.Content.Info.TagsInfo = new SermonTagsInfoDto();
						documentDto.Content.Info.TagsInfo.ReferenceTags = update.Document.Content.Info.TagsInfo.ReferenceTags;
					}
					if (request.UpdatedFields.Contains(SermonSchedulerField.TopicTags))
					{
						if (documentDto.Content.Info.TagsInfo == null) documentDto.Content.Info.TagsInfo = new SermonTagsInfoDto();
						documentDto.Content.Info.TagsInfo.TopicTags = update.Document.Content.Info.TagsInfo.TopicTags;
					}
					if (request.UpdatedFields.Contains(SermonSchedulerField.Audiences))
						documentDto.Content.Info.Audiences = update.Document.Content.Info.Audiences;
					if (request.UpdatedFields.Contains(SermonSchedulerField.Notes))
						documentDto.Content.Info.Notes = update.Document.Content.Info.Notes;
					if (request.UpdatedFields.Contains(SermonSchedulerField.Description))
						documentDto.Content.Info.Description = update.Document.Content.Info.Description;
					if (request.UpdatedFields.Contains(SermonSchedulerField.LectionaryInfo))
						documentDto.Content.Info.LectionaryInfo = update.Document.Content.Info.LectionaryInfo;
					if (request.UpdatedFields.Contains(SermonSchedulerField.AutoPublish))
					{
						var autoPublishInfo = update.Document.Content.Info.AutoPublish;
						documentDto.Content.Info.AutoPublish = autoPublishInfo;
						// Changing autopublish info from round trip could influence other editors running the plugin currently, we have to prevent that. In the end it either stays off or on or fresh changes from another editor should arrive soon through sync.
						documentDto.UpdateAutoPublishPreferences = true;
					}

					// don't resend changes from our plugin
					m_ourEditedDocuments[new Guid(update.Id).ToLowerNoDashString()] = 0;
					// The merged DTO is mapped back to stored content and saved; the returned DTO
					// is the merged one.
					var content = await MapperUtility.Map(documentDto.Content);
					document.SetContent(content);
					document.Save();
					updatedDocuments.Add((update.Id, documentDto));
				}
			}
			var result = new UpdateSermonDocumentsResponseDto
			{
				Updates = updatedDocuments.Select(x => new SermonResponseDto
				{
					ExternalId = x.Item1,
					Document = x.Item2
				}).ToList(),
			};
			return ServiceResult.Success(result);
		}

		/// <summary>
		/// Lists calendars from the remote service, with the page size defaulting to 100. A null
		/// calendar list in an OK result stays null in the response.
		/// </summary>
		public async Task<ServiceResult<GetCalendarsResponseDto>> GetCalendarsAsync(GetCalendarsRequestDto request, CancellationToken cancellationToken)
		{
			var result = await m_sermonWriterClient.ListCalendarsAsync(request.Language, cancellationToken, request.NextToken, request.Limit ?? 100).ConfigureAwait(false);

			if (result.OK != null)
			{
				var calendars = result.OK.Calendars?.Select(x=> new CalendarDto{Id= x.Id, IsOptOut = x.IsOptOut, Title = x.Title}).AsReadOnlyList();
				return ServiceResult.Success(new GetCalendarsResponseDto{Calendars = calendars, NextToken = result.OK.Next});
			}

			// BadRequest becomes an invalid-request failure carrying the service's message. Any
			// other outcome becomes an invalid-response failure with the message of the exception
			// the result creates.
			if (result.BadRequest != null)
			{
				return ServiceResult.Failure(ServiceErrors.CreateInvalidRequest(result.BadRequest?.Message));
			}

			return ServiceResult.Failure(ServiceErrors.CreateInvalidResponse(result.CreateException().Message));
		}

		/// <summary>
		/// Fetches one calendar's events for an optional date window. Dates must be in yyyy-MM-dd
		/// form, and a malformed date throws out of this method instead of returning a failure
		/// result.
		/// </summary>
		public async Task<ServiceResult<GetCalendarEventsResponseDto>> GetCalendarEventsAsync(GetCalendarEventsRequestDto request, CancellationToken cancellationToken)
		{
			var startDate = ParseNullableIsoDateOnlyFormat(request.StartDate);
			var endDate = ParseNullableIsoDateOnlyFormat(request.EndDate);
			var result = await m_sermonWriterClient.GetCalendarEventsAsync(
				request.Id,
				request.Language,
				cancellationToken,
				nextToken: request.NextToken,
				startDate: startDate,
				endDate: endDate,
				limit: request.Limit).ConfigureAwait(false);

			if (result.OK != null)
			{
				var events = result.OK.Events.Select(x => new EventDto
				{
					EndDate = x.EndDate,
					StartDate = x.StartDate,
					Title = x.Title
				}).AsReadOnlyList();
				return ServiceResult.Success(new GetCalendarEventsResponseDto { Events = events, NextToken = result.OK.Next });
			}
			if (result.BadRequest != null)
			{
				return ServiceResult.Failure(ServiceErrors.CreateInvalidRequest(result.BadRequest?.Message));
			}

			return ServiceResult.Failure(ServiceErrors.CreateInvalidResponse(result.CreateException().Message));
		}

		/// <summary>
		/// Asks the remote service for autocomplete suggestions on a sermon field.
		/// </summary>
		public async Task<ServiceResult<GetSermonFieldAutoSuggestionsResponseDto>> GetSermonFieldAutoSuggestionsAsync(GetSermonFieldAutoSuggestionsRequestDto request, CancellationToken cancellationToken)
		{
			// The field is matched case-insensitively by enum name. A null or unknown field fails
			// with NotFound before any remote call.
			if (!Enum.TryParse(request.Field?.ToString(), ignoreCase: true, out SermonFieldAutoCompleteKind fieldKind))
				return ServiceResult.Failure(ServiceErrors.CreateNotFound($"Invalid sermon field: {request.Field}"));
			var result = await m_sermonWriterClient.GetSermonFieldAutoSuggestions(
				fieldKind,
				request.UserInput,
				request.Language,
				cancellationToken).ConfigureAwait(false);


			if (result.OK != null)
			{
				return ServiceResult.Success(new GetSermonFieldAutoSuggestionsResponseDto {Suggestions =result.OK.Suggestions});
			}

			if (result.BadRequest != null)
			{
				return ServiceResult.Failure(ServiceErrors.CreateInvalidRequest(result.BadRequest?.Message));
			}

			return ServiceResult.Failure(ServiceErrors.CreateInvalidResponse(result.CreateException().Message));
		}

		/// <summary>
		/// Duplicates each listed sermon through the remote service and reports source and new ids
		/// pairwise.
		/// </summary>
		public async Task<ServiceResult<DuplicateSermonsResponseDto>> DuplicateSermonsAsync(DuplicateSermonsRequestDto request, CancellationToken cancellationToken)
		{
			// A null or empty id list succeeds with a null Documents list rather than an empty
			// one.
			if (request.DocumentIds?.Count is null or 0)
			{
				return ServiceResult.Success(new DuplicateSermonsResponseDto
				{
					Documents = null,
				});
			}

			// Select is lazy; AsReadOnlyList below materializes it and starts every remote call at
			// once. The calls run concurrently, and WhenAll keeps results in input order.
			var tasks = request.DocumentIds.Select(async id =>
			{
				var result = await m_sermonWriterClient.DuplicateSermon(id, cancellationToken).ConfigureAwait(false);
				// A call whose result is not OK yields a null NewDocumentId instead of failing the
				// whole request.
				return new DuplicatedSermonDto
				{
					SourceDocumentId = id,
					NewDocumentId = result.OK?.Id,
				};
			});

			var duplicatedDocuments = await Task.WhenAll(tasks.AsReadOnlyList()).ConfigureAwait(false);

			return ServiceResult.Success(new DuplicateSermonsResponseDto
			{
				Documents = duplicatedDocuments,
			});
		}

		/// <summary>
		/// Turns a single Bible reference point into a range from its first verse to its last
		/// verse. Null returns null; ranges and references that are not points return unchanged,
		/// and a point is kept as is when the range cannot be created.
		/// </summary>
		private BibleReference CreateRange(BibleReference reference)
		{
			if (reference == null)
				return null;

			if (reference.IsRange)
				return reference;

			var referencePoint = reference as BibleReferencePoint;
			if (referencePoint == null)
				return reference;

			DataTypeReference range;
			if (!DataTypeUtility.TryCreateReferenceRange(referencePoint.FirstVerse, referencePoint.LastVerse, out range))
				range = reference;

			return range as BibleReference;
		}

		/// <summary>
		/// Converts rich text into sermon blocks and joins them into one flat content list,
		/// inserting a "\n\n" text item between neighbouring blocks. For example, blocks [a] and
		/// [b, c] give [a, "\n\n", b, c]; no blocks give an empty collection.
		/// </summary>
		static ReadOnlyCollection<SermonBlockContentItemDto> CreateResourceContentFromRichText(IEnumerable<RichTextElement> richText)
		{
			var sermonBlockDtos = DigitalLibrarySermonBlockUtility.CreateBlocksFromRichText(richText);
			if (sermonBlockDtos.Count == 0)
				return ListUtility.CreateReadOnlyCollection<SermonBlockContentItemDto>();

			var combinedBlock = sermonBlockDtos
				.Aggregate((acc, next) => new SermonBlockDto {Content = acc.Content.Append(new Logos.SermonWriterApi.Client.Dtos.SermonBlockContentItemDto {Text = "\n\n"})
					.Concat(next.Content).ToReadOnlyCollection()}).Content;
			
			return combinedBlock.Select(x => MapperUtility.Map(x)).ToReadOnlyCollection();
		}

		/// <summary>
		/// Fetches the passage as rich text XML through the native API, using the resource id,
		/// version and saved form of the range. It deserializes the XML and cleans it with a fixed
		/// filter chain; a null reference gives empty text.
		/// </summary>
		private ReadOnlyCollection<RichTextElement> GetBibleText(string resourceId, string resourceVersion, BibleReference reference, SermonPassageOptionsDto options)
		{
			var range = CreateRange(reference);
			if (range == null)
				return Enumerable.Empty<RichTextElement>().ToReadOnlyCollection();

			var richText = m_nativeApi.GetRichText(resourceId, resourceVersion, range.SaveToString());
			var deserializedRichText = DigitalLibraryRichText.Serializer.ReadRichTextFromXml(richText);

			// Chapter numbers, cross references, headings and translator notes are always removed.
			// Verse numbers are removed unless VerseNumbers is true; missing options or a null flag count as false.
			var excludedFields = new List<string> { "chapternum", "crossref", "heading", "transnote" };
			if (!(options?.VerseNumbers).GetValueOrDefault())
				excludedFields.AddIfNotNull("versenum");
			var excludeFieldsFilter = new RichTextExcludeFieldsFilter();
			excludeFieldsFilter.Fields.AddRange(excludedFields);
			// Order matters. Fields are excluded and interlinear text reduced first, then every
			// element other than paragraphs, runs, tabs, footnotes and spans is removed. Runs are
			// merged, leading spaces trimmed and empty paragraphs dropped, formatting is
			// distributed and defaulted, and runs are merged a second time because the later steps
			// can leave neighbouring runs that can be combined again.
			return new RichTextFilterChain
			{
				Filters =
				{
					excludeFieldsFilter,
					new RichTextInterlinearTopLineFilter(),
					new RichTextRemoveElementsFilter
					{
						RemoveElementCallback = elem => !(elem is RichTextParagraph || elem is RichTextRun || elem is RichTextTab || elem is RichTextFootnote || elem is RichTextSpan)
					},
					new RichTextMergeRunsFilter(),
					new RichTextWhitespaceFilter
					{
						TrimLeadingSpaces = true
					},
					new RichTextStripEmptyParagraphsFilter(),
					new RichTextDistributeFormattingFilter(),
					new RichTextStripStartAndMatchingEndFilter<RichTextSpan>(),
					new RichTextDefaultFormattingFilter(),
					new RichTextMergeRunsFilter()
				}
			}.Execute(deserializedRichText).ToReadOnlyCollection();
		}

		/// <summary>
		/// Clears the edit marker for a sermon once any real change event for it arrives; NoOp
		/// events and other document kinds leave the map alone.
		/// </summary>
		private void DocumentManager_DocumentChanged(object sender, DocumentChangedEventArgs e)
		{
			var documentInfo = e.DocumentInfo;
			if (documentInfo.Kind != SermonDocument.DocumentKind)
				return;

			// Keys are lowercase GUID strings without dashes, the same form the create and update
			// paths write.
			var guid = DocumentSyncUtility.ConvertDocumentIdToGuid(documentInfo.DocumentId).ToLowerNoDashString();
			if (m_ourEditedDocuments.ContainsKey(guid) && e.Operation != DocumentChangedOperation.NoOp)
				m_ourEditedDocuments.TryRemove(guid, out var _);
		}

		/// <summary>
		/// Null stays null; any other string must parse exactly or throws.
		/// </summary>
		private static DateTime? ParseNullableIsoDateOnlyFormat(string s) => s == null ? (DateTime?) null : ParseIsoDateOnlyFormat(s);

		/// <summary>
		/// Parses a date-only string with the invariant culture and rethrows a format error as
		/// JsonSerializationException; for example "2020-1-5" fails because month and day need two
		/// digits.
		/// </summary>
		private static DateTime ParseIsoDateOnlyFormat(string s)
		{
			try
			{
				return DateTime.ParseExact(s, IsoDateOnlyFormat, CultureInfo.InvariantCulture);
			}
			catch (FormatException e)
			{
				throw new JsonSerializationException("Error deserializing date.", e);
			}
		}

		private static readonly string IsoDateOnlyFormat = "yyyy'-'MM'-'dd";
		private static readonly Libronix.Utility.Logging.Logger Log = LogManager.GetLogger(typeof(SermonsApi).Name);
		private readonly DocumentManager m_documentManager;
		private readonly IPlatformLibraryCatalog m_libraryCatalog;
		private readonly IXamarinApiNative m_nativeApi;
		private readonly SermonDocumentFieldServices m_fieldServices;
		/// <summary>
		/// Used as a set: the byte value is always 0, and only key presence matters. Request
		/// methods add keys and the change handler removes them, which is why a
		/// ConcurrentDictionary is used.
		/// </summary>
		private readonly ConcurrentDictionary<string, byte> m_ourEditedDocuments;
		private readonly SermonWriterClient m_sermonWriterClient;
	}
}

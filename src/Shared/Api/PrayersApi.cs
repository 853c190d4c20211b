/*
 * Serves prayer-list requests by reading and writing prayer-list documents through a
 * DocumentManager, translating between the stored document model and the API's DTOs. Each public
 * method checks its request, finds the document by id, opens it, and reads or changes it. Write
 * paths call UpdateLastModified and then Save before they return a ServiceResult. A missing
 * document gives a NotFound failure and bad input gives an InvalidRequest failure. The private Map
 * helpers convert lists, prayers, frequencies, limiters and statuses in both directions, and some
 * throw ArgumentException on enum values they don't handle. A static lock serializes
 * UpdatePrayerAsync calls across all instances; no other method here takes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Torbevex.PrayersApi.v1;
using Facility.Core;
using Libronix.DigitalLibrary.Documents;
using Libronix.DigitalLibrary.Documents.PrayerList;
using Libronix.Utility;
using PrayerStatus = Torbevex.PrayersApi.v1.PrayerStatus;

namespace Shared.Api {
    public sealed class PrayersApi : IPrayersApi {
        /// <summary>
        /// Every operation goes through the one DocumentManager given here, so instances that share
        /// a manager see the same documents.
        /// </summary>
        public PrayersApi(DocumentManager documentManager)
            => m_documentManager = documentManager;

        /// <summary>
        /// Returns every prayer-list document the manager knows. A document whose Open returns null
        /// is silently dropped rather than failing the whole call.
        /// </summary>
        public async Task<ServiceResult<GetPrayerListsResponseDto>> GetPrayerListsAsync(GetPrayerListsRequestDto request, CancellationToken cancellationToken) {
            var prayerListDocInfos = m_documentManager.GetDocuments(PrayerListDocument.DocumentKind);
            // Each document is opened and mapped eagerly by ToReadOnlyCollection. An
            // ArgumentException from a mapper, such as an unhandled status, escapes this method
            // instead of becoming a failed ServiceResult.
            var prayerLists = prayerListDocInfos
                .Select(documentInfo => (PrayerListDocument)documentInfo.Open())
                .WhereNotNull()
                .Select(x => MapToPrayerListDto(x.Info.DocumentId, x.Title, x.GroupId, x.Info.LastModified, x.PrayerList))
                .ToReadOnlyCollection();

            // The log lists the ids of all document infos found, including any whose document
            // could not be opened and so are absent from the response.
            Log.Info($"Retreived prayer documents: {prayerListDocInfos.Select(x => x.DocumentId).Join(",")}");
            return ServiceResult.Success(new GetPrayerListsResponseDto { PrayerLists = prayerLists });
        }

        /// <summary>
        /// Separates the two failures: an unknown id gives NotFound, while an id that exists but
        /// cannot be opened gives InternalError.
        /// </summary>
        public async Task<ServiceResult<GetPrayerListResponseDto>> GetPrayerListAsync(GetPrayerListRequestDto request, CancellationToken cancellationToken) {
            var prayerListDocInfo = m_documentManager.GetDocumentInfo(request.Id);
            if (prayerListDocInfo == null)
                return ServiceResult.Failure<GetPrayerListResponseDto>(ServiceErrors.CreateNotFound($"Failed to find prayer list document: {request.Id}"));

            var prayerListDoc = (PrayerListDocument)prayerListDocInfo.Open();
            if (prayerListDoc == null)
                return ServiceResult.Failure<GetPrayerListResponseDto>(ServiceErrors.CreateInternalError($"Failed to open prayer list document: {request.Id}"));
            // Title and LastModified come from the document info, while GroupId and the prayers
            // come from the opened document.
            return ServiceResult.Success(new GetPrayerListResponseDto {
                PrayerList = MapToPrayerListDto(prayerListDocInfo.DocumentId, prayerListDocInfo.Title, prayerListDoc.GroupId, prayerListDocInfo.LastModified, prayerListDoc.PrayerList)
            });
        }

        /// <summary>
        /// Only a null title is rejected; an empty string passes and goes to title generation.
        /// </summary>
        public async Task<ServiceResult<CreatePrayerListResponseDto>> CreatePrayerListAsync(CreatePrayerListRequestDto request, CancellationToken cancellationToken) {
            var title = request.Title;
            if (title == null)
                return ServiceResult.Failure<CreatePrayerListResponseDto>(ServiceErrors.CreateInvalidRequest("Invalid prayer list title"));

            // The document is created before its title is chosen, so GenerateUniqueDocumentTitle
            // can be given the new document's own info.
            var prayerListDoc = (PrayerListDocument)m_documentManager.CreateNewDocument(PrayerListDocument.DocumentKind);
            if (prayerListDoc == null)
                return ServiceResult.Failure<CreatePrayerListResponseDto>(ServiceErrors.CreateInternalError("Failed to create a new prayer list document"));

            // The stored title may differ from the requested one, so the response maps the
            // document's actual Title, not request.Title.
            var newTitle = m_documentManager.GenerateUniqueDocumentTitle(title, prayerListDoc.Info);

            prayerListDoc.Title = newTitle;
            // Setting the title, stamping the modified time and saving must happen in this order,
            // so that the saved document and the LastModified read for the response both carry the
            // new stamp.
            prayerListDoc.UpdateLastModified();
            prayerListDoc.Save();

            return ServiceResult.Success(new CreatePrayerListResponseDto {
                PrayerList = MapToPrayerListDto(prayerListDoc.Info.DocumentId, prayerListDoc.Title, prayerListDoc.GroupId, prayerListDoc.Info.LastModified, prayerListDoc.PrayerList)
            });
        }

        /// <summary>
        /// The title is checked before any lookup, so a null title is rejected even when the id
        /// doesn't exist.
        /// </summary>
        public async Task<ServiceResult<UpdatePrayerListResponseDto>> UpdatePrayerListAsync(UpdatePrayerListRequestDto request, CancellationToken cancellationToken) {
            var title = request.Title;
            if (title == null)
                return ServiceResult.Failure<UpdatePrayerListResponseDto>(ServiceErrors.CreateInvalidRequest("Invalid prayer list title"));

            var prayerListDocInfo = m_documentManager.GetDocumentInfo(request.Id);
            if (prayerListDocInfo == null)
                return ServiceResult.Failure<UpdatePrayerListResponseDto>(ServiceErrors.CreateNotFound($"Failed to find prayer list document: {request.Id}"));

            var prayerListDoc = (PrayerListDocument)prayerListDocInfo.Open();
            // The uniqueness check is given this document's own info, the same pattern as
            // CreatePrayerListAsync.
            var newTitle = m_documentManager.GenerateUniqueDocumentTitle(title, prayerListDoc.Info);

            prayerListDoc.Title = newTitle;
            prayerListDoc.UpdateLastModified();
            prayerListDoc.Save();

            return ServiceResult.Success(new UpdatePrayerListResponseDto {
                PrayerList = MapToPrayerListDto(prayerListDoc.Info.DocumentId, prayerListDoc.Title, prayerListDoc.GroupId, prayerListDoc.Info.LastModified, prayerListDoc.PrayerList)
            });
        }

        /// <summary>
        /// Removes the whole document through the manager. The response carries no data beyond
        /// success.
        /// </summary>
        public async Task<ServiceResult<DeletePrayerListResponseDto>> DeletePrayerListAsync(DeletePrayerListRequestDto request, CancellationToken cancellationToken) {
            var prayerListDocInfo = m_documentManager.GetDocumentInfo(request.Id);
            if (prayerListDocInfo == null)
                return ServiceResult.Failure<DeletePrayerListResponseDto>(ServiceErrors.CreateNotFound($"Failed to find prayer list document: {request.Id}"));

            m_documentManager.DeleteDocument(prayerListDocInfo);
            return ServiceResult.Success(new DeletePrayerListResponseDto());
        }

        /// <summary>
        /// Read-only: computes a title from ProposedTitle without changing any document.
        /// </summary>
        public async Task<ServiceResult<GenerateUniqueTitleResponseDto>> GenerateUniqueTitleAsync(GenerateUniqueTitleRequestDto request, CancellationToken cancellationToken) {
            var prayerListDocInfo = m_documentManager.GetDocumentInfo(request.PrayerListId);
            if (prayerListDocInfo == null)
                return ServiceResult.Failure<GenerateUniqueTitleResponseDto>(ServiceErrors.CreateNotFound($"Failed to find prayer list document: {request.PrayerListId}"));

            var prayerListDoc = (PrayerListDocument)prayerListDocInfo.Open();

            // If the document exists but cannot be opened, ProposedTitle is returned unchanged
            // instead of a failure.
            string newTitle;
            if (prayerListDoc != null) {
                newTitle = m_documentManager.GenerateUniqueDocumentTitle(request.ProposedTitle, prayerListDoc.Info);
            } else {
                newTitle = request.ProposedTitle;
            }

            return ServiceResult.Success(new GenerateUniqueTitleResponseDto { NewTitle = newTitle });
        }

        /// <summary>
        /// All field checks run before any document lookup, so an invalid request never opens or
        /// saves a document.
        /// </summary>
        public async Task<ServiceResult<AddPrayerResponseDto>> AddPrayerAsync(AddPrayerRequestDto request, CancellationToken cancellationToken) {
            // Error check required fields

            if (request.Prayer == null) {
                return ServiceResult.Failure<AddPrayerResponseDto>(
                    ServiceErrors.CreateInvalidRequest("Prayer is required in AddPrayerRequestDto"));
            }

            if (StringUtility.IsNullOrEmpty(request.Prayer.UserId)) {
                return ServiceResult.Failure<AddPrayerResponseDto>(
                    ServiceErrors.CreateInvalidRequest("Prayer.UserId is required in AddPrayerRequestDto"));
            }

            // Repeats is a nullable bool, and only an explicit true requires a frequency with a
            // limiter; null or false skips this check.
            if (request.Prayer.Repeats == true) {
                if (request.Prayer.Frequency == null || request.Prayer.Frequency.Limiter == null) {
                    return ServiceResult.Failure<AddPrayerResponseDto>(
                        ServiceErrors.CreateInvalidRequest("Prayer.Frequency and Prayer.Frequency.Limiter are required for scheduled prayers in AddPrayerRequestDto"));
                }
            }

            if (StringUtility.IsNullOrEmpty(request.PrayerListId)) {
                return ServiceResult.Failure<AddPrayerResponseDto>(
                    ServiceErrors.CreateInvalidRequest("PrayerListId is required in AddPrayerRequestDto"));
            }

            // Execute

            var prayerListDocInfo = m_documentManager.GetDocumentInfo(request.PrayerListId);
            if (prayerListDocInfo == null)
                return ServiceResult.Failure<AddPrayerResponseDto>(ServiceErrors.CreateNotFound($"Failed to find prayer list document: {request.PrayerListId}"));

            var doc = (PrayerListDocument)prayerListDocInfo.Open();
            // The prayer is built only from the DTO's user id and fields. Any Id in the DTO is not
            // read, and the response does not return the new prayer's id.
            var prayer = MapFromPrayerDto(request.Prayer);
            doc.PrayerList.Add(prayer);

            // Adding to the in-memory list has no lasting effect until Save runs.
            doc.UpdateLastModified();
            doc.Save();

            // Return response

            return ServiceResult.Success(new AddPrayerResponseDto());
        }
        /// <summary>
        /// Overwrites a prayer's title, notes, answer, repeat flag, last-prayed date and frequency.
        /// UserId, owner, tags and status are left as stored.
        /// </summary>
        public async Task<ServiceResult<UpdatePrayerResponseDto>> UpdatePrayerAsync(UpdatePrayerRequestDto request, CancellationToken cancellationToken) {
            // Error check required fields

            if (request.Prayer == null) {
                return ServiceResult.Failure<UpdatePrayerResponseDto>(
                    ServiceErrors.CreateInvalidRequest("Prayer is required in UpdatePrayerRequestDto"));
            }

            if (request.Prayer.Id == null) {
                return ServiceResult.Failure<UpdatePrayerResponseDto>(
                    ServiceErrors.CreateInvalidRequest("Prayer.Id is required in UpdatePrayerRequestDto"));
            }

            if (request.Prayer.Repeats == true) {
                if (request.Prayer.Frequency == null || request.Prayer.Frequency.Limiter == null) {
                    return ServiceResult.Failure<UpdatePrayerResponseDto>(
                        ServiceErrors.CreateInvalidRequest("Prayer.Frequency and Prayer.Frequency.Limiter are required for scheduled prayers in UpdatePrayerRequestDto"));
                }
            }

            if (StringUtility.IsNullOrEmpty(request.PrayerListId)) {
                return ServiceResult.Failure<UpdatePrayerResponseDto>(
                    ServiceErrors.CreateInvalidRequest("PrayerListId is required in UpdatePrayerRequestDto"));
            }


            // Execute

            lock (s_lock) {

                // A present but non-GUID Id is rejected here, inside the lock, after the null
                // check above.
                if (!Guid.TryParse(request.Prayer.Id, out var prayerId))
                    return ServiceResult.Failure<UpdatePrayerResponseDto>(ServiceErrors.CreateInvalidRequest("Prayer.Id must be a GUID in UpdatePrayerRequestDto"));
                var prayerListDocInfo = m_documentManager.GetDocumentInfo(request.PrayerListId);
                if (prayerListDocInfo == null)
                    return ServiceResult.Failure<UpdatePrayerResponseDto>(ServiceErrors.CreateNotFound($"Failed to find prayer list document: {request.PrayerListId}"));

                var doc = (PrayerListDocument)prayerListDocInfo.Open();

                // Prayers are matched by GUID equality. If several share an id, only the first is
                // updated.
                var prayer = doc.PrayerList.Prayers.FirstOrDefault(x => x.PrayerId == prayerId);
                if (prayer != null) {

                    // Update existing prayer

                    prayer.Title = request.Prayer.Title;
                    // Title, Notes and Answer are copied even when null, so leaving a field out of
                    // the request clears it.
                    prayer.Notes = request.Prayer.Notes;
                    prayer.Answer = request.Prayer.Answer;

                    prayer.Repeat = request.Prayer.Repeats ?? false;

                    // An empty or missing LastPrayed clears the stored date instead of keeping it.
                    prayer.LastPrayedDate = StringUtility.IsNullOrEmpty(request.Prayer.LastPrayed) ? default(DateTime?) : DateTimeUtility.ParseIso8601(request.Prayer.LastPrayed);

                    // These five assignments treat a null Repeats as false and reset the schedule
                    // for a non-repeating prayer. For example, Repeats null gives a fresh
                    // PrayerFrequencyDay, start and end dates of today, and both Selected flags
                    // false. The && short-circuits, so Frequency is never dereferenced when
                    // Repeats is not true.
                    prayer.Frequency.Limiter = ((request.Prayer.Repeats ?? false) && request.Prayer.Frequency.Limiter != null) ? MapFromPrayerFrequencyLimiterDto(request.Prayer.Frequency.Limiter) : new PrayerFrequencyDay();
                    prayer.Frequency.StartDate = ((request.Prayer.Repeats ?? false) && !StringUtility.IsNullOrEmpty(request.Prayer.Frequency.StartDate)) ? DateTimeUtility.ParseIso8601(request.Prayer.Frequency.StartDate) : DateTime.Today;
                    // When repeating, a null StartDateSelected or EndDateSelected becomes false.
                    prayer.Frequency.StartDateSelected = (request.Prayer.Repeats ?? false) ? (request.Prayer.Frequency.StartDateSelected ?? false) : false;
                    prayer.Frequency.EndDate = ((request.Prayer.Repeats ?? false) && !StringUtility.IsNullOrEmpty(request.Prayer.Frequency.EndDate)) ? DateTimeUtility.ParseIso8601(request.Prayer.Frequency.EndDate) : DateTime.Today;
                    prayer.Frequency.EndDateSelected = (request.Prayer.Repeats ?? false) ? (request.Prayer.Frequency.EndDateSelected ?? false) : false;

                    doc.UpdateLastModified();
                    doc.Save();

                } else {
                    // A prayer id missing from the list is reported as InvalidRequest, not
                    // NotFound.
                    return ServiceResult.Failure<UpdatePrayerResponseDto>(
                        ServiceErrors.CreateInvalidRequest($"Failed to find Prayer.Id {request.Prayer.Id} in PrayerList {request.PrayerListId}"));
                }

                // Return response

                return ServiceResult.Success(new UpdatePrayerResponseDto());

            }

        }
        /// <summary>
        /// Prayer.Id has no separate null check. Guid.TryParse returns false for null, so a missing
        /// id takes the same "must be a GUID" failure as a malformed one.
        /// </summary>
        public async Task<ServiceResult<DeletePrayerResponseDto>> DeletePrayerAsync(DeletePrayerRequestDto request, CancellationToken cancellationToken) {
            // Error check required fields

            if (request.Prayer == null) {
                return ServiceResult.Failure<DeletePrayerResponseDto>(
                    ServiceErrors.CreateInvalidRequest("Prayer is required in DeletePrayerRequestDto"));
            }

            if (StringUtility.IsNullOrEmpty(request.PrayerListId)) {
                return ServiceResult.Failure<DeletePrayerResponseDto>(
                    ServiceErrors.CreateInvalidRequest("PrayerListId is required in DeletePrayerRequestDto"));
            }


            // Execute

            if (!Guid.TryParse(request.Prayer.Id, out var prayerId))
                return ServiceResult.Failure<DeletePrayerResponseDto>(ServiceErrors.CreateInvalidRequest("Prayer.Id must be a GUID in DeletePrayerRequestDto"));
            // This method doesn't take s_lock, so it can run at the same time as an
            // UpdatePrayerAsync on the same document.
            var prayerListDocInfo = m_documentManager.GetDocumentInfo(request.PrayerListId);
            if (prayerListDocInfo == null)
                return ServiceResult.Failure<DeletePrayerResponseDto>(ServiceErrors.CreateNotFound($"Failed to find prayer list document: {request.PrayerListId}"));

            var doc = (PrayerListDocument)prayerListDocInfo.Open();

            // Only the first prayer with a matching GUID is removed.
            var prayer = doc.PrayerList.Prayers.FirstOrDefault(x => x.PrayerId == prayerId);
            if (prayer != null) {
                doc.PrayerList.Remove(prayer);
                doc.UpdateLastModified();
                doc.Save();
            } else {
                return ServiceResult.Failure<DeletePrayerResponseDto>(
                    ServiceErrors.CreateInvalidRequest($"Failed to find Prayer.Id {request.Prayer.Id} in PrayerList {request.PrayerListId}"));
            }

            // Return response

            return ServiceResult.Success(new DeletePrayerResponseDto());
        }

        /// <summary>
        /// Each prayer DTO is stamped with the list id passed in, so every prayer in the response
        /// points back to its list.
        /// </summary>
        private static PrayerListDto MapToPrayerListDto(string id, string title, string groupId, DateTime lastModified, PrayerList prayerList) {
            return new PrayerListDto {
                Id = id,
                Title = title,
                GroupId = groupId,
                Prayers = prayerList.Prayers.Select(x => MapToPrayerDto(id, x)).ToReadOnlyCollection(),
                LastModified = lastModified.ToIso8601()
            };
        }

        /// <summary>
        /// NeedsPrayerToday and TodaysPrayer are computed when the DTO is built, so the same stored
        /// prayer can map differently on different days.
        /// </summary>
        private static PrayerDto MapToPrayerDto(string prayerListId, Prayer prayer) {
            // Modified is converted through the offset's UtcDateTime before formatting. LastPrayed
            // goes through SafeConvertToIso8601 so that a null date maps to null.
            return new PrayerDto {
                Id = prayer.PrayerId.ToString(),
                PrayerListId = prayerListId,
                UserId = prayer.UserId,
                PrayerOwner = prayer.IsPrayerOwner,
                Title = prayer.Title,
                Notes = prayer.Notes,
                Answer = prayer.Answer,
                Tags = prayer.Tags.ToReadOnlyCollection(),
                Status = MapPrayerStatus(prayer.Status),
                Repeats = prayer.Repeat,
                NeedsPrayerToday = prayer.NeedsPrayerToday(),
                TodaysPrayer = PrayerUtility.IsTodaysPrayer(prayer),
                Modified = prayer.ModifiedDate.UtcDateTime.ToIso8601(),
                LastPrayed = SafeConvertToIso8601(prayer.LastPrayedDate),
                Frequency = MapToPrayerFrequencyDto(prayer.Frequency)
            };
        }

        /// <summary>
        /// Builds a new Prayer from a DTO, used only when adding. Frequency fields stay as the
        /// Prayer constructor set them unless the DTO repeats and supplies them.
        /// </summary>
        private static Prayer MapFromPrayerDto(PrayerDto dto) {
            var dxPrayer = new Prayer(dto.UserId, null) {
                Title = dto.Title,
                Notes = dto.Notes,
                Answer = dto.Answer,
                Repeat = dto.Repeats ?? false,
            };

            // The limiter is replaced only for an explicitly repeating DTO that has a limiter.
            // Otherwise the constructor's default limiter stays.
            if (dto.Repeats == true && dto.Frequency != null && dto.Frequency.Limiter != null) {
                dxPrayer.Frequency.Limiter = MapFromPrayerFrequencyLimiterDto(dto.Frequency.Limiter);
            }
            // This line dereferences dto.Frequency whenever Repeats is true. AddPrayerAsync's
            // check that Frequency is non-null for repeating prayers keeps that from throwing.
            dxPrayer.Frequency.StartDateSelected = (dto.Repeats ?? false) ? (dto.Frequency.StartDateSelected ?? false) : false;
            // An empty or missing StartDate leaves the constructor's start date in place instead
            // of clearing it. EndDate below follows the same rule.
            if (dto.Repeats == true && dto.Frequency != null && !StringUtility.IsNullOrEmpty(dto.Frequency.StartDate)) {
                dxPrayer.Frequency.StartDate = DateTimeUtility.ParseIso8601(dto.Frequency.StartDate);
            }
            dxPrayer.Frequency.EndDateSelected = (dto.Repeats ?? false) ? (dto.Frequency.EndDateSelected ?? false) : false;
            if (dto.Repeats == true && dto.Frequency != null && !StringUtility.IsNullOrEmpty(dto.Frequency.EndDate)) {
                dxPrayer.Frequency.EndDate = DateTimeUtility.ParseIso8601(dto.Frequency.EndDate);
            }

            return dxPrayer;
        }

        /// <summary>
        /// StartDate and EndDate are emitted only when their Selected flag is true. An unselected
        /// date is sent as null even if one is stored.
        /// </summary>
        private static PrayerFrequencyDto MapToPrayerFrequencyDto(PrayerFrequency frequency) {
            return new PrayerFrequencyDto {
                Limiter = MapToPrayerFrequencyLimiterDto(frequency.Limiter),
                StartDateSelected = frequency.StartDateSelected,
                StartDate = frequency.StartDateSelected ? SafeConvertToIso8601(frequency.StartDate) : null,
                EndDateSelected = frequency.EndDateSelected,
                EndDate = frequency.EndDateSelected ? SafeConvertToIso8601(frequency.EndDate) : null
            };
        }

        /// <summary>
        /// Chooses the DTO kind by the limiter's runtime type. `is` is false for null, so a null
        /// limiter falls to the final branch.
        /// </summary>
        private static PrayerFrequencyLimiterDto MapToPrayerFrequencyLimiterDto(PrayerFrequencyLimiter limiter) {
            PrayerFrequencyLimiterDto limiterDto = new PrayerFrequencyLimiterDto();

            // The checks test exact subclasses in order (Day, Week, Month, Year). Any other
            // limiter type, or null, is reported as a daily limiter with interval 1.
            if (limiter is PrayerFrequencyDay) {
                limiterDto.Kind = PrayerFrequencyLimiterKind.Day;
                limiterDto.RecurrenceInterval = limiter.RecurrenceInterval;

            } else if (limiter is PrayerFrequencyWeek) {
                limiterDto.Kind = PrayerFrequencyLimiterKind.Week;
                var limiterWeek = limiter as PrayerFrequencyWeek;
                limiterDto.Week = new PrayerFrequencyLimiterWeekDto {
                    Sunday = limiterWeek.Sunday,
                    Monday = limiterWeek.Monday,
                    Tuesday = limiterWeek.Tuesday,
                    Wednesday = limiterWeek.Wednesday,
                    Thursday = limiterWeek.Thursday,
                    Friday = limiterWeek.Friday,
                    Saturday = limiterWeek.Saturday
                };
                limiterDto.RecurrenceInterval = limiterWeek.RecurrenceInterval;

            } else if (limiter is PrayerFrequencyMonth) {
                limiterDto.Kind = PrayerFrequencyLimiterKind.Month;
                var limiterMonth = limiter as PrayerFrequencyMonth;
                var limiterMonthDto = new PrayerFrequencyLimiterMonthDto();
                // Only DayNumber and DayOfWeek are handled. The document's DayOfWeek option
                // becomes the DTO's OrdinalWeekday, for example "second Tuesday".
                if (limiterMonth.Option == PrayerFrequencyMonthOption.DayNumber) {
                    limiterMonthDto.Option = PrayerFrequencyLimiterMonthOption.DayNumber;
                    limiterMonthDto.DayOfMonth = limiterMonth.DayOfMonth;

                } else if (limiterMonth.Option == PrayerFrequencyMonthOption.DayOfWeek) {
                    limiterMonthDto.Option = PrayerFrequencyLimiterMonthOption.OrdinalWeekday;
                    limiterMonthDto.OrdinalDayInMonth = limiterMonth.OrdinalDayInMonth;
                    // Maps System.DayOfWeek to the DTO enum by name. A value outside Sunday
                    // through Saturday leaves DayOfWeekInMonth unset.
                    if (limiterMonth.DayOfWeekInMonth == DayOfWeek.Sunday) {
                        limiterMonthDto.DayOfWeekInMonth = PrayerFrequencyDayOfWeek.Sunday;
                    } else if (limiterMonth.DayOfWeekInMonth == DayOfWeek.Monday) {
                        limiterMonthDto.DayOfWeekInMonth = PrayerFrequencyDayOfWeek.Monday;
                    } else if (limiterMonth.DayOfWeekInMonth == DayOfWeek.Tuesday) {
                        limiterMonthDto.DayOfWeekInMonth = PrayerFrequencyDayOfWeek.Tuesday;
                    } else if (limiterMonth.DayOfWeekInMonth == DayOfWeek.Wednesday) {
                        limiterMonthDto.DayOfWeekInMonth = PrayerFrequencyDayOfWeek.Wednesday;
                    } else if (limiterMonth.DayOfWeekInMonth == DayOfWeek.Thursday) {
                        limiterMonthDto.DayOfWeekInMonth = PrayerFrequencyDayOfWeek.Thursday;
                    } else if (limiterMonth.DayOfWeekInMonth == DayOfWeek.Friday) {
                        limiterMonthDto.DayOfWeekInMonth = PrayerFrequencyDayOfWeek.Friday;
                    } else if (limiterMonth.DayOfWeekInMonth == DayOfWeek.Saturday) {
                        limiterMonthDto.DayOfWeekInMonth = PrayerFrequencyDayOfWeek.Saturday;
                    }

                } else {
                    // This exception is not caught here, so it fails the whole list mapping that
                    // called it.
                    throw new ArgumentException($"Invalid PrayerFrequencyLimiterMonthOption {limiterMonth.Option}", "Option");
                }
                limiterDto.Month = limiterMonthDto;
                limiterDto.RecurrenceInterval = limiterMonth.RecurrenceInterval;

            } else if (limiter is PrayerFrequencyYear) {
                limiterDto.Kind = PrayerFrequencyLimiterKind.Year;
                var limiterYear = limiter as PrayerFrequencyYear;
                var limiterYearDto = new PrayerFrequencyLimiterYearDto();
                // SpecificDate is a non-nullable DateTime passed through the nullable overload, so
                // it is always formatted.
                limiterYearDto.SpecificDate = SafeConvertToIso8601(limiterYear.SpecificDate);
                limiterDto.Year = limiterYearDto;
                limiterDto.RecurrenceInterval = limiterYear.RecurrenceInterval;

            } else {
                // Fallback for null or unhandled limiter types.
                limiterDto.Kind = PrayerFrequencyLimiterKind.Day;
                limiterDto.RecurrenceInterval = 1;
            }

            return limiterDto;
        }

        /// <summary>
        /// Converts a limiter DTO into a new document limiter. A null RecurrenceInterval defaults
        /// to 1 for every kind; for example, Week with only Monday true and no interval gives a
        /// Monday-only weekly limiter repeating every week.
        /// </summary>
        private static PrayerFrequencyLimiter MapFromPrayerFrequencyLimiterDto(PrayerFrequencyLimiterDto dto) {

            PrayerFrequencyLimiter limiter = null;

            // Kind is compared by equality, so a null or unhandled Kind falls to the final else
            // and becomes daily with interval 1.
            if (dto.Kind == PrayerFrequencyLimiterKind.Day) {
                limiter = new PrayerFrequencyDay();
                limiter.RecurrenceInterval = dto.RecurrenceInterval ?? 1;

            } else if (dto.Kind == PrayerFrequencyLimiterKind.Week) {
                // Week with a null day becomes false for that day. The Week object itself must be
                // present when Kind is Week.
                limiter = new PrayerFrequencyWeek {
                    Sunday = dto.Week.Sunday ?? false,
                    Monday = dto.Week.Monday ?? false,
                    Tuesday = dto.Week.Tuesday ?? false,
                    Wednesday = dto.Week.Wednesday ?? false,
                    Thursday = dto.Week.Thursday ?? false,
                    Friday = dto.Week.Friday ?? false,
                    Saturday = dto.Week.Saturday ?? false
                };
                limiter.RecurrenceInterval = dto.RecurrenceInterval ?? 1;

            } else if (dto.Kind == PrayerFrequencyLimiterKind.Month) {
                var limiterMonth = new PrayerFrequencyMonth();
                // DayNumber with no DayOfMonth defaults to the 1st. OrdinalWeekday with no ordinal
                // defaults to 1.
                if (dto.Month.Option == PrayerFrequencyLimiterMonthOption.DayNumber) {
                    limiterMonth.Option = PrayerFrequencyMonthOption.DayNumber;
                    limiterMonth.DayOfMonth = dto.Month.DayOfMonth ?? 1;

                } else if (dto.Month.Option == PrayerFrequencyLimiterMonthOption.OrdinalWeekday) {
                    limiterMonth.Option = PrayerFrequencyMonthOption.DayOfWeek;
                    limiterMonth.OrdinalDayInMonth = dto.Month.OrdinalDayInMonth ?? 1;
                    // A null or unhandled DayOfWeekInMonth leaves the value the new
                    // PrayerFrequencyMonth started with.
                    if (dto.Month.DayOfWeekInMonth == PrayerFrequencyDayOfWeek.Sunday) {
                        limiterMonth.DayOfWeekInMonth = DayOfWeek.Sunday;
                    } else if (dto.Month.DayOfWeekInMonth == PrayerFrequencyDayOfWeek.Monday) {
                        limiterMonth.DayOfWeekInMonth = DayOfWeek.Monday;
                    } else if (dto.Month.DayOfWeekInMonth == PrayerFrequencyDayOfWeek.Tuesday) {
                        limiterMonth.DayOfWeekInMonth = DayOfWeek.Tuesday;
                    } else if (dto.Month.DayOfWeekInMonth == PrayerFrequencyDayOfWeek.Wednesday) {
                        limiterMonth.DayOfWeekInMonth = DayOfWeek.Wednesday;
                    } else if (dto.Month.DayOfWeekInMonth == PrayerFrequencyDayOfWeek.Thursday) {
                        limiterMonth.DayOfWeekInMonth = DayOfWeek.Thursday;
                    } else if (dto.Month.DayOfWeekInMonth == PrayerFrequencyDayOfWeek.Friday) {
                        limiterMonth.DayOfWeekInMonth = DayOfWeek.Friday;
                    } else if (dto.Month.DayOfWeekInMonth == PrayerFrequencyDayOfWeek.Saturday) {
                        limiterMonth.DayOfWeekInMonth = DayOfWeek.Saturday;
                    }

                } else {
                    // This is reached when Month.Option is null or unrecognized. The message
                    // names the rejected value.
                    throw new ArgumentException($"Invalid PrayerFrequencyMonthOption {dto.Month.Option}", "Option");
                }
                limiter = limiterMonth;
                limiter.RecurrenceInterval = dto.RecurrenceInterval ?? 1;

            } else if (dto.Kind == PrayerFrequencyLimiterKind.Year) {
                // Year with an empty or missing SpecificDate uses today's date.
                var limiterYear = new PrayerFrequencyYear {
                    SpecificDate = !StringUtility.IsNullOrEmpty(dto.Year.SpecificDate) ? DateTimeUtility.ParseIso8601(dto.Year.SpecificDate) : DateTime.Today
                };
                limiter = limiterYear;
                limiter.RecurrenceInterval = dto.RecurrenceInterval ?? 1;

            } else {
                // Default for null or unhandled Kind.
                limiter = new PrayerFrequencyDay();
                limiter.RecurrenceInterval = 1;
            }

            return limiter;
        }

        /// <summary>
        /// Translates the document status enum to the API enum by meaning. The document's
        /// Unsceduled value maps to Unscheduled.
        /// </summary>
        private static PrayerStatus MapPrayerStatus(Libronix.DigitalLibrary.Documents.PrayerList.PrayerStatus status) {
            switch (status) {
                case Libronix.DigitalLibrary.Documents.PrayerList.PrayerStatus.Answered:
                    return PrayerStatus.Answered;
                case Libronix.DigitalLibrary.Documents.PrayerList.PrayerStatus.Scheduled:
                    return PrayerStatus.Scheduled;
                case Libronix.DigitalLibrary.Documents.PrayerList.PrayerStatus.Unsceduled:
                    return PrayerStatus.Unscheduled;
                default:
                    // Any status value outside the three handled throws, which aborts mapping of
                    // the whole prayer list.
                    throw new ArgumentException($"Invalid Prayer Status {status}", "status");
            }
        }

        /// <summary>
        /// Formats with quoted literal separators so the output is fixed year-month-day, 'T',
        /// 24-hour time to the second, then a literal 'Z', whatever the thread culture. The date is
        /// formatted as given, and null stays null.
        /// </summary>
        private static string SafeConvertToIso8601(DateTime? date) {
            return date == null ? null : date.Value.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'");
        }

        /// <summary>
        /// Set once in the constructor and used by every public method to find, open, create and
        /// delete documents.
        /// </summary>
        private readonly DocumentManager m_documentManager;

        /// <summary>
        /// Static, so it serializes UpdatePrayerAsync across all PrayersApi instances in the
        /// process, not per document or per instance.
        /// </summary>
        private static readonly object s_lock = new object();
        /// <summary>
        /// Shared logger named after this class; GetPrayerListsAsync writes to it.
        /// </summary>
        private static readonly Libronix.Utility.Logging.Logger Log = Libronix.Utility.Logging.LogManager.GetLogger(nameof(PrayersApi));
    }
}

/*
 * Implements IMobileReaderApi with local, synchronous work: converting URLs between the custom
 * protocol and http forms, filtering stop words by language, and a method that always throws. No
 * method awaits anything or shares state. Each successful path returns ServiceResult.Success, and
 * exceptions thrown inside surface through the returned task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Facility.Core;
using Libronix.DigitalLibrary;
using Torbevex.MobileReaderApi.v1;
using Libronix.Globalization;
using Libronix.Utility;
using Libronix.Utility.Invariant;
using Libronix.Utility.Net;

namespace Shared.Api {
    public class MobileReaderApi : IMobileReaderApi {
        public async Task<ServiceResult<ConvertLogosToReflyProtocolResponseDto>> ConvertLogosToReflyProtocolAsync(ConvertLogosToReflyProtocolRequestDto request, CancellationToken cancellationToken) {
            // new Uri throws on null, relative or malformed text. The converted address is
            // returned in its escaped AbsoluteUri form.
            Uri uri = LogosUriUtility.ConvertCustomProtocolToHttp(new Uri(request.Url));

            return ServiceResult.Success(new ConvertLogosToReflyProtocolResponseDto {
                Url = uri.AbsoluteUri
            });
        }
        public async Task<ServiceResult<ConvertReflyToLogosProtocolResponseDto>> ConvertReflyToLogosProtocolAsync(ConvertReflyToLogosProtocolRequestDto request, CancellationToken cancellationToken) {
            Uri uri = new(request.Url);
            if (uri.MatchesDomain("ref.ly") && uri.AbsolutePath.StartsWithOrdinal("/res/") && uri.Segments.Length == 5) {
                string resourceId = Uri.UnescapeDataString(uri.Segments[2].TrimEnd('/'));

                // The offset stays null when the last segment is not an integer, and the resource
                // URI is built without it.
                int? offset = uri.Segments[4].TryParseInt32();

                var logosResUri = new LogosResUri(new LogosResUriData { ResourceId = resourceId, Offset = offset });

                return ServiceResult.Success(new ConvertReflyToLogosProtocolResponseDto {
                    Url = logosResUri.ToString()
                });
            }

            // A different host, path or segment count takes the general http-to-custom-protocol
            // conversion.
            Uri logosUri = LogosUriUtility.ConvertHttpToCustomProtocol(uri);

            return ServiceResult.Success(new ConvertReflyToLogosProtocolResponseDto {
                Url = logosUri.AbsoluteUri
            });
        }
        /// <summary>
        /// Returns request.Words unchanged when the language has no stop list. Otherwise it keeps
        /// the non-stop words in their original order, duplicates included.
        /// </summary>
        public async Task<ServiceResult<RemoveStopWordsResponseDto>> RemoveStopWordsAsync(RemoveStopWordsRequestDto request, CancellationToken cancellationToken) {
            IReadOnlyList<string> filteredWords = request.Words;
            LanguageName languageName = new(request.Language);
            var stopWords = StopListUtility.GetStopList(languageName);
            if (!stopWords.IsNullOrEmpty()) {
                filteredWords = filteredWords.Where(word => !stopWords.Contains(word)).AsReadOnlyList();
            }
            return ServiceResult.Success(new RemoveStopWordsResponseDto {
                Words = filteredWords,
            });
        }
        public async Task<ServiceResult<ForceCrashResponseDto>> ForceCrashAsync(ForceCrashRequestDto request, CancellationToken cancellationToken) {
            try {
                throw new Exception("Inner Exception.");
            } catch (Exception innerException) {
                // Wraps a fixed inner exception, so the thrown InvalidOperationException carries
                // request.LogMessage over a two-level exception chain.
                throw new InvalidOperationException(request.LogMessage, innerException);
            }
        }

    }
}

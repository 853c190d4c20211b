/*
 * Declares the version 1 request and response DTOs for the mobile reader service. They cover URL
 * conversion in each direction between the custom protocol and http forms, stop-word removal from
 * a word list, and the crash request. Each is a mutable property bag whose IsEquivalentTo compares
 * every field, strings with ordinal == and word lists through
 * ServiceDataUtility.AreEquivalentFieldValues. MobileReaderApi reads the request DTOs and fills
 * the response DTOs.
 */
namespace Torbevex.MobileReaderApi
{
    namespace v1
    {
        [global::System.CodeDom.Compiler.GeneratedCode(@"fsdgencsharp", "")]
        public sealed partial class ConvertLogosToReflyProtocolRequestDto : global::Facility.Core.ServiceDto<ConvertLogosToReflyProtocolRequestDto>
        {
            // Constructor.
            public ConvertLogosToReflyProtocolRequestDto()
            {
            }

            /// <summary>
            /// Parsed with new Uri before conversion, so null, relative or malformed text throws.
            /// </summary>
            public string Url { get; set; }

            public override bool IsEquivalentTo(ConvertLogosToReflyProtocolRequestDto other)
            {
                if (other is null)
                    return false;

                return Url == other.Url;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode(@"fsdgencsharp", "")]
        public sealed partial class ConvertLogosToReflyProtocolResponseDto : global::Facility.Core.ServiceDto<ConvertLogosToReflyProtocolResponseDto>
        {
            // Constructor.
            public ConvertLogosToReflyProtocolResponseDto()
            {
            }

            /// <summary>
            /// The converted http address in escaped AbsoluteUri form.
            /// </summary>
            public string Url { get; set; }

            public override bool IsEquivalentTo(ConvertLogosToReflyProtocolResponseDto other)
            {
                if (other is null)
                    return false;

                return Url == other.Url;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode(@"fsdgencsharp", "")]
        public sealed partial class ConvertReflyToLogosProtocolRequestDto : global::Facility.Core.ServiceDto<ConvertReflyToLogosProtocolRequestDto>
        {
            // Constructor.
            public ConvertReflyToLogosProtocolRequestDto()
            {
            }

            /// <summary>
            /// A five-segment /res/ link on the matched domain takes the resource-link path; any
            /// other URL takes the general conversion.
            /// </summary>
            public string Url { get; set; }

            public override bool IsEquivalentTo(ConvertReflyToLogosProtocolRequestDto other)
            {
                if (other is null)
                    return false;

                return Url == other.Url;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode(@"fsdgencsharp", "")]
        public sealed partial class ConvertReflyToLogosProtocolResponseDto : global::Facility.Core.ServiceDto<ConvertReflyToLogosProtocolResponseDto>
        {
            // Constructor.
            public ConvertReflyToLogosProtocolResponseDto()
            {
            }

            /// <summary>
            /// Either the LogosResUri string or the AbsoluteUri from the general conversion.
            /// </summary>
            public string Url { get; set; }

            public override bool IsEquivalentTo(ConvertReflyToLogosProtocolResponseDto other)
            {
                if (other is null)
                    return false;

                return Url == other.Url;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode(@"fsdgencsharp", "")]
        public sealed partial class ForceCrashRequestDto : global::Facility.Core.ServiceDto<ForceCrashRequestDto>
        {
            // Constructor.
            public ForceCrashRequestDto()
            {
            }

            /// <summary>
            /// Becomes the message of the InvalidOperationException that ForceCrashAsync throws.
            /// </summary>
            public string LogMessage { get; set; }

            public override bool IsEquivalentTo(ForceCrashRequestDto other)
            {
                if (other is null)
                    return false;

                return LogMessage == other.LogMessage;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode(@"fsdgencsharp", "")]
        public sealed partial class ForceCrashResponseDto : global::Facility.Core.ServiceDto<ForceCrashResponseDto>
        {
            // Constructor.
            public ForceCrashResponseDto()
            {
            }

            /// <summary>
            /// Has no fields, so any two non-null instances are equivalent.
            /// </summary>
            public override bool IsEquivalentTo(ForceCrashResponseDto other)
            {
                return other is not null;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode(@"fsdgencsharp", "")]
        public sealed partial class RemoveStopWordsRequestDto : global::Facility.Core.ServiceDto<RemoveStopWordsRequestDto>
        {
            // Constructor.
            public RemoveStopWordsRequestDto()
            {
            }

            /// <summary>
            /// Filtered in order; the same list comes back when the language has no stop list.
            /// </summary>
            public global::System.Collections.Generic.IReadOnlyList<string> Words { get; set; }

            /// <summary>
            /// Turned into a LanguageName to pick the stop list.
            /// </summary>
            public string Language { get; set; }

            public override bool IsEquivalentTo(RemoveStopWordsRequestDto other)
            {
                if (other is null)
                    return false;

                // Words are compared as a list through AreEquivalentFieldValues, then Language
                // with ordinal ==.
                return global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(Words, other.Words) &&
                    Language == other.Language;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode(@"fsdgencsharp", "")]
        public sealed partial class RemoveStopWordsResponseDto : global::Facility.Core.ServiceDto<RemoveStopWordsResponseDto>
        {
            // Constructor.
            public RemoveStopWordsResponseDto()
            {
            }

            /// <summary>
            /// The input words without the stop words, in their original order, duplicates kept.
            /// </summary>
            public global::System.Collections.Generic.IReadOnlyList<string> Words { get; set; }

            public override bool IsEquivalentTo(RemoveStopWordsResponseDto other)
            {
                if (other is null)
                    return false;

                return global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(Words, other.Words);
            }
        }
    }
} // Torbevex.MobileReaderApi

/*
 * Declares the version 1 data contract for listing group reading plans: the request and response
 * DTOs, the document, kind, user and group records inside a response, and the SortOrder and
 * SortDirection values. Every DTO is a mutable property bag whose IsEquivalentTo compares all of
 * its fields. Strings compare with ordinal ==, nested DTOs through
 * ServiceDataUtility.AreEquivalentDtos and lists through AreEquivalentFieldValues. SortOrder and
 * SortDirection are string-backed structs rather than C# enums, so unknown strings can still be
 * held while GetValues and IsDefined expose the known set. Their equality ignores case.
 */
namespace Torbevex.DocumentSharingApi
{
    namespace v1
    {
        [global::System.CodeDom.Compiler.GeneratedCode(@"fsdgencsharp", "")]
        public sealed partial class DocumentDto : global::Facility.Core.ServiceDto<DocumentDto>
        {
            // Constructor.
            public DocumentDto()
            {
            }

            /// <summary>
            /// Filled from the sharing client's document id converted with ToString.
            /// </summary>
            public string DocumentId { get; set; }

            public long? Revision { get; set; }

            /// <summary>
            /// Kept as an ISO 8601 string rather than a date; DocumentSharingApi leaves it null
            /// when the source date is missing.
            /// </summary>
            public string ModifiedDate { get; set; }

            public string Title { get; set; }

            public global::Torbevex.DocumentSharingApi.v1.UserDto Creator { get; set; }

            public global::Torbevex.DocumentSharingApi.v1.UserDto Modifier { get; set; }

            public global::Torbevex.DocumentSharingApi.v1.GroupDto CollaborationGroup { get; set; }

            public global::Torbevex.DocumentSharingApi.v1.DocumentKindDto Kind { get; set; }

            public int? DownloadCount { get; set; }

            /// <summary>
            /// Two documents are equivalent only when all nine fields match. Nested user, group and
            /// kind records compare through AreEquivalentDtos rather than by reference.
            /// </summary>
            public override bool IsEquivalentTo(DocumentDto other)
            {
                // A null other is never equivalent, even to a document whose fields are all null.
                if (other is null)
                    return false;

                return DocumentId == other.DocumentId &&
                    Revision == other.Revision &&
                    ModifiedDate == other.ModifiedDate &&
                    Title == other.Title &&
                    global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Creator, other.Creator) &&
                    global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Modifier, other.Modifier) &&
                    global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(CollaborationGroup, other.CollaborationGroup) &&
                    global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(Kind, other.Kind) &&
                    DownloadCount == other.DownloadCount;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode(@"fsdgencsharp", "")]
        public sealed partial class DocumentKindDto : global::Facility.Core.ServiceDto<DocumentKindDto>
        {
            // Constructor.
            public DocumentKindDto()
            {
            }

            public string Name { get; set; }

            public string Title { get; set; }

            public override bool IsEquivalentTo(DocumentKindDto other)
            {
                if (other is null)
                    return false;

                // Name and Title both use ordinal, case-sensitive string equality.
                return Name == other.Name &&
                    Title == other.Title;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode(@"fsdgencsharp", "")]
        public sealed partial class GetGroupReadingPlansRequestDto : global::Facility.Core.ServiceDto<GetGroupReadingPlansRequestDto>
        {
            // Constructor.
            public GetGroupReadingPlansRequestDto()
            {
            }

            /// <summary>
            /// Offset and Limit are forwarded to the listing call as they are, nulls included.
            /// </summary>
            public int? Offset { get; set; }

            public int? Limit { get; set; }

            /// <summary>
            /// Null means no sort argument is sent. DocumentSharingApi.Map combines this with
            /// SortDirection into the client's sort string.
            /// </summary>
            public global::Torbevex.DocumentSharingApi.v1.SortOrder? SortOrder { get; set; }

            /// <summary>
            /// Only consulted when SortOrder is set; null counts as descending.
            /// </summary>
            public global::Torbevex.DocumentSharingApi.v1.SortDirection? SortDirection { get; set; }

            /// <summary>
            /// Sent as the listing's query text.
            /// </summary>
            public string Filter { get; set; }

            public string Culture { get; set; }

            /// <summary>
            /// Null is sent as true.
            /// </summary>
            public bool? ShowDownloaded { get; set; }

            public override bool IsEquivalentTo(GetGroupReadingPlansRequestDto other)
            {
                if (other is null)
                    return false;

                return Offset == other.Offset &&
                    Limit == other.Limit &&
                    SortOrder == other.SortOrder &&
                    SortDirection == other.SortDirection &&
                    Filter == other.Filter &&
                    Culture == other.Culture &&
                    ShowDownloaded == other.ShowDownloaded;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode(@"fsdgencsharp", "")]
        public sealed partial class GetGroupReadingPlansResponseDto : global::Facility.Core.ServiceDto<GetGroupReadingPlansResponseDto>
        {
            // Constructor.
            public GetGroupReadingPlansResponseDto()
            {
            }

            /// <summary>
            /// Copied from the listing's TotalCount, independent of how many items
            /// GroupReadingPlans holds.
            /// </summary>
            public int? TotalCount { get; set; }

            /// <summary>
            /// Each item is a DocumentDto mapped from one listed document, in the listing's order.
            /// </summary>
            public global::System.Collections.Generic.IReadOnlyList<global::Torbevex.DocumentSharingApi.v1.DocumentDto> GroupReadingPlans { get; set; }

            public override bool IsEquivalentTo(GetGroupReadingPlansResponseDto other)
            {
                if (other is null)
                    return false;

                // The list is compared through AreEquivalentFieldValues rather than by reference.
                return TotalCount == other.TotalCount &&
                    global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(GroupReadingPlans, other.GroupReadingPlans);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCode(@"fsdgencsharp", "")]
        public sealed partial class GroupDto : global::Facility.Core.ServiceDto<GroupDto>
        {
            // Constructor.
            public GroupDto()
            {
            }

            /// <summary>
            /// Taken from a document's collaboration group.
            /// </summary>
            public string GroupId { get; set; }

            public string DisplayName { get; set; }

            public override bool IsEquivalentTo(GroupDto other)
            {
                if (other is null)
                    return false;

                return GroupId == other.GroupId &&
                    DisplayName == other.DisplayName;
            }
        }

        // Defines values for SortDirection.
        [global::System.CodeDom.Compiler.GeneratedCode(@"fsdgencsharp", "")]
        [global::Newtonsoft.Json.JsonConverter(typeof(SortDirectionJsonConverter))]
        public readonly partial struct SortDirection : global::System.IEquatable<SortDirection>
        {
            // Constructor.
            public SortDirection(string value) => m_value = value;

            // String conversions.
            public override string ToString() => m_value ?? "";

            // Equality operations.
            public static bool operator==(SortDirection left, SortDirection right) => left.Equals(right);

            /// <summary>
            /// Both operators delegate to Equals, so case is ignored: new
            /// SortDirection("ASCENDING") == Ascending is true.
            /// </summary>
            public static bool operator!=(SortDirection left, SortDirection right) => !left.Equals(right);

            /// <summary>
            /// Compares the ToString forms, which turn a null value into an empty string, so
            /// default(SortDirection) equals new SortDirection("").
            /// </summary>
            public bool Equals(SortDirection other) => global::System.StringComparer.OrdinalIgnoreCase.Equals(ToString(), other.ToString());

            public override bool Equals(object obj) => obj is SortDirection && Equals((SortDirection) obj);

            /// <summary>
            /// Hashes with the same case-insensitive comparer as Equals, so values that are equal
            /// get equal hashes.
            /// </summary>
            public override int GetHashCode() => global::System.StringComparer.OrdinalIgnoreCase.GetHashCode(ToString());

            /// <summary>
            /// True only for values equal, ignoring case, to ascending or descending.
            /// </summary>
            public bool IsDefined() => s_values.Contains(this);

            /// <summary>
            /// Returns the shared read-only list of known values in declaration order.
            /// </summary>
            public static global::System.Collections.Generic.IReadOnlyList<SortDirection> GetValues() => s_values;

            /// <summary>
            /// Null only for a default struct or when null was passed to the constructor.
            /// </summary>
            readonly string m_value;

            /// <summary>
            /// Lets Newtonsoft.Json read and write SortDirection as a plain string; CreateCore
            /// wraps whatever string is read.
            /// </summary>
            public sealed class SortDirectionJsonConverter : global::Facility.Core.ServiceEnumJsonConverter<SortDirection>
            {
                protected override SortDirection CreateCore(string value) => new SortDirection(value);
            }

            public static readonly SortDirection Ascending = new SortDirection(@"ascending");
            public static readonly SortDirection Descending = new SortDirection(@"descending");

            /// <summary>
            /// Must stay below Ascending and Descending. Static initializers run in text order, and
            /// moving this line up would fill the list with empty default values.
            /// </summary>
            static readonly global::System.Collections.ObjectModel.ReadOnlyCollection<SortDirection> s_values = new global::System.Collections.ObjectModel.ReadOnlyCollection<SortDirection>(new SortDirection[] { Ascending, Descending });
        }

        // Defines values for SortOrder.
        [global::System.CodeDom.Compiler.GeneratedCode(@"fsdgencsharp", "")]
        [global::Newtonsoft.Json.JsonConverter(typeof(SortOrderJsonConverter))]
        public readonly partial struct SortOrder : global::System.IEquatable<SortOrder>
        {
            // Constructor.
            public SortOrder(string value) => m_value = value;

            // String conversions.
            public override string ToString() => m_value ?? "";

            // Equality operations.
            public static bool operator==(SortOrder left, SortOrder right) => left.Equals(right);

            public static bool operator!=(SortOrder left, SortOrder right) => !left.Equals(right);

            /// <summary>
            /// Uses the same case-insensitive string equality as SortDirection, so downloadcount
            /// equals DownloadCount.
            /// </summary>
            public bool Equals(SortOrder other) => global::System.StringComparer.OrdinalIgnoreCase.Equals(ToString(), other.ToString());

            public override bool Equals(object obj) => obj is SortOrder && Equals((SortOrder) obj);

            public override int GetHashCode() => global::System.StringComparer.OrdinalIgnoreCase.GetHashCode(ToString());

            /// <summary>
            /// True only for title, date and downloadCount, ignoring case.
            /// </summary>
            public bool IsDefined() => s_values.Contains(this);

            public static global::System.Collections.Generic.IReadOnlyList<SortOrder> GetValues() => s_values;

            /// <summary>
            /// Null only for a default struct or when null was passed to the constructor.
            /// </summary>
            readonly string m_value;

            public sealed class SortOrderJsonConverter : global::Facility.Core.ServiceEnumJsonConverter<SortOrder>
            {
                /// <summary>
                /// Wraps any string read from JSON, known or not.
                /// </summary>
                protected override SortOrder CreateCore(string value) => new SortOrder(value);
            }

            /// <summary>
            /// These wire strings are what DocumentSharingApi.Map puts into the client's sort
            /// argument, with -desc appended for descending.
            /// </summary>
            public static readonly SortOrder Title = new SortOrder(@"title");
            public static readonly SortOrder Date = new SortOrder(@"date");
            public static readonly SortOrder DownloadCount = new SortOrder(@"downloadCount");

            /// <summary>
            /// The same text-order rule applies: this must follow the three values it lists.
            /// </summary>
            static readonly global::System.Collections.ObjectModel.ReadOnlyCollection<SortOrder> s_values = new global::System.Collections.ObjectModel.ReadOnlyCollection<SortOrder>(new SortOrder[] { Title, Date, DownloadCount });
        }

        [global::System.CodeDom.Compiler.GeneratedCode(@"fsdgencsharp", "")]
        public sealed partial class UserDto : global::Facility.Core.ServiceDto<UserDto>
        {
            // Constructor.
            public UserDto()
            {
            }

            /// <summary>
            /// Identity of a document's creator or modifier, copied from the sharing client's user
            /// record.
            /// </summary>
            public string UserId { get; set; }

            public string DisplayName { get; set; }

            public override bool IsEquivalentTo(UserDto other)
            {
                if (other is null)
                    return false;

                return UserId == other.UserId &&
                    DisplayName == other.DisplayName;
            }
        }
    }
} // Torbevex.DocumentSharingApi

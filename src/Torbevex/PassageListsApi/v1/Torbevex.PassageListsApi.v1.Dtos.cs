namespace Torbevex.PassageListsApi.v1
{
	/// <summary>Represents the <c>AddPassageListItemsRequest</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class AddPassageListItemsRequestDto : global::Facility.Core.ServiceDto<AddPassageListItemsRequestDto>
	{
		/// <summary>Initializes a new instance of the <see cref="AddPassageListItemsRequestDto" /> class.</summary>
		public AddPassageListItemsRequestDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>Id</c> property.</summary>
		public string Id { get; set; }

		/// <summary>Gets or sets the value for the <c>Items</c> property.</summary>
		public global::System.Collections.Generic.IReadOnlyList<PassageListItemDto> Items { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.AddPassageListItemsRequestDto other) => other is object && string.Equals(this.Id, other.Id, global::System.StringComparison.Ordinal) && global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(this.Items, other.Items);

	}

	/// <summary>Represents the <c>AddPassageListItemsResponse</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class AddPassageListItemsResponseDto : global::Facility.Core.ServiceDto<AddPassageListItemsResponseDto>
	{
		/// <summary>Initializes a new instance of the <see cref="AddPassageListItemsResponseDto" /> class.</summary>
		public AddPassageListItemsResponseDto()
		{
		}

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.AddPassageListItemsResponseDto other) => other is object;

	}

	/// <summary>Represents the <c>CreatePassageListRequest</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class CreatePassageListRequestDto : global::Facility.Core.ServiceDto<CreatePassageListRequestDto>
	{
		/// <summary>Initializes a new instance of the <see cref="CreatePassageListRequestDto" /> class.</summary>
		public CreatePassageListRequestDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>Title</c> property.</summary>
		public string Title { get; set; }

		/// <summary>Gets or sets the value for the <c>ResourceIds</c> property.</summary>
		public global::System.Collections.Generic.IReadOnlyList<string> ResourceIds { get; set; }

		/// <summary>Gets or sets the value for the <c>Items</c> property.</summary>
		public global::System.Collections.Generic.IReadOnlyList<PassageListItemsGroupDto> Items { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.CreatePassageListRequestDto other) => other is object && string.Equals(this.Title, other.Title, global::System.StringComparison.Ordinal) && global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(this.ResourceIds, other.ResourceIds) && global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(this.Items, other.Items);

	}

	/// <summary>Represents the <c>CreatePassageListResponse</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class CreatePassageListResponseDto : global::Facility.Core.ServiceDto<CreatePassageListResponseDto>
	{
		/// <summary>Initializes a new instance of the <see cref="CreatePassageListResponseDto" /> class.</summary>
		public CreatePassageListResponseDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>PassageList</c> property.</summary>
		public global::Torbevex.PassageListsApi.v1.PassageListDto PassageList { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.CreatePassageListResponseDto other) => other is object && global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(this.PassageList, other.PassageList);

	}

	/// <summary>Represents the <c>DeletePassageListRequest</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class DeletePassageListRequestDto : global::Facility.Core.ServiceDto<DeletePassageListRequestDto>
	{
		/// <summary>Initializes a new instance of the <see cref="DeletePassageListRequestDto" /> class.</summary>
		public DeletePassageListRequestDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>Id</c> property.</summary>
		public string Id { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.DeletePassageListRequestDto other) => other is object && string.Equals(this.Id, other.Id, global::System.StringComparison.Ordinal);

	}

	/// <summary>Represents the <c>DeletePassageListResponse</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class DeletePassageListResponseDto : global::Facility.Core.ServiceDto<DeletePassageListResponseDto>
	{
		/// <summary>Initializes a new instance of the <see cref="DeletePassageListResponseDto" /> class.</summary>
		public DeletePassageListResponseDto()
		{
		}

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.DeletePassageListResponseDto other) => other is object;

	}

	/// <summary>Represents the <c>GenerateUniquePassageListTitleRequest</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class GenerateUniquePassageListTitleRequestDto : global::Facility.Core.ServiceDto<GenerateUniquePassageListTitleRequestDto>
	{
		/// <summary>Initializes a new instance of the <see cref="GenerateUniquePassageListTitleRequestDto" /> class.</summary>
		public GenerateUniquePassageListTitleRequestDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>ProposedTitle</c> property.</summary>
		public string ProposedTitle { get; set; }

		/// <summary>Gets or sets the value for the <c>PassageListId</c> property.</summary>
		public string PassageListId { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.GenerateUniquePassageListTitleRequestDto other) => other is object && string.Equals(this.ProposedTitle, other.ProposedTitle, global::System.StringComparison.Ordinal) && string.Equals(this.PassageListId, other.PassageListId, global::System.StringComparison.Ordinal);

	}

	/// <summary>Represents the <c>GenerateUniquePassageListTitleResponse</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class GenerateUniquePassageListTitleResponseDto : global::Facility.Core.ServiceDto<GenerateUniquePassageListTitleResponseDto>
	{
		/// <summary>Initializes a new instance of the <see cref="GenerateUniquePassageListTitleResponseDto" /> class.</summary>
		public GenerateUniquePassageListTitleResponseDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>NewTitle</c> property.</summary>
		public string NewTitle { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.GenerateUniquePassageListTitleResponseDto other) => other is object && string.Equals(this.NewTitle, other.NewTitle, global::System.StringComparison.Ordinal);

	}

	/// <summary>Represents the <c>GenerateUniqueTitleRequest</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class GenerateUniqueTitleRequestDto : global::Facility.Core.ServiceDto<GenerateUniqueTitleRequestDto>
	{
		/// <summary>Initializes a new instance of the <see cref="GenerateUniqueTitleRequestDto" /> class.</summary>
		public GenerateUniqueTitleRequestDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>ProposedTitle</c> property.</summary>
		public string ProposedTitle { get; set; }

		/// <summary>Gets or sets the value for the <c>PassageListId</c> property.</summary>
		public string PassageListId { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.GenerateUniqueTitleRequestDto other) => other is object && string.Equals(this.ProposedTitle, other.ProposedTitle, global::System.StringComparison.Ordinal) && string.Equals(this.PassageListId, other.PassageListId, global::System.StringComparison.Ordinal);

	}

	/// <summary>Represents the <c>GenerateUniqueTitleResponse</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class GenerateUniqueTitleResponseDto : global::Facility.Core.ServiceDto<GenerateUniqueTitleResponseDto>
	{
		/// <summary>Initializes a new instance of the <see cref="GenerateUniqueTitleResponseDto" /> class.</summary>
		public GenerateUniqueTitleResponseDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>NewTitle</c> property.</summary>
		public string NewTitle { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.GenerateUniqueTitleResponseDto other) => other is object && string.Equals(this.NewTitle, other.NewTitle, global::System.StringComparison.Ordinal);

	}

	/// <summary>Represents the <c>GetPassageListRequest</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class GetPassageListRequestDto : global::Facility.Core.ServiceDto<GetPassageListRequestDto>
	{
		/// <summary>Initializes a new instance of the <see cref="GetPassageListRequestDto" /> class.</summary>
		public GetPassageListRequestDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>Id</c> property.</summary>
		public string Id { get; set; }

		/// <summary>Gets or sets the value for the <c>SortOrder</c> property.</summary>
		public global::System.Nullable<global::Torbevex.PassageListsApi.v1.SortOrder> SortOrder { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.GetPassageListRequestDto other)
		{
			// An unset SortOrder is not equivalent to SortOrder.None; absence and an explicit
			// "none" are kept distinct here. Set values go through SortOrder's ==, so case is
			// ignored for them. Id compares ordinally and is case-sensitive.
			return other is object &&
				string.Equals(this.Id, other.Id, global::System.StringComparison.Ordinal) &&
				(this.SortOrder is var left00Optional && other.SortOrder is var right00Optional && left00Optional.HasValue == right00Optional.HasValue ? !left00Optional.HasValue || left00Optional.GetValueOrDefault() == right00Optional.GetValueOrDefault() : false);
		}

	}

	/// <summary>Represents the <c>GetPassageListResponse</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class GetPassageListResponseDto : global::Facility.Core.ServiceDto<GetPassageListResponseDto>
	{
		/// <summary>Initializes a new instance of the <see cref="GetPassageListResponseDto" /> class.</summary>
		public GetPassageListResponseDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>PassageList</c> property.</summary>
		public global::Torbevex.PassageListsApi.v1.PassageListDto PassageList { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.GetPassageListResponseDto other) => other is object && global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(this.PassageList, other.PassageList);

	}

	/// <summary>Represents the <c>GetPassageListsRequest</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class GetPassageListsRequestDto : global::Facility.Core.ServiceDto<GetPassageListsRequestDto>
	{
		/// <summary>Initializes a new instance of the <see cref="GetPassageListsRequestDto" /> class.</summary>
		public GetPassageListsRequestDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>Limit</c> property.</summary>
		public global::System.Nullable<int> Limit { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.GetPassageListsRequestDto other) => other is object && (this.Limit is var left00Optional && other.Limit is var right00Optional && left00Optional.HasValue == right00Optional.HasValue ? !left00Optional.HasValue || left00Optional.GetValueOrDefault() == right00Optional.GetValueOrDefault() : false);

	}

	/// <summary>Represents the <c>GetPassageListsResponse</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class GetPassageListsResponseDto : global::Facility.Core.ServiceDto<GetPassageListsResponseDto>
	{
		/// <summary>Initializes a new instance of the <see cref="GetPassageListsResponseDto" /> class.</summary>
		public GetPassageListsResponseDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>PassageLists</c> property.</summary>
		public global::System.Collections.Generic.IReadOnlyList<PassageListDto> PassageLists { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.GetPassageListsResponseDto other) => other is object && global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(this.PassageLists, other.PassageLists);

	}

	/// <summary>Represents the <c>PassageList</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class PassageListDto : global::Facility.Core.ServiceDto<PassageListDto>
	{
		/// <summary>Initializes a new instance of the <see cref="PassageListDto" /> class.</summary>
		public PassageListDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>Id</c> property.</summary>
		public string Id { get; set; }

		/// <summary>Gets or sets the value for the <c>Title</c> property.</summary>
		public string Title { get; set; }

		/// <summary>Gets or sets the value for the <c>ResourceIds</c> property.</summary>
		public global::System.Collections.Generic.IReadOnlyList<string> ResourceIds { get; set; }

		/// <summary>Gets or sets the value for the <c>Groups</c> property.</summary>
		public global::System.Collections.Generic.IReadOnlyList<PassageListItemsGroupDto> Groups { get; set; }

		/// <summary>Gets or sets the value for the <c>PassageCount</c> property.</summary>
		public global::System.Nullable<int> PassageCount { get; set; }

		/// <summary>Gets or sets the value for the <c>LastModified</c> property.</summary>
		public string LastModified { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.PassageListDto other)
		{
			// A PassageCount left unset is not equivalent to one set to 0. Id, Title and
			// LastModified compare ordinally, so case matters and two spellings of the same time
			// differ. ResourceIds and Groups go through ServiceDataUtility, so nested groups and
			// their items are compared by equivalence rather than by reference.
			return other is object &&
				string.Equals(this.Id, other.Id, global::System.StringComparison.Ordinal) &&
				string.Equals(this.Title, other.Title, global::System.StringComparison.Ordinal) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(this.ResourceIds, other.ResourceIds) &&
				global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(this.Groups, other.Groups) &&
				(this.PassageCount is var left00Optional && other.PassageCount is var right00Optional && left00Optional.HasValue == right00Optional.HasValue ? !left00Optional.HasValue || left00Optional.GetValueOrDefault() == right00Optional.GetValueOrDefault() : false) &&
				string.Equals(this.LastModified, other.LastModified, global::System.StringComparison.Ordinal);
		}

	}

	/// <summary>Represents the <c>PassageListItem</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class PassageListItemDto : global::Facility.Core.ServiceDto<PassageListItemDto>
	{
		/// <summary>Initializes a new instance of the <see cref="PassageListItemDto" /> class.</summary>
		public PassageListItemDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>Reference</c> property.</summary>
		public string Reference { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.PassageListItemDto other) => other is object && string.Equals(this.Reference, other.Reference, global::System.StringComparison.Ordinal);

	}

	/// <summary>
	/// The kind of a passage list entry, held as an open string value. Reference and Heading are
	/// listed, but any other text still deserializes and keeps its text. IsDefined separates the
	/// listed values from the rest.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	[global::Newtonsoft.Json.JsonConverterAttribute(typeof(global::Torbevex.PassageListsApi.v1.PassageListItemKind.PassageListItemKindJsonConverter))]
	public readonly struct PassageListItemKind : global::System.IEquatable<global::Torbevex.PassageListsApi.v1.PassageListItemKind>
	{
		/// <summary>
		/// There is no validation or case normalization; the exact text given is what ToString
		/// later returns.
		/// </summary>
		public PassageListItemKind(string value) => m_value = value;

		/// <summary>
		/// default(PassageListItemKind) holds null. Returning an empty string keeps the comparer
		/// calls below from receiving null.
		/// </summary>
		public override string ToString() => m_value ?? "";

		/// <summary>
		/// Compares ordinally and ignores case, so "Heading" from JSON equals the Heading field
		/// built from "heading". If this comparer changes, GetHashCode must change with it.
		/// </summary>
		public bool Equals(global::Torbevex.PassageListsApi.v1.PassageListItemKind other) => global::System.StringComparer.OrdinalIgnoreCase.Equals(ToString(), other.ToString());

		/// <summary>
		/// Returns false for null, for a boxed value of another type, and for a plain string with
		/// the same text.
		/// </summary>
		public override bool Equals(object obj) => obj is global::Torbevex.PassageListsApi.v1.PassageListItemKind ? Equals((global::Torbevex.PassageListsApi.v1.PassageListItemKind) obj) : false;

		/// <summary>
		/// Hashes with the same comparer Equals uses, so values that are equal in any letter case
		/// land in the same bucket.
		/// </summary>
		public override int GetHashCode() => global::System.StringComparer.OrdinalIgnoreCase.GetHashCode(ToString());

		/// <summary>
		/// Value-type operands are never null, so no checks are needed. Nullable operands get the
		/// lifted form, where two nulls are equal.
		/// </summary>
		public static bool operator ==(global::Torbevex.PassageListsApi.v1.PassageListItemKind left, global::Torbevex.PassageListsApi.v1.PassageListItemKind right) => left.Equals(right);

		public static bool operator !=(global::Torbevex.PassageListsApi.v1.PassageListItemKind left, global::Torbevex.PassageListsApi.v1.PassageListItemKind right) => !left.Equals(right);

		/// <summary>
		/// Membership goes through IEquatable Equals, so "REFERENCE" counts as defined. Text
		/// outside Reference and Heading does not.
		/// </summary>
		public bool IsDefined() => s_values.Contains(this);

		/// <summary>
		/// Returns the shared read-only collection itself. Callers see Reference, then Heading, and
		/// cannot change it.
		/// </summary>
		public static global::System.Collections.Generic.IReadOnlyList<global::Torbevex.PassageListsApi.v1.PassageListItemKind> GetValues() => s_values;

		/// <summary>
		/// The JsonConverter attribute on the struct names this class, so Newtonsoft.Json uses it
		/// wherever a PassageListItemKind is read or written.
		/// </summary>
		public sealed class PassageListItemKindJsonConverter : global::Facility.Core.ServiceEnumJsonConverter<PassageListItemKind>
		{
			/// <summary>
			/// Wraps whatever string the JSON holds without checking it against GetValues, so
			/// unknown kinds pass through.
			/// </summary>
			protected override global::Torbevex.PassageListsApi.v1.PassageListItemKind CreateCore(string value) => new global::Torbevex.PassageListsApi.v1.PassageListItemKind(value);
		}

		/// <summary>
		/// Shares its name with SortOrder.Reference and with the PassageListItemDto.Reference
		/// property, but the types are unrelated. Equals(object) returns false between the two
		/// struct types even though both hold "reference".
		/// </summary>
		public static readonly global::Torbevex.PassageListsApi.v1.PassageListItemKind Reference = new global::Torbevex.PassageListsApi.v1.PassageListItemKind("reference");
		public static readonly global::Torbevex.PassageListsApi.v1.PassageListItemKind Heading = new global::Torbevex.PassageListsApi.v1.PassageListItemKind("heading");

		/// <summary>
		/// Has to come after Reference and Heading because static fields initialize in textual
		/// order. Placed earlier, it would hold default instances, and IsDefined would fail for
		/// both values.
		/// </summary>
		static readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Torbevex.PassageListsApi.v1.PassageListItemKind> s_values = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Torbevex.PassageListsApi.v1.PassageListItemKind>(new[] { Reference, Heading });

		/// <summary>
		/// This is the only state. The field is readonly and the struct is readonly, so a value
		/// never changes after construction.
		/// </summary>
		readonly string m_value;
	}

	/// <summary>Represents the <c>PassageListItemsGroup</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class PassageListItemsGroupDto : global::Facility.Core.ServiceDto<PassageListItemsGroupDto>
	{
		/// <summary>Initializes a new instance of the <see cref="PassageListItemsGroupDto" /> class.</summary>
		public PassageListItemsGroupDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>Title</c> property.</summary>
		public string Title { get; set; }

		/// <summary>Gets or sets the value for the <c>Items</c> property.</summary>
		public global::System.Collections.Generic.IReadOnlyList<PassageListItemDto> Items { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.PassageListItemsGroupDto other) => other is object && string.Equals(this.Title, other.Title, global::System.StringComparison.Ordinal) && global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(this.Items, other.Items);

	}

	/// <summary>Represents the <c>RemovePassageListItemsRequest</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class RemovePassageListItemsRequestDto : global::Facility.Core.ServiceDto<RemovePassageListItemsRequestDto>
	{
		/// <summary>Initializes a new instance of the <see cref="RemovePassageListItemsRequestDto" /> class.</summary>
		public RemovePassageListItemsRequestDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>Id</c> property.</summary>
		public string Id { get; set; }

		/// <summary>Gets or sets the value for the <c>References</c> property.</summary>
		public global::System.Collections.Generic.IReadOnlyList<string> References { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.RemovePassageListItemsRequestDto other) => other is object && string.Equals(this.Id, other.Id, global::System.StringComparison.Ordinal) && global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(this.References, other.References);

	}

	/// <summary>Represents the <c>RemovePassageListItemsResponse</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class RemovePassageListItemsResponseDto : global::Facility.Core.ServiceDto<RemovePassageListItemsResponseDto>
	{
		/// <summary>Initializes a new instance of the <see cref="RemovePassageListItemsResponseDto" /> class.</summary>
		public RemovePassageListItemsResponseDto()
		{
		}

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.RemovePassageListItemsResponseDto other) => other is object;

	}

	/// <summary>
	/// A plain class, not a ServiceDto. It has no IsEquivalentTo and does not override Equals, so
	/// two instances with the same contents compare equal only by reference. Providers holds
	/// further ResourceList instances, which makes the shape a tree that code has to walk
	/// recursively. Its collections are ReadOnlyCollection rather than IReadOnlyList, so an array
	/// or List must be wrapped before it is assigned. ResultLimit is nullable and may be left
	/// unset.
	/// </summary>
	public sealed class ResourceList
	{
		/// <summary>Gets or sets the list kind.</summary>
		public global::Torbevex.PassageListsApi.v1.ResourceListKind Kind { get; set; }

		/// <summary>Gets or sets the list title.</summary>
		public string Title { get; set; }

		/// <summary>Gets or sets the list resource IDs.</summary>
		public global::System.Collections.ObjectModel.ReadOnlyCollection<string> ResourceIds { get; set; }

		/// <summary>Gets or sets the list resource type.</summary>
		public string ResourceType { get; set; }

		/// <summary>Gets or sets the list data type.</summary>
		public string DataType { get; set; }

		/// <summary>Gets or sets the list collection name.</summary>
		public string CollectionName { get; set; }

		/// <summary>Gets or sets the list search result limit.</summary>
		public global::System.Nullable<int> ResultLimit { get; set; }

		/// <summary>Gets or sets the providers within the list.</summary>
		public global::System.Collections.ObjectModel.ReadOnlyCollection<ResourceList> Providers { get; set; }
	}

	/// <summary>
	/// The sort order, held as an open string value with None and Reference listed. None is a value
	/// in its own right, distinct from leaving a nullable SortOrder unset.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	[global::Newtonsoft.Json.JsonConverterAttribute(typeof(global::Torbevex.PassageListsApi.v1.SortOrder.SortOrderJsonConverter))]
	public readonly struct SortOrder : global::System.IEquatable<global::Torbevex.PassageListsApi.v1.SortOrder>
	{
		/// <summary>
		/// Keeps the given text unchanged, with no check that it is None or Reference.
		/// </summary>
		public SortOrder(string value) => m_value = value;

		/// <summary>
		/// Maps the null held by default(SortOrder) to an empty string, so equality and hashing
		/// always work on a string.
		/// </summary>
		public override string ToString() => m_value ?? "";

		/// <summary>
		/// A case-insensitive ordinal comparison, so "Reference" and "reference" are the same sort
		/// order.
		/// </summary>
		public bool Equals(global::Torbevex.PassageListsApi.v1.SortOrder other) => global::System.StringComparer.OrdinalIgnoreCase.Equals(ToString(), other.ToString());

		/// <summary>
		/// Anything that is not a SortOrder, including null and strings, compares unequal.
		/// </summary>
		public override bool Equals(object obj) => obj is global::Torbevex.PassageListsApi.v1.SortOrder ? Equals((global::Torbevex.PassageListsApi.v1.SortOrder) obj) : false;

		/// <summary>
		/// Tied to the comparer in Equals. Keeping both on the same comparer is what makes
		/// SortOrder usable as a dictionary key.
		/// </summary>
		public override int GetHashCode() => global::System.StringComparer.OrdinalIgnoreCase.GetHashCode(ToString());

		/// <summary>
		/// No null handling is needed for a struct. On Nullable&lt;SortOrder&gt;, as in
		/// GetPassageListRequestDto, the compiler lifts this operator.
		/// </summary>
		public static bool operator ==(global::Torbevex.PassageListsApi.v1.SortOrder left, global::Torbevex.PassageListsApi.v1.SortOrder right) => left.Equals(right);

		public static bool operator !=(global::Torbevex.PassageListsApi.v1.SortOrder left, global::Torbevex.PassageListsApi.v1.SortOrder right) => !left.Equals(right);

		/// <summary>
		/// A case-insensitive membership test against None and Reference; any other text is not
		/// defined.
		/// </summary>
		public bool IsDefined() => s_values.Contains(this);

		/// <summary>
		/// Exposes the shared read-only list in the order None, then Reference.
		/// </summary>
		public static global::System.Collections.Generic.IReadOnlyList<global::Torbevex.PassageListsApi.v1.SortOrder> GetValues() => s_values;

		/// <summary>
		/// The JsonConverter attribute on SortOrder selects this class, so Newtonsoft.Json uses it
		/// for request fields such as GetPassageListRequestDto.SortOrder.
		/// </summary>
		public sealed class SortOrderJsonConverter : global::Facility.Core.ServiceEnumJsonConverter<SortOrder>
		{
			/// <summary>
			/// Accepts any JSON string, so an unknown sort order reaches callers with its text
			/// intact.
			/// </summary>
			protected override global::Torbevex.PassageListsApi.v1.SortOrder CreateCore(string value) => new global::Torbevex.PassageListsApi.v1.SortOrder(value);
		}

		/// <summary>
		/// Listed first, so it is the first entry GetValues returns.
		/// </summary>
		public static readonly global::Torbevex.PassageListsApi.v1.SortOrder None = new global::Torbevex.PassageListsApi.v1.SortOrder("none");
		public static readonly global::Torbevex.PassageListsApi.v1.SortOrder Reference = new global::Torbevex.PassageListsApi.v1.SortOrder("reference");

		/// <summary>
		/// Must follow None and Reference. Static initializers run top to bottom, and moving this
		/// line up would fill it with default instances that never match either value.
		/// </summary>
		static readonly global::System.Collections.ObjectModel.ReadOnlyCollection<global::Torbevex.PassageListsApi.v1.SortOrder> s_values = new global::System.Collections.ObjectModel.ReadOnlyCollection<global::Torbevex.PassageListsApi.v1.SortOrder>(new[] { None, Reference });

		readonly string m_value;
	}

	/// <summary>Represents the <c>UpdatePassageListRequest</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class UpdatePassageListRequestDto : global::Facility.Core.ServiceDto<UpdatePassageListRequestDto>
	{
		/// <summary>Initializes a new instance of the <see cref="UpdatePassageListRequestDto" /> class.</summary>
		public UpdatePassageListRequestDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>Id</c> property.</summary>
		public string Id { get; set; }

		/// <summary>Gets or sets the value for the <c>Title</c> property.</summary>
		public string Title { get; set; }

		/// <summary>Gets or sets the value for the <c>ResourceIds</c> property.</summary>
		public global::System.Collections.Generic.IReadOnlyList<string> ResourceIds { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.UpdatePassageListRequestDto other) => other is object && string.Equals(this.Id, other.Id, global::System.StringComparison.Ordinal) && string.Equals(this.Title, other.Title, global::System.StringComparison.Ordinal) && global::Facility.Core.ServiceDataUtility.AreEquivalentFieldValues(this.ResourceIds, other.ResourceIds);

	}

	/// <summary>Represents the <c>UpdatePassageListResponse</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class UpdatePassageListResponseDto : global::Facility.Core.ServiceDto<UpdatePassageListResponseDto>
	{
		/// <summary>Initializes a new instance of the <see cref="UpdatePassageListResponseDto" /> class.</summary>
		public UpdatePassageListResponseDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>PassageList</c> property.</summary>
		public global::Torbevex.PassageListsApi.v1.PassageListDto PassageList { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.PassageListsApi.v1.UpdatePassageListResponseDto other) => other is object && global::Facility.Core.ServiceDataUtility.AreEquivalentDtos(this.PassageList, other.PassageList);

	}
}

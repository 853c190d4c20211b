using Facility.Core;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A request to create sermon documents.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class CreateSermonDocumentsRequestDto : ServiceDto<CreateSermonDocumentsRequestDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public CreateSermonDocumentsRequestDto() { }

		/// <summary>
		/// The documents to create.
		/// </summary>
		public IReadOnlyList<CreateSermonDocumentDto> Documents { get; set; }
		/// <summary>
		/// The user name of the requesting user.
		/// </summary>
		public string UserName { get; set; }
		/// <summary>
		/// Auto publish settings.
		/// </summary>
		public AutoPublishSettingsDto AutoPublishSettings { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(CreateSermonDocumentsRequestDto other)
		{
			return other != null
				&& ServiceDataUtility.AreEquivalentFieldValues(Documents, other.Documents)
				&& UserName == other.UserName
				&& ServiceDataUtility.AreEquivalentDtos(AutoPublishSettings, other.AutoPublishSettings);
		}
	}
}

using Facility.Core;
using System.CodeDom.Compiler;

namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// A request for a sermon document.
	/// </summary>
	[GeneratedCode("fsdgencsharp", "")]
	public sealed class GetSermonDocumentRequestDto : ServiceDto<GetSermonDocumentRequestDto>
	{
		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		public GetSermonDocumentRequestDto() { }

		/// <summary>
		/// The sermon id.
		/// </summary>
		public string Id { get; set; }
		/// <summary>
		/// The user id of the requesting user.
		/// </summary>
		public int? UserId { get; set; }
		/// <summary>
		/// The user name of the requesting user.
		/// </summary>
		public string UserName { get; set; }
		/// <summary>
		/// Auto publish occasion info.
		/// </summary>
		public AutoPublishInfoDto AutoPublish { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(GetSermonDocumentRequestDto other)
		{
			return other != null
				&& Id == other.Id
				&& UserId == other.UserId
				&& UserName == other.UserName
				&& ServiceDataUtility.AreEquivalentDtos(AutoPublish, other.AutoPublish);
		}
	}
}

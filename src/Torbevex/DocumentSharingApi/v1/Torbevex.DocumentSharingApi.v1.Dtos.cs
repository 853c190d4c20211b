namespace Torbevex.DocumentSharingApi.v1
{
	/// <summary>Represents the <c>ConnectRequest</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class ConnectRequestDto : global::Facility.Core.ServiceDto<ConnectRequestDto>
	{
		/// <summary>Initializes a new instance of the <see cref="ConnectRequestDto" /> class.</summary>
		public ConnectRequestDto()
		{
		}

		/// <summary>Gets or sets the value for the <c>DocumentId</c> property.</summary>
		public string DocumentId { get; set; }

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.DocumentSharingApi.v1.ConnectRequestDto other) => other is object && string.Equals(this.DocumentId, other.DocumentId, global::System.StringComparison.Ordinal);

	}

	/// <summary>Represents the <c>ConnectResponse</c> service data.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class ConnectResponseDto : global::Facility.Core.ServiceDto<ConnectResponseDto>
	{
		/// <summary>Initializes a new instance of the <see cref="ConnectResponseDto" /> class.</summary>
		public ConnectResponseDto()
		{
		}

		/// <inheritdoc />
		public override bool IsEquivalentTo(global::Torbevex.DocumentSharingApi.v1.ConnectResponseDto other) => other is object;

	}
}

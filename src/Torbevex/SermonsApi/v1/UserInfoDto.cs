namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Represents basic user information.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class UserInfoDto : global::Facility.Core.ServiceDto<UserInfoDto>
	{
		public UserInfoDto()
		{
		}

		/// <summary>
		/// Gets or sets the user name.
		/// </summary>
		public string? Name { get; set; }

		/// <summary>
		/// Gets or sets the user identifier.
		/// </summary>
		public int? UserId { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(UserInfoDto other)
		{
			// Names are compared case-sensitively. UserId is a nullable int, so an unset id
			// differs from zero.
			if (other is null)
				return false;
			if (Name != other.Name)
				return false;
			if (UserId != other.UserId)
				return false;
			return true;
		}
	}
}

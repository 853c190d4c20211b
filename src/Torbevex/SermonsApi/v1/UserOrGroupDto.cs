namespace Torbevex.SermonsApi.v1
{
	/// <summary>
	/// Represents a user or group.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("fsdgencsharp", "")]
	public sealed class UserOrGroupDto : global::Facility.Core.ServiceDto<UserOrGroupDto>
	{
		public UserOrGroupDto()
		{
		}

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		public string? Name { get; set; }

		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		public int? Id { get; set; }

		/// <summary>
		/// Checks whether the specified DTO is equivalent to the current instance.
		/// </summary>
		public override bool IsEquivalentTo(UserOrGroupDto other)
		{
			// A user and a group with the same name and id are equivalent; nothing in this type
			// tells them apart.
			if (other is null)
				return false;
			if (Name != other.Name)
				return false;
			if (Id != other.Id)
				return false;
			return true;
		}
	}
}

// Stand-in for the Facility.Core service result: a value on success, an error on failure.
namespace Facility.Core
{
	public class ServiceResult
	{
		public static ServiceResult<T> Success<T>(T value) => new ServiceResult<T>(value, null);

		public static ServiceResult<T> Failure<T>(ServiceErrorDto error) => new ServiceResult<T>(default, error);

		public static ServiceResultFailure Failure(ServiceErrorDto error) => new ServiceResultFailure(error);

		public ServiceErrorDto Error { get; }

		protected ServiceResult(ServiceErrorDto error) => Error = error;
	}

	public sealed class ServiceResult<T> : ServiceResult
	{
		internal ServiceResult(T value, ServiceErrorDto error)
			: base(error) => Value = value;

		/// <summary>
		/// On a failure this stub's Value is the type's default, whereas Facility.Core's Value
		/// throws when the result is a failure.
		/// </summary>
		public T Value { get; }

		public static implicit operator ServiceResult<T>(ServiceResultFailure failure) => new ServiceResult<T>(default, failure.Error);
	}

	/// <summary>
	/// A failure not yet bound to a value type; it converts to any ServiceResult&lt;T&gt;.
	/// </summary>
	public sealed class ServiceResultFailure
	{
		internal ServiceResultFailure(ServiceErrorDto error) => Error = error;

		public ServiceErrorDto Error { get; }
	}

	public sealed class ServiceErrorDto
	{
		public string Code { get; set; }

		public string Message { get; set; }
	}

	public static class ServiceErrors
	{
		public static ServiceErrorDto CreateNotFound(string message) => new ServiceErrorDto { Code = "NotFound", Message = message };

		public static ServiceErrorDto CreateInvalidRequest(string message) => new ServiceErrorDto { Code = "InvalidRequest", Message = message };

		public static ServiceErrorDto CreateInternalError(string message) => new ServiceErrorDto { Code = "InternalError", Message = message };

		public static ServiceErrorDto CreateInvalidResponse(string message) => new ServiceErrorDto { Code = "InvalidResponse", Message = message };
	}
}

// Stand-in for the Facility.Core service DTO base: DTOs compare by equivalence.
namespace Facility.Core
{
	public abstract class ServiceDto<T> where T : ServiceDto<T>
	{
		public abstract bool IsEquivalentTo(T other);
	}
}

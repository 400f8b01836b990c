// Stand-in for the shared infrastructure's entity marker interfaces
// (CalvaDex.Shared.Infrastructure.Entities.Interfaces), which are not in this repository.
namespace CalvaDex.Shared.Infrastructure.Entities.Interfaces
{
	/// <summary>Marks a stored entity.</summary>
	public interface IEntity
	{
	}

	/// <summary>Marks an item that carries its own id.</summary>
	public interface IItemId
	{
	}
}

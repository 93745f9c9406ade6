/*
 * Declares the contract for anything identified by a read-only string Id.
 */
namespace s_center2
{
    public interface IProduct
    {
        string Id { get; }
    }
}

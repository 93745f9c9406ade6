/*
 * Declares a single operation that takes a URL string to visit.
 */
namespace s_center2
{
    public interface IBrowser
    {
        void Visit(string url);
    }
}

/*
 * An immutable record of a placed item: its type, its owning product id, and its position and
 * size, all fixed at construction.
 */
namespace s_center2.ui;

public class Layout
{
    public Layout(string type, string productId, double x, double y, double width, double height)
    {
        Type = type;
        ProductId = productId;
        X = x;
        Y = y;
        Width = width;
        Height = height;
    }

    public string Type { get; }
    public string ProductId { get; }
    public double X { get; }
    public double Y { get; }
    public double Width { get; }
    public double Height { get; }
}

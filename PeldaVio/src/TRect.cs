using System.Drawing;

/// <summary>
/// Rectangle in full-resolution image pixels; public fields so config.json stores it. An empty
/// rectangle (all zero) switches the detection or evaluation region off.
/// </summary>
public struct TRect
{
    public int x;
    public int y;
    public int width;
    public int height;

    public void init(int aX, int aY, int aWidth, int aHeight)
    {
        x = aX;
        y = aY;
        width = aWidth;
        height = aHeight;
    }

    public Rectangle toRectangle()
    {
        return new Rectangle(x, y, width, height);
    }

    public void fromRectangle(Rectangle aRect)
    {
        init(aRect.X, aRect.Y, aRect.Width, aRect.Height);
    }
}

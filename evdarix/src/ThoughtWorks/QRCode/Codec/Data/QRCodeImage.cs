/*
 * Minimal image access: width, height and the pixel value at given coordinates.
 */
namespace ThoughtWorks.QRCode.Codec.Data
{
    /// <summary> Image data
    /// </summary>
    public interface QRCodeImage
    {
        int Width { get;}
        int Height { get;}
        int getPixel(int x, int y);
    }
}

/*
 * Contract for picking the next image path and naming the current image.
 */
namespace SwapPuzzleApp.Interfaces
{
    public interface IImageSelector
    {
        string CurrentImageName { get; }

        string GetNextImage();
    }
}

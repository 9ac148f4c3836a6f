/// <summary>
/// How a clipping picks its area. frmScreenshot calls the region selection Area, which is the
/// same value as Region.
/// </summary>
public enum CaptureMode
{
    Region,
    Area = Region,
    Window,
    Fullscreen
}

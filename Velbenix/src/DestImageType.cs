namespace Velbenix
{
    /// <summary>
    /// Format of the resized photos. The values differ from frmThumbnailsTool's combo indices.
    /// </summary>
    public enum DestImageType
    {
        JPEG,
        GIF = 1,
        PNG = 2,
        TIFF
    }
}

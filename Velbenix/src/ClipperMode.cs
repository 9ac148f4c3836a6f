namespace Velbenix
{
    /// <summary>
    /// The tool an overlay runs. None marks a free slot in frmMain's open tools; frmScreenshot
    /// calls the clipping mode Normal, which is the same value as Screenshot.
    /// </summary>
    public enum ClipperMode
    {
        None,
        Screenshot,
        Normal = Screenshot,
        Magnify,
        PickColor,
        RulerTool,
        SizeTool
    }
}

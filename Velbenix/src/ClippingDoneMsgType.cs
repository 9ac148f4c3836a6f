namespace Velbenix
{
    /// <summary>
    /// Which done message is shown: copied to the clipboard, saved to the folder, or ipsum text
    /// copied.
    /// </summary>
    public enum ClippingDoneMsgType
    {
        Clipboard,
        Directory,
        IpsumGenerator
    }
}

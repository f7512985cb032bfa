namespace Advantech.Motion
{
    /// <summary>
    /// Product codes of the boards whose firmware mAcm_DownloadDialog can update.
    /// </summary>
    public enum ProductCode : uint
    {
        PCI_1203 = 1203,
        ISA_1245 = 1245,
    }
}

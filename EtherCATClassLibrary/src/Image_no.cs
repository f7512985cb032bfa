namespace EtherCATClassLibrary
{
    /// <summary>
    /// Indexes into ECATMain's ECATImageList for the tree nodes (input PDOs 3, output PDOs 4 and
    /// SDOs 7, as the other nodes use them).
    /// </summary>
    internal enum Image_no
    {
        InputPDOImage = 3,
        OutputPDOImage = 4,
        OtherClassImage = 5,
        SelectModuleImage = 6,
        SDOImage = 7,
    }
}

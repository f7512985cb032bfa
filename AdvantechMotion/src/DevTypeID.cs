/*
 * Device type codes as ushort, grouped in explicit ranges starting at 0x20, 0x40, 0x60, 0x72,
 * 0x80, 0xA7 to 0xAF and 0xD1, with UNDEFINED at 0xFFFF.
 */
namespace Advantech.Motion
{
    public enum DevTypeID : ushort
    {
        ADAM5202,
        ADAM5240,
        /// <summary>
        /// Counting on from 0x20 ends at MAS324XS = 0x3B, so this run stays below 0x40.
        /// </summary>
        PCI1240 = 0x20,
        PCM3240,
        PCI1202,
        AMAX2050,
        PCM3202,
        PCI1220,
        PCI1244,
        PCI1245,
        PCI1265,
        PCI1245E,
        PCI1285,
        PCI1285E,
        PCI1245V,
        PCI1245L,
        PCI1245S,
        PCI1285V,
        MIC3285,
        MIC3245,
        PCI1245HP,
        PCI1245LIO,
        MAS324X,
        MAS328X,
        PCI1245_MAS,
        PCI1285_MAS,
        PCI1245L_MAS,
        PCI1245LIO_MAS,
        PCI1245S_MAS,
        MAS324XS,
        /// <summary>
        /// These three name AMAX2210, AMAX2240 and AMAX2710, which are declared below, so they
        /// equal 0x40, 0x41 and 0x42. C# allows such forward references in enums.
        /// </summary>
        PCIE1245 = AMAX2210,
        PCIE1245E = AMAX2240,
        PCIE1245V = AMAX2710,
        AMAX2210 = 0x40,
        AMAX2240,
        AMAX2710,
        AMAX2754,
        AMAX2730,
        AMAX2756,
        AMAX2752,
        EtherCAT = 0x60,
        ADAM5000,
        PCI1203,
        PCIE1203,
        PCIE1203E,
        PCIE1203V,
        PCIE1203L,
        PCI1203L,
        PCI1203S,
        PCIE1203S,        
        PCI1203_MAS = 0x72,
        PCIE1203_MAS,
        PCIE1203E_MAS,
        PCIE1203V_MAS,
        PCIE1203L_MAS,
        PCI1203L_MAS,
        PCI1203S_MAS,
        PCIE1203S_MAS,
        PCI1285HT = 0x80,
        PCI1274_12AE,
        PCI1274_16AE,

        /// <summary>
        /// Explicit values let this group be declared out of order; V_PCI1285E follows V_PCI1285 as
        /// 0xAB.
        /// </summary>
        V_PCI1245 = 0xA7,
        V_PCI1245E = 0xA9,
        V_PCI1245V = 0xAC,
        V_PCI1245S = 0xAE,
        V_PCI1245L = 0xAD,
        V_PCI1265 = 0xA8,
        V_PCI1285 = 0xAA,
        V_PCI1285E,
        V_PCI1285V = 0xAF,
        MVP3245 = 0xD1,
        MVP3245P,
        UNDEFINED = 0xFFFF,
    }
}

/*
 * Holds one shared, volatile ESI folder path relative to the working directory.
 */
namespace EtherCATClassLibrary
{
    static class Global
    {
        internal volatile static string ESIPath = ".\\Ethercat_slave_files";
    }
}

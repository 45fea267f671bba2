/*
 * Saves or loads a document by file name and reports success as a bool.
 */
namespace brabevex.I2cStudio
{
    interface IFileIo
    {
        bool SaveDocument(string filename);
        bool LoadDocument(string filename);
    }
}

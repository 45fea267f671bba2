/*
 * Lets an element read from the old file format turn itself into the current
 * brabevex.I2cStudio.IMasterDocumentElement, given hardware info, DorlenexMap and bus type.
 */
using brabevex.I2cApi.DotNet;
using brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
  public interface IMasterDocumentElement
  {
    brabevex.I2cStudio.IMasterDocumentElement GetConfigAsNewFormat(HardwareInfo hwinfo,
      DorlenexMap dorlenex_map, Board.BusTypes bus_type);
  }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace brabevex.I2cStudio
{
  /// <summary>
  /// Data commands are serializable and cloneable elements, and they also build the commands for
  /// the adapter interface.
  /// </summary>
  public interface IMasterDataCommand : ISerializable, IMasterDocumentElement, ICloneable
  {
    /// <summary>
    /// Erstellt die Schnittstellenbefehlsgruppe, die diesem Bus-Transfer-Typ entspricht.
    /// </summary>
    /// <returns>Niemals null. Gibt im Fehlerfall den Befehl 'trap' zurück.</returns>
    object CreateMasterCommand(List<InputFileEntry> inputfiles);

    /// <summary>
    /// Updates the interface commands that are propagated through this command with new
    /// hardware information. Necessary to ensure proper functionality.
    /// </summary>
    void UpdateHardware(brabevex.I2cApi.DotNet.HardwareInfo hardware_info);
  }
}

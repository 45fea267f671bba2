using System;

namespace brabevex.I2cStudio
{
  /// <summary>
  /// Interface.
  /// This interface defines the presenting form for special master commands based on different transfer types.
  /// </summary>
  internal interface IMasterCommandForm
  {
    /// <summary>
    /// ReadOnly property.
    /// </summary>
    bool ReadOnly
    {
      set;
      get;
    }

    /// <summary>
    /// SupportedType property.
    /// </summary>
    System.Type SupportedType
    {
      get;
    }

    /// <summary>
    /// Command property.
    /// </summary>
    IMasterDocumentElement Command
    {
      get;
      set;
    }

    /// <summary>
    /// Examines whether the element which is handed over can be edited in this form or not.
    /// </summary>
    /// <param name="tested_element">The element to be test.</param>
    bool IsTypeAccepted(IMasterDocumentElement tested_element);
  }
}

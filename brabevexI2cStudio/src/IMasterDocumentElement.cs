using System;

namespace brabevex.I2cStudio
{
  /// <summary>
  /// Elements form a folder tree: SetParentElement attaches an element to a MasterDataFolder, and
  /// ParentFolder and RootFolder are read from that tree. Clone is inherited from ICloneable.
  /// </summary>
  public interface IMasterDocumentElement : ICloneable
  {
    event EventHandler ConfigurationChanged;
    event EventHandler EnabledChanged;
    event EventHandler NameChanged;

    /// <summary>
    /// Call this when an element is placed in a folder, so that ParentFolder and RootFolder resolve
    /// from it.
    /// </summary>
    void SetParentElement(MasterDataFolder element);

    /// <summary>
    /// Enabled property.
    /// </summary>
    bool Enabled
    {
      get;
      set;
    }

    /// <summary>
    /// ExecutableProp
    /// </summary>
    bool IsExecutable
    {
      get;
    }

    /// <summary>
    /// Gets the root as folder object.
    /// </summary>
    MasterDataFolder RootFolder
    {
      get;
    }

    /// <summary>
    /// Gets the parent folder relative to this element as folder object.
    /// </summary>
    MasterDataFolder ParentFolder
    {
      get;
    }

    /// <summary>
    /// Gets an array of all input files assigned to this instruction
    /// </summary>
    InputFileEntry[] InputFiles
    {
      get;
    }

    /// <summary>
    /// The name attribut of this element.
    /// </summary>
    string Name
    {
      get;
      set;
    }

    /// <summary>
    /// The name of the message type property.
    /// </summary>
    string MessageTypeName
    {
      get;
    }
  }
}

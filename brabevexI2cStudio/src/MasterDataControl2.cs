/*
 * A Windows Forms control that owns an editable tree of master data (the working copy) and hosts a
 * MasterControl that fills it and displays and runs that tree. Hardware info, mapping and bus type
 * are set on the tree's root, and each change goes through OnExecutionContextChanged. The first
 * time both DorlenexInfo and HardwareInfo are present, that method snapshots the tree as the
 * original, hands the tree to MasterControl and applies any visual properties that were loaded.
 * IsDocumentDirty compares the working copy with that snapshot. The control also serializes itself
 * by storing the tree and the view properties, and it restores them through its serialization
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization;
using brabevex.I2cApi.DotNet;

using BrabevexTracii;

namespace brabevex.I2cStudio
{
      [Serializable]
      public partial class MasterDataControl2 : MasterDataControl, ISerializable
      {
            /// <summary>
            /// Stores the info on the root folder and then notifies. If a mapping is already set,
            /// this call can be the one that triggers the original snapshot.
            /// </summary>
            public override void SetHardwareInfo(HardwareInfo hwinfo)
            {
                  m_working_copy.SetRootHardwareInfo(hwinfo);

                  OnExecutionContextChanged();
            }
            /// <summary>
            /// The handler is moved to the new MasterDorlenexInfo so the old one no longer raises
            /// context changes on this control.
            /// </summary>
            public void SetDorlenexMap(DorlenexMap map)
            {
                  // detach event handler
                  if (m_working_copy.DorlenexInfo != null)
                  {
                        m_working_copy.DorlenexInfo.DorlenexMappingChanged -= DorlenexMappingChanged;
                  }

                  // create new
                  m_working_copy.SetRootDorlenexInfo(new MasterDorlenexInfo(this));

                  // attach event handler
                  m_working_copy.DorlenexInfo.DorlenexMappingChanged += DorlenexMappingChanged;

                  // change map:
                  m_working_copy.DorlenexInfo.SetDorlenexMap(map);

                  // notify:
                  OnExecutionContextChanged();
            }
            /// <summary>
            /// The caller's list is cleared before the working copy fills it with the device
            /// mappings, so the list must not be null and its old contents are lost.
            /// </summary>
            public void GetMappedAddresses(List<I2cAddress> list)
            {
                  list.Clear();
                  m_working_copy.GetDorlenexDeviceMappings(list);
            }
            /// <summary>
            /// Only a setter is overridden here. It puts the bus type on the root folder and
            /// re-runs the context handling.
            /// </summary>
            public override Board.BusTypes BusType
            {
                  set                                                         //set bustype in folder tree
            {
                  m_working_copy.SetRootBusType(value);
                  OnExecutionContextChanged();
            }
            }
            /// <summary>
            /// The getter first calls Validate and ValidateChildren so pending edits are committed
            /// before the comparison. Its result is the OR of three parts: the sticky user flag, a
            /// content difference from the snapshot, and modified view properties.
            /// </summary>
            public override bool IsDocumentDirty
            {
                  get
                  {
                        // finish editing:
                        Validate();
                        ValidateChildren();

                        // compare the original data against the working copy to determine if the
                        // document has been dirtied:

                        bool ismodified = true;
                        // Before the snapshot exists, the content part counts as unmodified, so
                        // only the flag and the view properties can make the document dirty.
                        if (m_original_data != null)
                        {
                              ismodified = !m_working_copy.EqualContent(m_original_data);
                        }
                        else
                        {
                              ismodified = false;
                        }

                        // and test again if the user changed view data:

                        bool ismodified2 = m_master_control.GetVisualProperties().IsModified;

                        // return flag
                        return m_is_dirty | ismodified | ismodified2;
                  }
                  // The setter only ORs in the value, so assigning false has no effect; once true,
                  // the flag stays true for the control's lifetime.
                  set
                  {
                        // if this flag is set, the value cannot be cleared
                        m_is_dirty |= value;
                  }
            }

            /// <summary>
            /// The old and new entries are ignored; any mapping change simply re-runs the context
            /// handling.
            /// </summary>
            private void DorlenexMappingChanged(DorlenexMap.Entry old_entry, DorlenexMap.Entry new_entry)
            {
                  OnExecutionContextChanged();
            }

            /// <summary>
            /// The root folder is created and named "/" before SetupControls, and the delegate is
            /// stored so OnExecutionContextChanged can be re-invoked on the UI thread.
            /// </summary>
            public MasterDataControl2()
            {
                  InitializeComponent();

                  m_working_copy = new MasterDataFolder();
                  m_working_copy.DocumentModified += new EventHandler(m_working_copy_ExecutableStateChanged);
                  m_working_copy.Name = "/";
                  m_method_data_changed = new OnDataChangedBackgroundDelegate(OnExecutionContextChanged);

                  SetupControls();
            }
            public event EventHandler DocumentChanged;

            /// <summary>
            /// Passes the working copy's DocumentModified on to DocumentChanged subscribers,
            /// keeping the original sender.
            /// </summary>
            void m_working_copy_ExecutableStateChanged(object sender, EventArgs e)
            {
                  if (DocumentChanged != null)
                        DocumentChanged(sender, e);

            }
            /// <summary>
            /// After this() has built the default tree and controls, the map is set. This does not
            /// take the snapshot until HardwareInfo is also present.
            /// </summary>
            public MasterDataControl2(DorlenexMap dorlenex_map)
                  : this()
            {
                  SetDorlenexMap(dorlenex_map);
            }

            public void MasterOperationStarted()
            {
                  m_master_control.MasterStarted();
            }
            public void MasterOperationStopped(string dialog_message)
            {
                  m_master_control.MasterStopped(dialog_message);
            }
            /// <summary>
            /// Hands the current working copy to MasterControl, which fills the caller's list from
            /// it.
            /// </summary>
            public void FetchInputFiles(List<InputFileEntry> file_list)
            {
                  m_master_control.FetchInputFiles(m_working_copy, file_list);
            }

            public void GetApiCommandList
                  (
                        List<BasicApiCommand> commands,
                        List<InputFileEntry> filelist
                  )
            {
                  m_master_control.GetApiCommandList(m_working_copy, commands, filelist);
            }

            /// <summary>
            /// Returns silently if the file name, the master control or the working copy is null.
            /// MasterControl is given the working copy again even when the import returned no
            /// folder.
            /// </summary>
            public override void ImportTraciiTalk(String filename)
            {
                  if (filename == null)
                        return;
                  if (m_master_control == null)
                        return;
                  if (m_working_copy == null)
                        return;

                  MasterDataFolder insert_folder = TraciiTalkSupport.ImportTraciiTalk(filename);
                  if (insert_folder != null)
                  {
                        m_working_copy.Add(insert_folder);
                  }
                  m_master_control.SetWorkingCopy(m_working_copy);

                  OnExecutionContextChanged();
            }

            /// <summary>
            /// The imported folder is added under the root. Unlike the TraciiTalk import, no
            /// explicit SetWorkingCopy call is made here; only the context handling runs.
            /// </summary>
            public void ImportCommands(MasterDataControl ctrl)
            {
                  if (ctrl == null)
                        return;
                  if (m_working_copy == null)
                        return;

                  MasterDataFolder insert_folder = MasterDataFileSupport.ImportCommands(ctrl);
                  if (insert_folder != null)
                  {
                        m_working_copy.Add(insert_folder);
                  }
                  OnExecutionContextChanged();
            }

            private delegate void CollectInputFilesDelegate();
            private delegate void OnDataChangedBackgroundDelegate();
            /// <summary>
            /// Bound to OnExecutionContextChanged in the constructor and passed to Invoke when the
            /// call comes from another thread.
            /// </summary>
            private MasterDataControl2.OnDataChangedBackgroundDelegate m_method_data_changed;

            // the flag tells the data content has been modified by the user: its not up to us
            // to keep track of real document changes to be efficient, we just tell the caller
            // wether the document is dirty or not.

            private bool m_is_dirty;

            // apart from management, this object holds the data tree
            private MasterDataFolder m_working_copy;
            /// <summary>
            /// A copy of the tree taken once by OnExecutionContextChanged; it stays null until both
            /// infos exist.
            /// </summary>
            private MasterDataFolder m_original_data;
            private MasterControl m_master_control;
            /// <summary>
            /// View properties read during deserialization, held until the snapshot is taken and
            /// then applied once and cleared.
            /// </summary>
            private MasterResultListFormat.VisualProperties m_loaded_properties;

            /// <summary>
            /// Invoke runs the method synchronously on the UI thread and returns, so the work below
            /// always happens on the control's thread.
            /// </summary>
            private void OnExecutionContextChanged()
            {
                  if (InvokeRequired)
                  {
                        Invoke(m_method_data_changed);
                        return;
                  }

                  // The original snapshot is taken only once, when the control exists and both
                  // DorlenexInfo and HardwareInfo are set; until then the document counts as
                  // unmodified.
                  if ((m_master_control != null) && (m_original_data == null))
                  {
                        if (m_working_copy != null)
                        {
                              if (m_working_copy.DorlenexInfo != null)
                              {
                                    if (m_working_copy.HardwareInfo != null)
                                    {
                                          // The copy is taken first, then the tree is handed to
                                          // MasterControl, and only then are the loaded view
                                          // properties applied to it.
                                          m_original_data = (MasterDataFolder)m_working_copy.CreateCopy();
                                          m_master_control.SetWorkingCopy(m_working_copy);
                                          if (m_loaded_properties != null)
                                          {
                                                m_master_control.SetVisualProperties(m_loaded_properties);
                                          }
                                          m_loaded_properties = null;
                                    }
                              }
                        }
                  }

                  // This part runs on every call once both infos are set, not only on the first,
                  // so every context change fires the tree-modified event.
                  if (m_working_copy != null)
                  {
                        if (m_working_copy.DorlenexInfo != null)
                        {
                              if (m_working_copy.HardwareInfo != null)
                              {
                                    m_working_copy.FireDocumentTreeModifiedEvent();
                              }
                        }
                  }
            }

            /// <summary>
            /// Removes any controls already present and docks a fresh MasterControl over the whole
            /// area. The field is replaced, so calling this again drops the previous MasterControl.
            /// </summary>
            private void SetupControls()
            {
                  Controls.Clear();
                  m_master_control = new MasterControl();
                  m_master_control.Dock = DockStyle.Fill;
                  Controls.Add(m_master_control);
            }

            // serialization

            public MasterDataControl2(SerializationInfo info, StreamingContext context)
                  : this()
            {
                  // this() has already built a default tree. Entries are matched by name and by
                  // exact type; a MasterDataMacroList is wrapped in a new folder, and a
                  // MasterDataFolder is used directly. When both are present, whichever comes
                  // later in the enumeration wins. The DocumentModified handler is moved to each
                  // new tree, so a replaced tree no longer raises DocumentChanged.
                  try
                  {
                        SerializationInfoEnumerator enumerator = info.GetEnumerator();
                        // A default properties object is set first, so defaults are applied at
                        // snapshot time even when no "m_visual_properties" entry exists.
                        m_loaded_properties = new MasterResultListFormat.VisualProperties();
                        while (enumerator.MoveNext())
                        {
                              if (enumerator.Current.Name == "MasterDataMacroList")
                              {
                                    if (enumerator.Current.ObjectType == typeof(MasterDataMacroList))
                                    {
                                          if (m_working_copy != null)
                                          {
                                                m_working_copy.DocumentModified -= m_working_copy_ExecutableStateChanged;
                                          }
                                          m_working_copy = new MasterDataFolder((MasterDataMacroList)info.GetValue("MasterDataMacroList", typeof(MasterDataMacroList)));
                                          m_working_copy.DocumentModified += new EventHandler(m_working_copy_ExecutableStateChanged);
                                    }
                              }
                              if (enumerator.Current.Name == "MasterDataFolder")
                              {
                                    if (enumerator.Current.ObjectType == typeof(MasterDataFolder))
                                    {
                                          if (m_working_copy != null)
                                          {
                                                m_working_copy.DocumentModified -= m_working_copy_ExecutableStateChanged;
                                          }
                                          m_working_copy = (MasterDataFolder)info.GetValue("MasterDataFolder", typeof(MasterDataFolder));
                                          m_working_copy.DocumentModified += new EventHandler(m_working_copy_ExecutableStateChanged);
                                    }
                              }
                              if (enumerator.Current.Name == "m_visual_properties")
                              {
                                    if (enumerator.Current.ObjectType == typeof(MasterResultListFormat.VisualProperties))
                                    {
                                          m_loaded_properties = (MasterResultListFormat.VisualProperties)enumerator.Current.Value;
                                    }
                              }
                        }
                  }
                  catch (Exception ex)
                  {
                        // Errors are reported, not rethrown, so the control is still constructed
                        // with whatever state was reached before the failure.
                        Framework.ExceptionHandler(ex, "Deserialization failed", GetType().FullName, "private void MasterDataControl2(...)", Framework.EExceptionPriority.HIGH);
                  }
            }

            /// <summary>
            /// MasterControl is validated first so pending edits reach the tree before it is
            /// stored. The two names written here match the names the serialization constructor
            /// reads; the "MasterDataMacroList" name is only ever read. Failures are reported, not
            /// rethrown.
            /// </summary>
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                  m_master_control.Validate();

                  try
                  {
                        info.AddValue("MasterDataFolder", m_working_copy);
                        info.AddValue("m_visual_properties", m_master_control.GetVisualProperties());
                  }
                  catch (Exception ex)
                  {
                        Framework.ExceptionHandler(ex, "Serialization failed", GetType().FullName, "private void GetObjectData(...)", Framework.EExceptionPriority.HIGH);
                  }
            }
      }
}

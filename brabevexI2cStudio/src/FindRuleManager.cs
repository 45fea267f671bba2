using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using XPTable.Models;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Class that defines a UserControl "FindRuleManager".
	/// </summary>
	public class FindRuleManager : TracerOutputControl
	{
		#region Constructors

		#region FindRuleManager

		/// <summary>
		/// Initializes a new instance of the <see cref="FindRuleManager"/> class.
		/// </summary>
		public FindRuleManager()
		{
			InitializeComponent();
			if (Language.IsGerman)
			{
				m_treeview_node_text = m_treeview_node_text_g;
				m_treeview_case_node_text = m_treeview_case_node_text_g;
				m_treeview_root_node_text = m_treeview_root_node_text_g;
			}
			else
			{
				m_treeview_node_text = m_treeview_node_text_e;
				m_treeview_case_node_text = m_treeview_case_node_text_e;
				m_treeview_root_node_text = m_treeview_root_node_text_e;
			}
			// InitContextMenu must run after InitializeComponent. It overwrites the designer Tags
			// with FindRuleType values, including the string Tag the designer gives
			// m_tsmi_address, and empties the context menu, which CreateContextMenu rebuilds on
			// every click.
			InitContextMenu();
			InitTreeViewImageList();
			// The undo and redo history is capped by the list capacity, 20 here. UndoFill and
			// RedoFill drop the oldest entry once Count reaches Capacity, so the 21st fill removes
			// the first.
			m_undo_list = new List<ConfigurationStorage>(CACHE_REFILL_SIZE);
			m_redo_list = new List<ConfigurationStorage>(CACHE_REFILL_SIZE);
			m_version = new Version(1, 0);
			m_configuration = new ConfigurationStorage("FindRuleManager", m_version);
			// Starts out marked as changed, so the first Configuration read builds the storage
			// from the tree.
			m_configuration_changed = true;
			m_do_not_save = false;
			m_undo_redo_off = false;
			m_lock_find = new object();
		}

		#endregion

		#endregion

		#region Public Events

		#region SaveConfiguration

		/// <summary>
		/// Occurs when [save configuration].
		/// </summary>
		public event System.EventHandler<FindControl.FindEventArgs> SaveConfiguration;

		#endregion

		#endregion

		#region Properties (Public)

		#region Configuration

		/// <summary>
		/// Gets or sets the configuration.
		/// </summary>
		/// <value>The configuration.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override ConfigurationStorage Configuration
		{
			get
			{
				if (m_configuration_changed)
				{
					// Rebuilt only after something marked it changed; otherwise the cached storage
					// is returned.
					GetConfiguration(true);
				}
				return m_configuration;
			}
			set
			{
				// deactivate undo/redo filling
				m_undo_redo_off = true;
				// set configuration
				SetConfiguration(value, true);
				// reactivate undo/redo filling
				m_undo_redo_off = false;
			}
		}

		#endregion

		#region DataAcquisitionRunning

		/// <summary>
		/// Sets the flag if the data acquisition is running.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool DataAcquisitionRunning
		{
			set
			{
				m_data_acquisition_running = value;
				// Starting or stopping acquisition decides again whether the cache may run.
				DataChange();
			}
		}

		#endregion

		#region HardwareInfo

		/// <summary>
		/// Sets the hardware info.
		/// </summary>
		/// <value>The hardware info.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override brabevex.I2cApi.DotNet.HardwareInfo HardwareInfo
		{
			set
			{
				m_hardware_info = value;
			}
		}

		#endregion

		#region InputTestpinsMessageList

		/// <summary>
		/// Sets the input testpins message list.
		/// </summary>
		/// <value>The input testpins message list.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override InputTestpinsMessageList InputTestpinsMessageList
		{
			set
			{
				m_input_testpins_message_list = value;
			}
		}

		#endregion

		#region DorlenexMap

		/// <summary>
		/// Sets the dorlenex map.
		/// </summary>
		/// <value>The dorlenex map.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override DorlenexMap DorlenexMap
		{
			set
			{
				// Unsubscribe from the previous map before replacing it, so that map no longer
				// drives CheckDorlenexMappings on this control. Removing with a new delegate instance
				// works because delegates compare by target and method.
				if (m_dorlenex_map != null)
				{
					m_dorlenex_map.EntryChanged -= new EventHandler<DorlenexMap.EntryEventArgs>(m_dorlenex_map_EntryChanged);
					m_dorlenex_map.MappingChanged -= new EventHandler(m_dorlenex_map_MappingChanged);
				}
				m_dorlenex_map = value;
				if (m_dorlenex_map != null)
				{
					m_dorlenex_map.EntryChanged += new EventHandler<DorlenexMap.EntryEventArgs>(m_dorlenex_map_EntryChanged);
					m_dorlenex_map.MappingChanged += new EventHandler(m_dorlenex_map_MappingChanged);
				}
			}
		}

		#endregion

		#region DorlenexTraceValueList

		/// <summary>
		/// Sets the DORLENEX trace value list.
		/// </summary>
		/// <value>The dorlenex trace data list.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override brabevex.I2cApi.DotNet.DorlenexTraceValueList DorlenexTraceValueList
		{
			set
			{
				m_dorlenex_trace_value_list = value;
			}
		}

		#endregion

		#region ParsedTracerMessageList

		/// <summary>
		/// Sets the parsed tracer message list.
		/// </summary>
		/// <value>The parsed tracer message list.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override ParsedTracerMessageList ParsedTracerMessageList
		{
			set
			{
				m_parsed_tracer_message_list = value;
				DataChange();
			}
		}

		#endregion

		#region TracerMessageList

		/// <summary>
		/// Sets the tracer message list.
		/// </summary>
		/// <value>The tracer message list.</value>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override TracerMessageList TracerMessageList
		{
			set
			{
				m_tracer_message_list = value;
				DataChange();
			}
		}

		#endregion

		#endregion

		#region Public Methods

		#region NewFindCase

		/// <summary>
		/// Creates a new find case.
		/// </summary>
		/// <param name="configuration_name">Name of the find case.</param>
		/// <returns>A <see cref="ConfigurationStorage"/> instance with the configuration of the new find case.</returns>
		public ConfigurationStorage NewFindCase(string configuration_name)
		{
			if (configuration_name == null)
			{
				ExceptionHandling.HandleException(new System.NullReferenceException("NewFindCase: Parameter 'configuration_name' is null."), 
					ExceptionHandling.OutputMode.LOG_AND_SHOW);
			}
			// A new case starts with an empty history, so undo cannot return to the previous case.
			// A null name is reported but not rejected; InitRootNode then uses the default case
			// text.
			m_undo_list.Clear();
			m_redo_list.Clear();
			if (!NewConfiguration(configuration_name)) { return null; }
			return GetConfiguration(false);
		}

		#endregion

		#region SetSelection

		/// <summary>
		/// Sets a new selection.
		/// </summary>
		/// <param name="sender">The object the event has been sent from.</param>
		/// <param name="e"><see cref="System.EventArgs"/> instance containing the event data.</param>
		public override void SetSelection(object sender, TracerOutputControl.SelectionEventArgs e)
		{
			int combined_message_index = -1;
			// Selections coming from other views are ignored while acquiring.
			if (m_data_acquisition_running)
			{
				return;
			}
			m_parsed_tracer_message_list.MutexEnter();
			try
			{
				combined_message_index = m_parsed_tracer_message_list.GetCombinedIndexByTimestamp(e.Timestamp, false);
			}
			finally
			{
				m_parsed_tracer_message_list.MutexExit();
			}
			// Stop any find in progress before moving the cache start to the message at the given
			// timestamp.
			m_cache_manager.StopFindRun(true);
			m_cache_manager.CacheStartIndex = combined_message_index;
		}

		#endregion

		#region TriggerTracerMessageList

		/// <summary>
		/// Triggers TracerMessageList. Required to do lazy initialization by property object.
		/// </summary>
		public override void TriggerTracerMessageList()
		{
			// Only an empty list triggers a refresh of the cache inputs.
			if (m_tracer_message_list.Count == 0)
			{
				DataChange();
			}
		}

		#endregion

		#endregion

		#region Public static Methods

		#region FormatString

		/// <summary>
		/// Formats a string by replacing '_' with a space (' ') character.
		/// </summary>
		/// <param name="text">String to format.</param>
		/// <returns>Formatted string.</returns>
		public static string FormatString(string text)
		{
			StringBuilder formatted_string = new StringBuilder();

			// "DATA_ANY_POS" becomes "Data Any Pos" and "DORLENEX_VALUE" becomes "DORLENEX Value". Every
			// segment must be non-empty, because Substring(0, 1) throws on an empty one, such as
			// from a double underscore or an empty text.
			string[] elements = text.Split('_');
			for (int i = 0; i < elements.Length; i++)
			{
				if (elements[i] != "DORLENEX")
				{
					formatted_string.Append(elements[i].Substring(0, 1).ToUpper() + elements[i].Substring(1).ToLower());
				}
				else
				{
					formatted_string.Append(elements[i].ToUpper());
				}
				if (i < (elements.Length - 1))
				{
					formatted_string.Append(" ");
				}
			}
			return formatted_string.ToString();
		}

		#endregion

		#endregion

		#region Private Event Handlers

		#region Designer controls

		/// <summary>
		/// Handles the TextChanged event of the m_txt_find_case_name control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_txt_find_case_name_TextChanged(object sender, EventArgs e)
		{
			UndoFill();
			OnSaveConfiguration();
		}
		#endregion

		#region m_cache_manager_CacheIndexChanged

		/// <summary>
		/// Handles the CacheIndexChanged event of the m_cache_manager control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="I2cStudio.CacheManager.CacheIndexChangedArgs"/> instance containing the event data.</param>
		private void m_cache_manager_CacheIndexChanged(object sender, CacheManager.CacheIndexChangedArgs e)
		{
			SelectTracerMessage(e.index);
		}
		#endregion

		#region m_tv_find_AfterCheck

		/// <summary>
		/// Handles the AfterCheck event of the m_tv_find control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.TreeViewEventArgs"/> instance containing the event data.</param>
		private void m_tv_find_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// Detach this handler while enabling or disabling. Those methods assign Checked on the
			// node and on every descendant, and each assignment would otherwise re-enter this
			// handler. It is reattached before DataChange, which then runs once more with the
			// final check states.
			m_tv_find.AfterCheck -= new TreeViewEventHandler(m_tv_find_AfterCheck);
			if (e.Node.Checked)
			{
				FindRuleEnable(e.Node);
			}
			else
			{
				FindRuleDisable(e.Node);
			}
			m_tv_find.AfterCheck += new TreeViewEventHandler(m_tv_find_AfterCheck);
			DataChange();
		}
		#endregion

		#region m_tv_find_AfterExpand

		/// <summary>
		/// Handles the AfterExpand event of the m_tv_find control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.TreeViewEventArgs"/> instance containing the event data.</param>
		private void m_tv_find_AfterExpand(object sender, TreeViewEventArgs e)
		{
			// ExpandAll, which most edits call, raises this for every node it expands, so
			// DataChange can run several times for one edit.
			DataChange();
		}
		#endregion

		#region m_tv_find_AfterLabelEdit

		/// <summary>
		/// Handles the AfterLabelEdit event of the m_tv_find control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.NodeLabelEditEventArgs"/> instance containing the event data.</param>
		private void m_tv_find_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			ConfigurationStorage config = (ConfigurationStorage)e.Node.Tag;
			if ((config != null) && (e.Label != null))
			{
				// A find rule keeps its name in two places, node_name on the node and rulename in
				// its rule header. Both are updated so that a later edit, which resets the node
				// text from the header, keeps the new name. A find_rule_configuration entry is
				// expected to carry a rule_header.
				config.Values["node_name"] = e.Label;
				ConfigurationStorage find_rule_config = config.GetValueWithDefault<ConfigurationStorage>("find_rule_configuration", null);
				if (find_rule_config != null)
				{
					ConfigurationStorage rule_header_config =
						find_rule_config.GetValueWithDefault<ConfigurationStorage>("rule_header", null);
					rule_header_config.Values["rulename"] = e.Label;
				}
			}
			OnSaveConfiguration();
		}
		#endregion

		#region m_tv_find_AfterSelect

		/// <summary>
		/// Handles the AfterSelect event of the m_tv_find control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.TreeViewEventArgs"/> instance containing the event data.</param>
		private void m_tv_find_AfterSelect(object sender, TreeViewEventArgs e)
		{
		}
		#endregion

		#region m_tv_find_KeyDown

		/// <summary>
		/// Handles the KeyDown event of the m_tv_find control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
		private void m_tv_find_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyData)
			{
				// KeyData includes the modifiers, so only exact combinations match; Ctrl+Shift+Z
				// is not undo. Keys.Apps is the context menu key and opens the menu for the
				// selected node.
				case (Keys.Control | Keys.Z):
					Undo();
					e.Handled = true;
					break;
				case (Keys.Control | Keys.Y):
					Redo();
					e.Handled = true;
					break;
				case Keys.Delete:
					DeleteNode();
					e.Handled = true;
					break;
				case Keys.Apps:
					CreateContextMenu(m_tv_find.SelectedNode);
					e.Handled = true;
					break;
				default:
					e.Handled = false;
					break;
			}
		}
		#endregion

		#region m_tv_find_Layout

		/// <summary>
		/// Handles the Layout event of the m_tv_find control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.LayoutEventArgs"/> instance containing the event data.</param>
		private void m_tv_find_Layout(object sender, LayoutEventArgs e)
		{
			if (m_parsed_tracer_message_list == null) { return; }
			// Refresh the cache only once both message lists have been supplied.
			if (m_tracer_message_list == null) { return; }
			DataChange();
		}
		#endregion

		#region m_tv_find_NodeMouseClick

		/// <summary>
		/// Handles the NodeMouseClick event of the m_tv_find control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.TreeNodeMouseClickEventArgs"/> instance containing the event data.</param>
		private void m_tv_find_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// TreeView does not move the selection on a right click. The context menu and its
			// handlers act on SelectedNode, so the clicked node is selected first.
			m_tv_find.SelectedNode = e.Node;
			CreateContextMenu(e.Node);
		}

		#endregion

		#region m_tv_find_NodeMouseDoubleClick

		/// <summary>
		/// Handles the NodeMouseDoubleClick event of the m_tv_find control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.TreeNodeMouseClickEventArgs"/> instance containing the event data.</param>
		private void m_tv_find_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e == null) { return; }
			// no edit of find rules during data acquisition
			if (!m_data_acquisition_running)
			{
				// Rules cannot be edited while acquisition is running.
				EditFindRuleNode(e.Node);
			}
		}
		#endregion

		#endregion

		#region Private Methods

		#region AddRootNode

		/// <summary>
		/// Adds the root node.
		/// </summary>
		private void AddRootNode()
		{
			TreeNode new_node = new TreeNode();
			new_node.Checked = true;
			new_node.Text = m_treeview_root_node_text;
			new_node.ImageIndex = m_image_list.Images.IndexOfKey(ROOT);
			new_node.SelectedImageIndex = m_image_list.Images.IndexOfKey(ROOT);
			m_tv_find.Nodes.Add(new_node);
			m_tv_find.ExpandAll();
		}

		#endregion

		#region AddSequenceNode

		/// <summary>
		/// Adds a sequence node.
		/// </summary>
		/// <param name="root_node">The root node.</param>
		private void AddSequenceNode(TreeNode root_node)
		{
			root_node.Nodes.Add(NewSequenceNode(root_node.Nodes.Count));
			m_tv_find.ExpandAll();
		}

		#endregion

		#region CheckForActiveFindRules

		/// <summary>
		/// Checks for active rules in find cases.
		/// </summary>
		/// <param name="nodes">The found underlying nodes.</param>
		/// <returns>
		/// 	<c>true</c> if there is at least on active find rule new; otherwise, <c>false.</c>
		/// </returns>
		private bool CheckForActiveFindRules(TreeNodeCollection nodes)
		{
			bool has_active_rules = false;
			if (nodes.Count > 0)
			{
				foreach (TreeNode node in nodes)
				{
					// if found node has underlying nodes...
					if (node.Nodes.Count > 0)
					{
						// ...dive in deeper
						has_active_rules = CheckForActiveFindRules(node.Nodes);
						if (has_active_rules)
						{
							// found active node in underlying nodes and pass to upper nodes
							break;
						}
						continue;
					}
					// fetch the configuration of the node
					ConfigurationStorage config = (ConfigurationStorage)node.Tag;
					// check for type of node and state of found rule
					if ((config != null) && (node.Checked) && (config.TypeOfCreator == "FindRuleNode"))
					{
						has_active_rules = true;
						// break with found rule
						break;
					}
				}
			}
			return has_active_rules;
		}

		#endregion

		#region CheckDorlenexMapping

		/// <summary>
		/// Checks the DORLENEX mapping.
		/// </summary>
		/// <param name="node">The node to check.</param>
		/// <returns>
		/// 	<c>true</c> if the mapping is correctly; otherwise, <c>false.</c>
		/// </returns>
		private bool CheckDorlenexMapping(TreeNode node)
		{
			bool valid_mapping = false;
			ConfigurationStorage find_header_config = (ConfigurationStorage)node.Tag;
			if (find_header_config != null)
			{
				// check for type of node
				if (find_header_config.TypeOfCreator != "FindRuleNode")
				{
					return true;
				}
				// check DORLENEX rule
				ConfigurationStorage find_rule_config = find_header_config.GetValueWithDefault<ConfigurationStorage>("find_rule_configuration", null);
				FindRuleBase.FindRuleType rule_type = find_rule_config.GetValueWithDefault<FindRuleBase.FindRuleType>("rule_type", FindRuleBase.FindRuleType.DEFAULT);
				if ((FindRuleBase.FindRuleType.DORLENEX_REGISTER == rule_type) || (FindRuleBase.FindRuleType.DORLENEX_VALUE == rule_type))
				{
					I2cAddress i2c_address = find_rule_config.GetValueWithDefault<I2cAddress>("i2c_address", null);
					string dorlenex_file = find_rule_config.GetValueWithDefault<string>("dorlenex_file", string.Empty);
					valid_mapping = CheckDorlenexRule(i2c_address, dorlenex_file);
					// The tooltip is written on both outcomes, so a repaired mapping clears the
					// earlier warning.
					if (valid_mapping)
					{
						node.ToolTipText = "";
					}
					else
					{
						node.ToolTipText = "DORLENEX description in DORLENEX & Plug-In Manager does not match.";
					}
				}
				else
				{
					// node has another find rule ...
					return true;
				}
			}
			return valid_mapping;
		}
		#endregion

		#region CheckDorlenexRule

		/// <summary>
		/// Checks the dorlenex rule.
		/// </summary>
		/// <param name="i2c_address">The i2c address.</param>
		/// <param name="dorlenex_file">The dorlenex file.</param>
		/// <returns>
		/// 	<c>true</c> if match; otherwise, <c>false.</c>
		/// </returns>
		private bool CheckDorlenexRule(brabevex.I2cApi.DotNet.I2cAddress i2c_address, string dorlenex_file)
		{
			bool dorlenex_rule_match = false;
			if ((i2c_address == null) || (string.Empty == dorlenex_file))
			{
				return dorlenex_rule_match;
			}
			// Only the file-name part of the mapped path is compared, using an ordinal,
			// case-sensitive Equals. A mapping to "devices\a.dorlenex" matches a stored "a.dorlenex", but
			// "A.dorlenex" does not. A null address or an empty stored file counts as no match.
			string slave_file = StripOffDirectoryInfo(m_dorlenex_map.GetDorlenexFile(i2c_address));
			if (dorlenex_file.Equals(slave_file))
			{
				dorlenex_rule_match = true;
			}
			return dorlenex_rule_match;
		}
		#endregion

		#region CheckDorlenexMappings

		/// <summary>
		/// Checks the dorlenex mappings.
		/// </summary>
		/// <param name="nodes">The nodes.</param>
		private void CheckDorlenexMappings(TreeNodeCollection nodes)
		{
			if (nodes.Count <= 0)
			{
				return;
			}

			foreach (TreeNode node in nodes)
			{
				if (node.Nodes.Count > 0)
				{
					CheckDorlenexMappings(node.Nodes);
					continue;
				}
				// Checked follows only the mapping result. Non-DORLENEX leaves come back true and DORLENEX
				// leaves follow the match, so a rule the user had disabled is checked again here
				// when it passes.
				node.Checked = CheckDorlenexMapping(node);
			}
		}
		#endregion

		#region CheckLogicMenuItems

		/// <summary>
		/// Checks the logic menu items.
		/// </summary>
		/// <param name="configuration">The configuration.</param>
		private void CheckLogicMenuItems(ConfigurationStorage configuration)
		{
			if (configuration == null)
			{
				return;
			}
			if ((configuration.TypeOfCreator == "TimeRuleNode") || (configuration.TypeOfCreator == "FindRuleRootNode"))
			{
				// A missing logic_operator is shown as AND. Only sequence and group nodes carry an
				// operator; for other nodes the ticks stay as they were.
				FindRuleBase.LogicOperatorType logic_type = configuration.GetValueWithDefault<FindRuleBase.LogicOperatorType>("logic_operator", FindRuleBase.LogicOperatorType.AND);
				switch (logic_type)
				{
					case FindRuleBase.LogicOperatorType.AND:
						m_menu_item_and.Checked = true;
						m_menu_item_or.Checked = false;
						m_menu_item_xor.Checked = false;
						break;
					case FindRuleBase.LogicOperatorType.OR:
						m_menu_item_and.Checked = false;
						m_menu_item_or.Checked = true;
						m_menu_item_xor.Checked = false;
						break;
					case FindRuleBase.LogicOperatorType.XOR:
						m_menu_item_and.Checked = false;
						m_menu_item_or.Checked = false;
						m_menu_item_xor.Checked = true;
						break;
					default: break;
				}
			}
		}
		#endregion

		#region CheckTMLEmpty

		/// <summary>
		/// Checks if the parsed tracer message list is empty.
		/// No find cases are evaluated in the cache manager if the list is empty.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if it's empty; otherwise, <c>false</c>
		/// </returns>
		private bool CheckTMLEmpty()
		{
			int count = 0;
			// A list that has not been set yet counts as not empty, so DataChange does not disable
			// the cache for that reason alone.
			if (m_parsed_tracer_message_list == null)
			{
				return false;
			}
			m_parsed_tracer_message_list.MutexEnter();
			try
			{
				count = m_parsed_tracer_message_list.CompleteMessageCount;
			}
			finally
			{
				m_parsed_tracer_message_list.MutexExit();
			}
			if (count == 0)
			{
				return true;
			}
			return false;
		}
		#endregion

		#region CheckTracerRunning

		/// <summary>
		/// Checks whether the tracer is running or not.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if the tracer is running; otherwise, <c>false</c>.
		/// </returns>
		private bool CheckTracerRunning()
		{
			if (m_data_acquisition_running) { return true; }
			return false;
		}
		#endregion

		#region ContainFindRules

		/// <summary>
		/// Tries to find a configured find rule in the tree view.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if found otherwise false.
		/// </returns>
		private bool ContainFindRules(TreeNodeCollection tree_nodes)
		{
			// find the find rules
			foreach (TreeNode node in tree_nodes)
			{
				// Nodes without a Tag are skipped together with their whole subtree. Pass the
				// root's children here, not m_tv_find.Nodes, whose only node is the untagged root.
				ConfigurationStorage find_rule_config = (ConfigurationStorage)node.Tag;
				if (find_rule_config != null)
				{
					if ((find_rule_config.TypeOfCreator == "FindRuleNode") && (node.Checked))
					{
						return true;
					}
					if (node.Nodes.Count > 0)
					{
						if (ContainFindRules(node.Nodes))
						{
							// find rule found!
							return true;
						}
					}
				}
			}
			return false;
		}
		#endregion

		#region GetRuleIndex

		/// <summary>
		/// Returns the index of a find rule. The index is formatted as the postfix of the find rule 
		/// e.g. Find 0. The <see cref="m_treeview_node_text"/> will be removed to check the indices.
		/// </summary>
		/// <returns>The lowest and free rule index.</returns>
		private uint GetRuleIndex(TreeNodeCollection tree_nodes, string rule_name)
		{
			uint index = 0;
			uint rule_index = 0;
			// create regular expression to match numbers
			System.Text.RegularExpressions.Regex digits_exp = new System.Text.RegularExpressions.Regex("^[0-9]+$");
			List<uint> index_list = new List<uint>();
			// iterate over all nodes within the treeview
			foreach (TreeNode node in tree_nodes)
			{
				// check node name
				string[] split_text = node.Text.Split(new char[] { ' ' });
				// Only the first space-separated word is compared with the trimmed prefix, so
				// "Logic " matches node text "Logic 4". The last word is then read as the number.
				if ((split_text.Length > 0) && (split_text[0].Equals(rule_name.Trim())))
				{
					if ((split_text.Length > 1))
					{
						// check for number
						if (digits_exp.Match(split_text[split_text.Length - 1]).Success)
						{
							// found a number!
							rule_index = Convert.ToUInt32(split_text[split_text.Length - 1]);
							// is index list empty?
							if (index_list.Count == 0)
							{ // yes, the index list is empty, simply add the index to list
								index_list.Add(rule_index);
							}
							else
							{ // no, the index list is not empty, find correct position and add the index to list
								// Keeps index_list ascending and free of duplicates. An index
								// equal to one already present is neither lower than any entry nor
								// above the last, so the loop ends without adding it. The gap scan
								// below depends on both properties: with duplicates kept, [0, 0,
								// 1] would yield 1 although "Logic 1" exists.
								for (int i = 0; i < index_list.Count; i++)
								{
									// check if rule_index is lower than stored index
									if (rule_index < index_list[i])
									{	// insert at position
										index_list.Insert(i, rule_index);
										break;
									}
									// check if end of list is reached
									if (rule_index > index_list[index_list.Count - 1])
									{ // yes, so add to end of list
										index_list.Add(rule_index);
										break;
									}
								}
							}
						}
					}
				}
			}
			// Returns the first gap in the sorted indices. Siblings "Logic 0", "Logic 1" and
			// "Logic 3" give [0, 1, 3] and return 2. [1, 2] returns 0, [0, 1, 2] returns 3, and no
			// numbered sibling returns 0.
			foreach (uint lowest_free_index in index_list)
			{
				if (lowest_free_index != index) { break; }
				index++;
			}
			return index;
		}

		#endregion

		#region CreateContextMenu

		/// <summary>
		/// Creates the context menu.
		/// </summary>
		/// <param name="clicked_node">The clicked_node.</param>
		private void CreateContextMenu(TreeNode clicked_node)
		{
			// The menu is rebuilt from the shared item fields on each click. A null Tag marks the
			// root, which only offers a new sequence. Unchecked nodes offer only enable, delete
			// and clear. Rule leaves get edit instead of the logic items.
			m_ctx_node.Items.Clear();
			if (clicked_node != null)
			{
				// Ticks the operator of the clicked node before the menu is shown.
				CheckLogicMenuItems((ConfigurationStorage)clicked_node.Tag);
				if ((clicked_node.Tag as ConfigurationStorage) == null)
				{
					m_ctx_node.Items.AddRange(new ToolStripItem[] {
						m_menu_item_add_time_node});
				}
				else
				{
					if (((ConfigurationStorage)clicked_node.Tag).TypeOfCreator == "TimeRuleNode")
					{
						if (m_tv_find.SelectedNode.Checked)
						{
							m_ctx_node.Items.AddRange(new ToolStripItem[] {
					m_menu_item_add_find_rule_root_node,
					m_menu_item_add_rule_node,
					m_menu_item_tss_1,
					m_menu_item_disable,
					m_menu_item_delete,
					m_menu_item_tss_2,
					m_menu_item_and,
					m_menu_item_or,
					m_menu_item_xor,
					m_menu_item_tss_3,
					m_menu_item_rename,
					m_menu_item_tss_4,
					m_menu_item_clear_all});
						}
						else
						{
							m_ctx_node.Items.AddRange(new ToolStripItem[] {
					m_menu_item_enable,
					m_menu_item_delete,
					m_menu_item_tss_1,
					m_menu_item_clear_all});
						}
					}
					else if (((ConfigurationStorage)clicked_node.Tag).TypeOfCreator == "FindRuleRootNode")
					{
						// is it clicked node a checked root node?
						if (clicked_node.Checked)
						{
							// Levels are root 0, sequence 1, and groups from 2 on. A group at
							// level 3 gets no item for further nested groups, which caps how deep
							// logic groups can go.
							if (clicked_node.Level < 3)
							{
								m_ctx_node.Items.AddRange(new ToolStripItem[] {
						m_menu_item_add_find_rule_root_node,
						m_menu_item_add_rule_node,
						m_menu_item_tss_1,
						m_menu_item_disable,
						m_menu_item_delete,
						m_menu_item_tss_2,
						m_menu_item_and,
						m_menu_item_or,
						m_menu_item_xor,
						m_menu_item_tss_3,
						m_menu_item_rename,
						m_menu_item_tss_4,
						m_menu_item_clear_all});
							}
							else
							{
								m_ctx_node.Items.AddRange(new ToolStripItem[] {
						m_menu_item_add_rule_node,
						m_menu_item_tss_1,
						m_menu_item_disable,
						m_menu_item_delete,
						m_menu_item_tss_2,
						m_menu_item_and,
						m_menu_item_or,
						m_menu_item_xor,
						m_menu_item_tss_3,
						m_menu_item_rename,
						m_menu_item_tss_4,
						m_menu_item_clear_all});
							}
						}
						else
						{
							m_ctx_node.Items.AddRange(new ToolStripItem[] {
					m_menu_item_enable,
					m_menu_item_delete,
					m_menu_item_tss_3,
					m_menu_item_clear_all});
						}
					}
					else if (((ConfigurationStorage)clicked_node.Tag).TypeOfCreator == "FindRuleNode")
					{
						if (clicked_node.Checked)
						{
							m_ctx_node.Items.AddRange(new ToolStripItem[] {
					m_menu_item_edit,
					m_menu_item_delete,
					m_menu_item_disable,
					m_menu_item_tss_1,
					m_menu_item_rename,
					m_menu_item_tss_2,
					m_menu_item_clear_all});
						}
						else
						{
							m_ctx_node.Items.AddRange(new ToolStripItem[] {
					m_menu_item_edit,
					m_menu_item_delete,
					m_menu_item_enable,
					m_menu_item_tss_3,
					m_menu_item_clear_all});
						}
					}
				}
			}
		}
		#endregion

		#region DataChange

		/// <summary>
		/// Is called when a changed from outside occurs.
		/// </summary>
		private void DataChange()
		{
			// The cache runs only when no acquisition is active, the parsed list holds at least
			// one complete message, and at least one checked FindRuleNode leaf exists. On every
			// call, whatever the outcome, any running find is stopped and the pattern is sent
			// again.
			if (CheckTracerRunning() || CheckTMLEmpty() || !CheckForActiveFindRules(m_tv_find.Nodes))
			{
				m_cache_manager.CacheEnabled = false;
			}
			else
			{
				m_cache_manager.CacheEnabled = true;
			}
			m_cache_manager.StopFindRun(false);
			UpdateMessageLists();
		}
		#endregion

		#region DefaultConfiguration

		/// <summary>
		/// Create the default configuration.
		/// </summary>
		/// <param name="configuration_name"></param>
		private void DefaultConfiguration(string configuration_name)
		{
			// Clearing both flags turns the reset into an ordinary edit. UndoFill captures the
			// tree before NewConfiguration replaces it, and the save reports the new default tree.
			m_do_not_save = false;
			m_undo_redo_off = false;
			UndoFill();
			NewConfiguration(configuration_name);
			OnSaveConfiguration();
		}
		#endregion

		#region DeleteBranch

		/// <summary>
		/// Deletes the tree branch subordinated to the selected node.
		/// </summary>
		/// <param name="selected_node">The selected node.</param>
		private void DeleteBranch(TreeNode selected_node)
		{
			if (selected_node != null)
			{
				ConfigurationStorage config = selected_node.Tag as ConfigurationStorage;
				if (config != null)
				{
					// Only groups and sequences can be removed as a branch. The root has no Tag,
					// so neither DeleteBranch nor DeleteRule removes it.
					if ((config.TypeOfCreator == "FindRuleRootNode") || (config.TypeOfCreator == "TimeRuleNode"))
					{
						UndoFill();
						selected_node.Remove();
						OnSaveConfiguration();
					}
				}
			}
		}
		#endregion

		#region DeleteNode

		/// <summary>
		/// Deletes the selected tree node. If the node has underlying nodes all subordinated nodes will be
		/// deleted, too.
		/// </summary>
		private void DeleteNode()
		{
			if (m_tv_find.SelectedNode.Nodes.Count == 0)
			{
				DeleteRule(m_tv_find.SelectedNode);
			}
			else
			{
				DeleteBranch(m_tv_find.SelectedNode);
			}
		}

		#endregion

		#region DeleteRule

		/// <summary>
		/// Deletes the rule.
		/// </summary>
		/// <param name="selected_node">The selected node.</param>
		private void DeleteRule(TreeNode selected_node)
		{
			if (selected_node != null)
			{
				ConfigurationStorage config = m_tv_find.SelectedNode.Tag as ConfigurationStorage;
				if (config != null)
				{
					if ((config.TypeOfCreator == "TimeRuleNode") ||
							(config.TypeOfCreator == "FindRuleNode") ||
							(config.TypeOfCreator == "FindRuleRootNode"))
					{
						UndoFill();
						m_tv_find.SelectedNode.Remove();
						OnSaveConfiguration();
					}
				}
			}
		}
		#endregion

		#region DisableTreeBranch

		/// <summary>
		/// Disables the underlying tree branch.
		/// </summary>
		/// <param name="selected_node">The selected node.</param>
		private void DisableTreeBranch(TreeNode selected_node)
		{
			// Children are disabled before their parent, nested branches recursively.
			foreach (TreeNode node in selected_node.Nodes)
			{
				if (node.Nodes.Count > 0)
				{
					DisableTreeBranch(node);
				}
				DisableTreeNode(node);
			}
			DisableTreeNode(selected_node);
		}
		#endregion

		#region DisableTreeNode

		/// <summary>
		/// Disables the tree node.
		/// </summary>
		/// <param name="node">The node.</param>
		private void DisableTreeNode(TreeNode node)
		{
			// Each node pushes its own undo entry and raises SaveConfiguration, so a branch change
			// produces one of each for every node visited.
			UndoFill();
			node.Checked = false;
			node.ForeColor = Color.LightGray;
			OnSaveConfiguration();
		}
		#endregion

		#region EditFindRuleNode

		/// <summary>
		/// Edits the find rule node.
		/// </summary>
		/// <param name="tree_node">The node.</param>
		private void EditFindRuleNode(TreeNode tree_node)
		{
			if (tree_node == null)
			{
				throw new NullReferenceException("EditFindRuleNode: Parameter 'node' is null.");
			}
			ConfigurationStorage find_header_config = tree_node.Tag as ConfigurationStorage;
			if (find_header_config == null) { return; }

			// make a deep copy of find rule before editing
			ConfigurationStorage find_header_config_copy = (ConfigurationStorage)find_header_config.Clone();

			// check for find rule
			if (find_header_config.TypeOfCreator == "FindRuleNode")
			{
				FindRuleNode find_rule_node = new FindRuleNode();
				find_rule_node.Configuration = find_header_config;
				FindRuleInputDialog frid = new FindRuleInputDialog();
				frid.HardwareInfo = m_hardware_info;
				frid.DorlenexMap = m_dorlenex_map;
				frid.FindRule = find_header_config;
				FindRuleBase.FindRuleType find_rule_type =
					find_rule_node.Configuration.GetValueWithDefault<ConfigurationStorage>("find_rule_configuration", null)
						.GetValueWithDefault<FindRuleBase.FindRuleType>("rule_type", FindRuleBase.FindRuleType.DEFAULT);
				// DORLENEX_VALUE, for example, gives the title "DORLENEX Value Rules".
				frid.DialogTitle = string.Format("{0} Rules", FormatString(find_rule_type.ToString()));
				// A rule whose DORLENEX device no longer matches the DORLENEX map is not opened for editing;
				// the user only gets a message, and no undo entry is made.
				if (frid.DorlenexMapConflict)
				{
					ConfigurationStorage find_rule_config = find_header_config.GetValueWithDefault<ConfigurationStorage>("find_rule_configuration", null);
					brabevex.I2cApi.DotNet.I2cAddress i2c_address = find_rule_config.GetValueWithDefault<brabevex.I2cApi.DotNet.I2cAddress>("i2c_address", null);
					string dorlenex_file = find_rule_config.GetValueWithDefault<string>("dorlenex_file", null);
					MessageBox.Show("The DORLENEX device used in this find rule does not match with the DORLENEX & Plug-In Manager settings:\n\n" +
						string.Format("I2C Address: {0}\n", i2c_address) + string.Format("DORLENEX Device:  {0}\n\n", dorlenex_file)
						, "DORLENEX Error",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				if (frid.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				find_rule_node.FindRuleConfig = frid.FindRule;
				FindRuleHeader find_rule_header = new FindRuleHeader();
				find_rule_header.Configuration = frid.FindRule.GetValueWithDefault<ConfigurationStorage>("rule_header", new ConfigurationStorage("FindRuleHeader", m_version));

				// UndoFill runs only after the dialog is confirmed, so a cancelled edit leaves no
				// undo entry. The copy taken before editing decides whether to save: an unchanged
				// result still pushes an undo entry but raises no save.
				UndoFill();
				// The node text comes from the rule header's Rulename. This is why a rename in
				// m_tv_find_AfterLabelEdit writes to the header as well.
				tree_node.Text = find_rule_header.Rulename;
				tree_node.Tag = find_rule_node.Configuration;
				// check if there was a change done on find rule functions
				if (!find_header_config_copy.Equals(find_rule_node.Configuration))
				{
					OnSaveConfiguration();
				}
			}
			else
			{
				return;
			}
		}
		#endregion

		#region EnableTreeBranch

		/// <summary>
		/// Enables the tree branch.
		/// </summary>
		/// <param name="selected_node">The selected node.</param>
		private void EnableTreeBranch(TreeNode selected_node)
		{
			// The parent is enabled first, then each child and nested branch.
			EnableTreeNode(selected_node);
			foreach (TreeNode node in selected_node.Nodes)
			{
				if (node.Nodes.Count > 0)
				{
					EnableTreeBranch(node);
				}
				EnableTreeNode(node);
			}
		}
		#endregion

		#region EnableTreeNode

		/// <summary>
		/// Enables the tree node.
		/// </summary>
		/// <param name="node">The node.</param>
		private void EnableTreeNode(TreeNode node)
		{
			// One undo entry and one save per node, as in DisableTreeNode.
			UndoFill();
			node.Checked = true;
			node.ForeColor = Color.Black;
			OnSaveConfiguration();
		}
		#endregion

		#region FindRuleDisable

		/// <summary>
		/// Disables the rule.
		/// </summary>
		/// <param name="node">The node.</param>
		private void FindRuleDisable(TreeNode node)
		{
			if (node.Nodes.Count == 0)
			{
				DisableTreeNode(node);
			}
			else
			{
				DisableTreeBranch(node);
			}
		}
		#endregion

		#region FindRuleEnable

		/// <summary>
		/// Enables the rule.
		/// </summary>
		/// <param name="node">The tree node.</param>
		private void FindRuleEnable(TreeNode node)
		{
			if (node.Nodes.Count == 0)
			{
				EnableTreeNode(node);
			}
			else
			{
				EnableTreeBranch(node);
			}
		}
		#endregion

		#region GetConfiguration

		/// <summary>
		/// Evaluates the current configuration and stores it in <see cref="ConfigurationStorage"/> m_configuration.
		/// </summary>
		/// <param name="check_config_name">Flag if the configuration name should be checked.</param>
		/// <returns>A <see cref="ConfigurationStorage"/> object with the configuration of the TreeView.</returns>
		private ConfigurationStorage GetConfiguration(bool check_config_name)
		{
			if (m_tv_find == null)
			{
				throw new NullReferenceException("FileRuleManager::GetTreeViewConfig : No TreeView object supplied.");
			}
			m_configuration.Values["configuration_name"] = m_txt_find_case_name.Text.Clone();
			// This is the storage layout SetConfiguration reads back: configuration_name,
			// no_of_time_rule_nodes as the number of children under the root, and time_rule_node_0
			// up to time_rule_node_{n-1}. With two sequences the keys are time_rule_node_0 and
			// time_rule_node_1. When the count shrinks, keys above it stay in Values but are never
			// read, because loading stops at the count. The root must be at Nodes[0].
			m_configuration.Values["no_of_time_rule_nodes"] = m_tv_find.Nodes[0].Nodes.Count;
			TreeViewStorage tree_view_storage = new TreeViewStorage(m_tv_find);
			List<TimeRuleNode> time_rule_nodes = tree_view_storage.GetTimeRules(m_tv_find.Nodes[0]);
			for (int i = 0; i < time_rule_nodes.Count; i++)
			{
				m_configuration.Values[string.Format("time_rule_node_{0}", i)] = time_rule_nodes[i].Configuration;
			}
			m_configuration_changed = false;
			return m_configuration;
		}

		#endregion

		#region InitContextMenu

		/// <summary>
		/// Inits the context menu.
		/// </summary>
		private void InitContextMenu()
		{
			// These Tags are cast straight to FindRuleType in m_add_rule_item_Click, so every item
			// wired to that handler needs one.
			m_tsmi_address.Tag = FindRuleBase.FindRuleType.ADDRESS;
			m_tsmi_data.Tag = FindRuleBase.FindRuleType.DATA;
			m_tsmi_data_any_pos.Tag = FindRuleBase.FindRuleType.DATA_ANY_POS;
			m_tsmi_data_status.Tag = FindRuleBase.FindRuleType.DATA_STATUS;
			m_tsmi_events.Tag = FindRuleBase.FindRuleType.EVENT;
			m_tsmi_dorlenex_register.Tag = FindRuleBase.FindRuleType.DORLENEX_REGISTER;
			m_tsmi_dorlenex_value.Tag = FindRuleBase.FindRuleType.DORLENEX_VALUE;
			m_tsmi_length.Tag = FindRuleBase.FindRuleType.LENGTH;
			m_tsmi_message.Tag = FindRuleBase.FindRuleType.MESSAGE;
			m_tsmi_submessage.Tag = FindRuleBase.FindRuleType.SUBMESSAGE;
			m_tsmi_testpin.Tag = FindRuleBase.FindRuleType.TESTPIN;
			m_tsmi_time_condition.Tag = FindRuleBase.FindRuleType.TIME;
			m_ctx_node.Items.Clear();
		}
		#endregion

		#region InitRootNode

		/// <summary>
		/// Initialises the root node.
		/// </summary>
		private void InitRootNode(string configuration_name)
		{
			m_txt_find_case_name.TextChanged -= new EventHandler(m_txt_find_case_name_TextChanged);
			// Detached so that setting the name does not push an undo entry or save. A null or
			// empty name falls back to the language's case text.
			if ((configuration_name == null) || (configuration_name == string.Empty))
			{
				m_txt_find_case_name.Text = m_treeview_case_node_text;
			}
			else
			{
				m_txt_find_case_name.Text = configuration_name;
			}
			m_txt_find_case_name.TextChanged += new EventHandler(m_txt_find_case_name_TextChanged);
			// The tree always starts as the root with one sequence.
			m_tv_find.Nodes.Clear();
			AddRootNode();
			AddSequenceNode(m_tv_find.Nodes[0]);
		}
		#endregion

		#region InitTreeViewImageList

		/// <summary>
		/// Inits the tree node image list.
		/// </summary>
		private void InitTreeViewImageList()
		{
			m_image_list.Images.Add(brabevex.I2cStudio.Properties.Resources.find__logical_and);
			// Images are mostly looked up by key, but NewFindRuleRootNode sets ImageIndex 0
			// directly, so the AND image must stay first in this list.
			m_image_list.Images.SetKeyName(0, AND);
			m_image_list.Images.Add(brabevex.I2cStudio.Properties.Resources.find__logical_or);
			m_image_list.Images.SetKeyName(1, OR);
			m_image_list.Images.Add(brabevex.I2cStudio.Properties.Resources.find__logical_xor);
			m_image_list.Images.SetKeyName(2, XOR);
			m_image_list.Images.Add(brabevex.I2cStudio.Properties.Resources.find__rule);
			m_image_list.Images.SetKeyName(3, FIND);
			m_image_list.Images.Add(brabevex.I2cStudio.Properties.Resources.find__sequence);
			m_image_list.Images.SetKeyName(4, ROOT);
		}
		#endregion

		#region NewConfiguration

		/// <summary>
		/// Creates a new configuration.
		/// </summary>
		/// <param name="configuration_name">Name of the configuration.</param>
		/// <returns><c>true</c> if configuration is accepted otherwise <c>false.</c></returns>
		private bool NewConfiguration(string configuration_name)
		{
			InitRootNode(configuration_name);
			return true;
		}

		#endregion

		#region NewFindRuleNode

		/// <summary>
		/// Adds a rule tree node to the selected node.
		/// </summary>
		/// <param name="find_rule">The find rule configuration.</param>
		private void NewFindRuleNode(ConfigurationStorage find_rule)
		{
			TreeNode new_node = new TreeNode();
			FindRuleNode frn = new FindRuleNode();
			frn.FindRuleConfig = find_rule;
			frn.NodeEnabled = true;
			FindRuleHeader find_rule_header = new FindRuleHeader();
			find_rule_header.Configuration = find_rule.GetValueWithDefault<ConfigurationStorage>("rule_header", new ConfigurationStorage("FindRuleHeader", m_version));
			frn.NodeName = find_rule_header.Rulename;
			new_node.Checked = true;
			new_node.Text = find_rule_header.Rulename;
			new_node.Tag = frn.Configuration;
			new_node.ImageIndex = m_image_list.Images.IndexOfKey(FIND);
			new_node.SelectedImageIndex = m_image_list.Images.IndexOfKey(FIND);
			UndoFill();
			// The new rule goes under the selected node and becomes the selection.
			m_tv_find.SelectedNode.Nodes.Add(new_node);
			m_tv_find.SelectedNode = new_node;
			m_tv_find.ExpandAll();
			OnSaveConfiguration();
		}
		#endregion

		#region NewFindRuleRootNode

		/// <summary>
		/// Creates a new find rule root node for the selected node.
		/// </summary>
		/// <param name="parent_node">The parent node.</param>
		private TreeNode NewFindRuleRootNode(TreeNode parent_node)
		{
			if (parent_node == null)
			{
				throw new NullReferenceException("NewFindRuleRootNode: Parameter 'parent_node' is null.");
			}

			string node_name = string.Empty;
			if (m_tv_find.SelectedNode == null)
			{
				// Without a selection, the sibling count is used as the index. Otherwise the
				// lowest free "Logic N" index among the selected node's children is used, so names
				// are unique only among siblings.
				node_name = m_treeview_node_text + parent_node.Nodes.Count.ToString();
			}
			else
			{
				// index or child rulenode
				node_name = m_treeview_node_text + GetRuleIndex(m_tv_find.SelectedNode.Nodes, m_treeview_node_text).ToString();
			}

			TreeNode tree_node = new TreeNode();
			tree_node.Checked = true;
			tree_node.Name = node_name;
			tree_node.Text = node_name;
			// Index 0 is the AND image, matching the AND operator set below.
			tree_node.ImageIndex = 0;
			tree_node.SelectedImageIndex = 0;
			FindRuleRootNode find_rule_node = new FindRuleRootNode();
			find_rule_node.LogicOperator = FindRuleBase.LogicOperatorType.AND;
			find_rule_node.NodeEnabled = tree_node.Checked;
			find_rule_node.NodeName = tree_node.Text;
			tree_node.Tag = find_rule_node.Configuration;
			return tree_node;
		}
		#endregion

		#region NewSequenceNode

		/// <summary>
		/// Creates a new sequence node.
		/// </summary>
		/// <param name="parent_children">The parent children.</param>
		/// <returns>The <see cref="TreeNode"/> that has been created.</returns>
		private TreeNode NewSequenceNode(int parent_children)
		{
			string node_name = string.Empty;
			// InitRootNode calls this right after clearing the tree, when nothing is selected and
			// the root has no children, so the first sequence is named with index 0.
			if (m_tv_find.SelectedNode == null)
			{
				node_name = m_treeview_node_text + parent_children.ToString();
			}
			else
			{
				node_name = m_treeview_node_text + GetRuleIndex(m_tv_find.SelectedNode.Nodes, m_treeview_node_text).ToString();
			}

			TreeNode tree_node = new TreeNode();
			tree_node.Checked = true;
			tree_node.Text = node_name;
			tree_node.Name = node_name;
			TimeRuleNode time_rule_node = new TimeRuleNode();
			time_rule_node.LogicOperator = FindRuleBase.LogicOperatorType.AND;
			time_rule_node.NodeEnabled = tree_node.Checked;
			time_rule_node.NodeName = tree_node.Text;
			SetNodeIcon(tree_node, time_rule_node.LogicOperator);
			tree_node.Tag = time_rule_node.Configuration;
			return tree_node;
		}
		#endregion

		#region OnSaveConfiguration

		/// <summary>
		/// Called when [save configuration].
		/// </summary>
		protected void OnSaveConfiguration()
		{
			if (m_do_not_save)
			{
				return;
			}
			// Marks the configuration stale before DataChange and before the event payload is
			// built, so GetConfiguration rebuilds from the tree. While m_do_not_save is set, the
			// whole step is skipped, including DataChange.
			m_configuration_changed = true;
			DataChange();
			// raise event when we have a delegated event handler
			if (SaveConfiguration != null)
			{
				FindEventArgs find_event_args = new FindEventArgs();
				find_event_args.FindCase = GetConfiguration(true);
				// send event
				SaveConfiguration(this, new FindControl.FindEventArgs() { Fea = find_event_args });
			}
		}
		#endregion

		#region SelectTraceMessage

		/// <summary>
		/// Selects a message.
		/// </summary>
		/// <param name="index">Index of message.</param>
		private void SelectTracerMessage(int index)
		{
			ulong time_stamp = ulong.MaxValue;

			if (index >= 0)
			{
				m_parsed_tracer_message_list.MutexEnter();
				ParsedTraceDataBase[] message_w_data = null;
				try
				{
					message_w_data = (ParsedTraceDataBase[])m_parsed_tracer_message_list.GetCompleteMessage(index).ToArray(typeof(ParsedTraceDataBase));
				}
				finally
				{
					m_parsed_tracer_message_list.MutexExit();
				}
				if (message_w_data != null)
				{
					// Selection uses the start time of the first element of the complete message.
					// A negative index or a missing message is passed on as ulong.MaxValue.
					time_stamp = message_w_data[0].start_timestamp;
				}
			}
			OnSelectionChanged(time_stamp);
		}
		#endregion

		#region SetConfiguration

		/// <summary>
		/// Sets the configuration.
		/// </summary>
		/// <param name="configuration">The configuration.</param>
		/// <param name="do_not_save">Flag if configuration should be saved.</param>
		private void SetConfiguration(ConfigurationStorage configuration, bool do_not_save)
		{
			if (configuration == null)
			{
				return;
			}
			// Only the public Configuration setter sets this flag, so a load from outside starts a
			// fresh undo/redo history. Undo and Redo restore through here too, but they keep both
			// lists.
			if (m_undo_redo_off)
			{
				m_undo_list.Clear();
				m_redo_list.Clear();
			}
			// With do_not_save true, every OnSaveConfiguration reached during the rebuild returns
			// at once. Restoring a configuration, including through Undo and Redo, therefore
			// raises no SaveConfiguration.
			m_do_not_save = do_not_save;
			m_cache_manager.StopFindRun(false);
			// Detached so that setting the name from storage neither pushes an undo entry nor
			// saves.
			m_txt_find_case_name.TextChanged -= new EventHandler(m_txt_find_case_name_TextChanged);
			m_txt_find_case_name.Text = configuration.GetValueWithDefault<string>("configuration_name", "Default");
			m_txt_find_case_name.TextChanged += new EventHandler(m_txt_find_case_name_TextChanged);
			// valide storage must contain at least one child node
			List<ConfigurationStorage> time_rule_nodes = new List<ConfigurationStorage>();
			int time_rule_node_count = configuration.GetValueWithDefault<int>("no_of_time_rule_nodes", 0);
			if (time_rule_node_count <= 0)
			{
				// A stored count of zero or less is replaced by the default tree, a root with one
				// sequence. DefaultConfiguration clears m_do_not_save, so this path does push an
				// undo entry and raise SaveConfiguration.
				DefaultConfiguration(m_txt_find_case_name.Text);
			}
			else
			{
				for (int i = 0; i < time_rule_node_count; i++)
				{
					// Missing entries are skipped, so the rebuilt tree can hold fewer sequences
					// than the stored count.
					ConfigurationStorage time_rule_node = configuration.GetValueWithDefault<ConfigurationStorage>(string.Format("time_rule_node_{0}", i), null);
					if (time_rule_node != null)
					{
						time_rule_nodes.Add(time_rule_node);
					}
				}
				m_tv_find.Nodes.Clear();
				AddRootNode();
				TreeViewStorage tree_view_storage = new TreeViewStorage(m_tv_find);
				tree_view_storage.TreeViewIcons = m_image_list.Images;
				tree_view_storage.SetTimeRuleNodes(m_tv_find.Nodes[0], time_rule_nodes);
			}
			m_tv_find.ExpandAll();
			m_do_not_save = false;
			m_undo_redo_off = false;
			// The loaded object becomes the cached configuration and the changed flag is cleared.
			// The next Configuration read returns this object as it is instead of rebuilding it
			// from the tree.
			m_configuration = configuration;
			m_configuration_changed = false;
		}

		#endregion

		#region SetLogicMenuItems

		/// <summary>
		/// Sets the logic menu items.
		/// </summary>
		/// <param name="selected_node">The selected node.</param>
		/// <param name="logic_operator">The logic operator.</param>
		private void SetLogicMenuItems(TreeNode selected_node, FindRuleBase.LogicOperatorType logic_operator)
		{
			if (selected_node == null)
			{
				throw new NullReferenceException("SetLogicMenuItems: Parameter 'selected_node' is null.");
			}

			switch (logic_operator)
			{
				case FindRuleBase.LogicOperatorType.AND:
					m_menu_item_and.Checked = true;
					m_menu_item_or.Checked = false;
					m_menu_item_xor.Checked = false;
					break;
				case FindRuleBase.LogicOperatorType.OR:
					m_menu_item_and.Checked = false;
					m_menu_item_or.Checked = true;
					m_menu_item_xor.Checked = false;
					break;
				case FindRuleBase.LogicOperatorType.XOR:
					m_menu_item_and.Checked = false;
					m_menu_item_or.Checked = false;
					m_menu_item_xor.Checked = true;
					break;
				default: break;
			}
			if (selected_node != null)
			{
				// Only the and/or/xor items lead here, and CreateContextMenu shows them only for
				// sequence and group nodes, which carry a ConfigurationStorage Tag.
				UndoFill();
				((ConfigurationStorage)selected_node.Tag).Values["logic_operator"] = logic_operator;
				SetNodeIcon(selected_node, logic_operator);
			}
			OnSaveConfiguration();
		}
		#endregion

		#region SetNodeIcon

		/// <summary>
		/// Sets the node icon depending on logic operator.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <param name="logic_operator">The logic_operator.</param>
		private void SetNodeIcon(TreeNode node, FindRuleBase.LogicOperatorType logic_operator)
		{
			string image_key = string.Empty;
			switch (logic_operator)
			{
				case FindRuleBase.LogicOperatorType.AND:
					image_key = AND;
					break;
				case FindRuleBase.LogicOperatorType.OR:
					image_key = OR;
					break;
				case FindRuleBase.LogicOperatorType.XOR:
					image_key = XOR;
					break;
				default:
					break;
			}
			// An unknown operator leaves the current icon in place.
			if (image_key != string.Empty)
			{
				node.ImageIndex = m_image_list.Images.IndexOfKey(image_key);
				node.SelectedImageIndex = m_image_list.Images.IndexOfKey(image_key);
			}
		}
		#endregion

		#region StripOffDirectoryInfo

		/// <summary>
		/// Strips off directory information from file.
		/// </summary>
		/// <param name="dorlenex_file">The DORLENEX file path.</param>
		/// <returns>DORLENEX file name without directory information.</returns>
		private string StripOffDirectoryInfo(string dorlenex_file)
		{
			// Split returns at least one element, and the last one is the file name. Only
			// backslash separates, so a path using '/' comes back whole. "dir\sub\x.dorlenex" gives
			// "x.dorlenex".
			string[] dorlenex_names = dorlenex_file.Split('\\');
			if (dorlenex_names.Length != 0)
			{
				dorlenex_file = dorlenex_names[dorlenex_names.Length - 1];
			}
			return dorlenex_file;
		}
		#endregion

		#region Redo

		/// <summary>
		/// Redo last undone action.
		/// </summary>
		private void Redo()
		{
			if (m_redo_list.Count > 0)
			{
				// Pushes the current state onto undo before restoring, so a redo can itself be
				// undone. The most recent entry is at the end of the list.
				UndoFill();
				SetConfiguration(m_redo_list[m_redo_list.Count - 1], true);
				// can't remove at position -1, must be 0 or higher
				m_redo_list.RemoveAt(m_redo_list.Count - 1);
			}
		}
		#endregion

		#region RedoFill

		/// <summary>
		/// Fills the redo stack.
		/// </summary>
		private void RedoFill()
		{
			try
			{
				// free place if list is full
				if (m_redo_list.Count >= m_redo_list.Capacity)
				{
					m_redo_list.RemoveAt(0);
				}
				m_redo_list.Add((ConfigurationStorage)this.Configuration.Clone());
			}
			catch (Exception)
			{
				// A failure is only logged; the edit goes ahead without a redo entry.
				ExceptionHandling.HandleWarning("Filling redo list failed.", ExceptionHandling.OutputMode.LOG);
			}
		}
		#endregion

		#region Undo

		/// <summary>
		/// Undo last action.
		/// </summary>
		private void Undo()
		{
			if (m_undo_list.Count > 0)
			{
				// Pushes the current state onto redo before restoring the most recent undo entry.
				RedoFill();
				SetConfiguration(m_undo_list[m_undo_list.Count - 1], true);
				// can't remove at position -1, must be 0 or higher
				m_undo_list.RemoveAt(m_undo_list.Count - 1);
			}
		}
		#endregion

		#region UndoFill

		/// <summary>
		/// Fills the undo stack.
		/// </summary>
		private void UndoFill()
		{
			try
			{
				// free place if list is full
				if (m_undo_list.Count >= m_undo_list.Capacity)
				{
					m_undo_list.RemoveAt(0);
				}
				m_undo_list.Add((ConfigurationStorage)this.Configuration.Clone());
			}
			catch (Exception)
			{
				// A failure is only logged; the edit goes ahead without an undo entry.
				ExceptionHandling.HandleWarning("Filling undo list failed.", ExceptionHandling.OutputMode.LOG);
			}
		}
		#endregion

		#region UpdateMessageLists

		/// <summary>
		/// Updates the message lists.
		/// </summary>
		private void UpdateMessageLists()
		{
			// prepare find pattern
			FindRuleApiFormat api_format = new FindRuleApiFormat();
			FindSequence fs = new FindSequence();
			if (m_tv_find.Nodes.Count > 0)
			{
				// apply configuration
				fs.Messages = api_format.GetFindSequences(m_tv_find.Nodes[0].Nodes);
				m_cache_manager.FindPattern = fs;
			}
			// Lists are passed on only when set, so a list set back to null leaves the cache
			// manager with the one it already had.
			if (m_input_testpins_message_list != null)
			{
				m_cache_manager.InputTestpinsMessageList = m_input_testpins_message_list;
			}
			if (m_dorlenex_trace_value_list != null)
			{
				m_cache_manager.DorlenexValues = m_dorlenex_trace_value_list;
			}
			if (m_parsed_tracer_message_list != null)
			{
				m_cache_manager.ParsedTracerMessageList = m_parsed_tracer_message_list;
			}
			if (m_tracer_message_list != null)
			{
				m_cache_manager.TracerMessageList = m_tracer_message_list;
			}
		}
		#endregion

		#region UpdateNodeTooltip

		/// <summary>
		/// Updates the tooltip of a node
		/// </summary>
		/// <param name="node">Node whose tooltip is to be updated</param>
		private void UpdateNodeTooltip(TreeNode node)
		{
			if (node == null) { throw new NullReferenceException("UpdateNodeTooltip: Parameter 'node' is NULL."); }
			StringBuilder message = new StringBuilder();
			node.ToolTipText = message.ToString();
		}
		#endregion

		#region Menu entries

		#region m_add_rule_item_Click

		/// <summary>
		/// Handles the Click event of the add rule item.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_add_rule_item_Click(object sender, EventArgs e)
		{
			FindRuleBase.FindRuleType find_rule_type =
				(FindRuleBase.FindRuleType)((ToolStripDropDownItem)sender).Tag;
			FindRuleInputDialog frid = new FindRuleInputDialog();
			frid.HardwareInfo = m_hardware_info;
			frid.DorlenexMap = m_dorlenex_map;
			frid.FindRuleType = find_rule_type;
			frid.FindRuleIndex = GetRuleIndex(m_tv_find.SelectedNode.Nodes,
				FormatString(find_rule_type.ToString()));
			if (Language.IsGerman)
			{
				frid.DialogTitle = string.Format("Suchregeln für: {0}", sender.ToString());
			}
			else
			{
				frid.DialogTitle = string.Format("Rules for: {0}", sender.ToString());
			}
			if (frid.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			NewFindRuleNode(frid.FindRule);
			OnSaveConfiguration();
		}
		#endregion

		#region m_dorlenex_map_EntryChanged

		/// <summary>
		/// Handles the EntryChanged event of the m_dorlenex_map control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="brabevex.I2cApi.DotNet.DorlenexMap.EntryEventArgs"/> instance containing the event data.</param>
		private void m_dorlenex_map_EntryChanged(object sender, brabevex.I2cApi.DotNet.DorlenexMap.EntryEventArgs e)
		{
			// The map that raised the event becomes the one used for the checks.
			m_dorlenex_map = (brabevex.I2cApi.DotNet.DorlenexMap)sender;
			CheckDorlenexMappings(m_tv_find.Nodes);
		}
		#endregion

		#region m_dorlenex_map_MappingChanged

		/// <summary>
		/// Handles the MappingChanged event of the m_dorlenex_map control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_dorlenex_map_MappingChanged(object sender, EventArgs e)
		{
			m_dorlenex_map = (brabevex.I2cApi.DotNet.DorlenexMap)sender;
			CheckDorlenexMappings(m_tv_find.Nodes);
		}
		#endregion

		#region m_menu_item_and_Click

		/// <summary>
		/// Handles the Click event of the m_menu_item_and control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_menu_item_and_Click(object sender, EventArgs e)
		{
			SetLogicMenuItems(m_tv_find.SelectedNode, FindRuleBase.LogicOperatorType.AND);
		}
		#endregion

		#region m_menu_item_or_Click

		/// <summary>
		/// Handles the Click event of the m_menu_item_or control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_menu_item_or_Click(object sender, EventArgs e)
		{
			SetLogicMenuItems(m_tv_find.SelectedNode, FindRuleBase.LogicOperatorType.OR);
		}
		#endregion

		#region m_menu_item_xor_Click

		/// <summary>
		/// Handles the Click event of the m_menu_item_xor control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_menu_item_xor_Click(object sender, EventArgs e)
		{
			SetLogicMenuItems(m_tv_find.SelectedNode, FindRuleBase.LogicOperatorType.XOR);
		}

		#endregion

		#region m_menu_item_add_find_rule_root_node_Click

		/// <summary>
		/// Handles the Click event of the m_menu_item_add_find_rule_root_node control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_menu_item_add_find_rule_root_node_Click(object sender, EventArgs e)
		{
			TreeNode new_node = null;
			// Below level 1, a group is added only when the selected node's parent is a group or a
			// sequence. On the root, at level 0, nothing is added.
			if (m_tv_find.SelectedNode.Level > 1)
			{
				ConfigurationStorage config = m_tv_find.SelectedNode.Parent.Tag as ConfigurationStorage;
				if (config != null)
				{
					if ((config.TypeOfCreator == "TimeRuleNode") || (config.TypeOfCreator == "FindRuleRootNode"))
					{
						new_node = NewFindRuleRootNode(m_tv_find.SelectedNode);
					}
				}
			}
			else if (m_tv_find.SelectedNode.Level == 1)
			{
				new_node = NewFindRuleRootNode(m_tv_find.SelectedNode);
			}
			else
			{
				return;
			}
			UndoFill();
			m_tv_find.SelectedNode.Nodes.Add(new_node);
			m_tv_find.ExpandAll();
			OnSaveConfiguration();
		}
		#endregion

		#region m_menu_item_add_time_node_Click

		/// <summary>
		/// Handles the Click event of the m_menu_item_add_time_node control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_menu_item_add_time_node_Click(object sender, EventArgs e)
		{
			UndoFill();
			// New sequences always go under the root, but the name index comes from the selected
			// node's children. The two agree when the root is selected, which is the only node
			// this item is shown for.
			AddSequenceNode(m_tv_find.Nodes[0]);
			OnSaveConfiguration();
		}
		#endregion

		#region m_menu_item_clear_all_Click

		/// <summary>
		/// Handles the Click event of the m_menu_item_clear_all control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_menu_item_clear_all_Click(object sender, EventArgs e)
		{
			// Clearing everything keeps the current case name.
			DefaultConfiguration(m_txt_find_case_name.Text);
		}
		#endregion

		#region m_menu_item_delete_rule_Click

		/// <summary>
		/// Handles the Click event of the m_menu_item_delete_rule control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_menu_item_delete_rule_Click(object sender, EventArgs e)
		{
			DeleteNode();
		}
		#endregion

		#region m_menu_item_disable_rule_Click

		/// <summary>
		/// Handles the Click event of the m_menu_item_disable_rule control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_menu_item_disable_rule_Click(object sender, EventArgs e)
		{
			FindRuleDisable(m_tv_find.SelectedNode);
		}
		#endregion

		#region m_menu_item_edit_rule_Click

		/// <summary>
		/// Handles the Click event of the m_menu_item_edit_rule control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_menu_item_edit_rule_Click(object sender, EventArgs e)
		{
			if (m_tv_find.SelectedNode != null)
			{
				EditFindRuleNode(m_tv_find.SelectedNode);
			}
		}
		#endregion

		#region m_menu_item_enable_rule_Click

		/// <summary>
		/// Handles the Click event of the m_menu_item_enable_rule control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_menu_item_enable_rule_Click(object sender, EventArgs e)
		{
			FindRuleEnable(m_tv_find.SelectedNode);
		}
		#endregion

		#region m_menu_item_rename_Click

		/// <summary>
		/// Handles the Click event of the m_menu_item_rename control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void m_menu_item_rename_Click(object sender, EventArgs e)
		{
			TreeNode selected_node = m_tv_find.SelectedNode;
			if (selected_node != null)
			{
				UndoFill();
				// BeginEdit returns at once; the new label is stored and saved in
				// m_tv_find_AfterLabelEdit. LabelEdit is switched on at the first rename and stays
				// on. The UndoFill above records the state before the rename.
				if (m_tv_find.LabelEdit)
				{
					selected_node.BeginEdit();
				}
				else
				{
					m_tv_find.LabelEdit = true;
					if (!selected_node.IsEditing)
					{
						selected_node.BeginEdit();
					}
				}
				OnSaveConfiguration();
			}
		}
		#endregion

		#endregion

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindRuleManager));
			this.m_grp_find_rule_manager = new System.Windows.Forms.GroupBox();
			this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
			this.m_cache_manager = new CacheManager();
			this.m_tv_find = new System.Windows.Forms.TreeView();
			this.m_ctx_node = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_menu_item_add_time_node = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menu_item_add_find_rule_root_node = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menu_item_add_rule_node = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tsmi_message = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tsmi_submessage = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menu_item_tss_5 = new System.Windows.Forms.ToolStripSeparator();
			this.m_tsmi_address = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tsmi_data = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tsmi_data_any_pos = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tsmi_data_status = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tsmi_events = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tsmi_length = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tsmi_testpin = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tsmi_time_condition = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tsmi_dorlenex_register = new System.Windows.Forms.ToolStripMenuItem();
			this.m_tsmi_dorlenex_value = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menu_item_tss_1 = new System.Windows.Forms.ToolStripSeparator();
			this.m_menu_item_delete = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menu_item_edit = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menu_item_enable = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menu_item_disable = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menu_item_tss_2 = new System.Windows.Forms.ToolStripSeparator();
			this.m_menu_item_and = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menu_item_or = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menu_item_xor = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menu_item_tss_3 = new System.Windows.Forms.ToolStripSeparator();
			this.m_menu_item_rename = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menu_item_tss_4 = new System.Windows.Forms.ToolStripSeparator();
			this.m_menu_item_clear_all = new System.Windows.Forms.ToolStripMenuItem();
			this.m_image_list = new System.Windows.Forms.ImageList(this.components);
			this.m_tlp_find_case_name = new System.Windows.Forms.TableLayoutPanel();
			this.m_lbl_find_case_name = new System.Windows.Forms.Label();
			this.m_txt_find_case_name = new System.Windows.Forms.TextBox();
			this.m_tool_tip = new System.Windows.Forms.ToolTip(this.components);
			this.m_grp_find_rule_manager.SuspendLayout();
			this.m_tlp_main.SuspendLayout();
			this.m_ctx_node.SuspendLayout();
			this.m_tlp_find_case_name.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grp_find_rule_manager
			// 
			resources.ApplyResources(this.m_grp_find_rule_manager, "m_grp_find_rule_manager");
			this.m_grp_find_rule_manager.Controls.Add(this.m_tlp_main);
			this.m_grp_find_rule_manager.Name = "m_grp_find_rule_manager";
			this.m_grp_find_rule_manager.TabStop = false;
			this.m_tool_tip.SetToolTip(this.m_grp_find_rule_manager, resources.GetString("m_grp_find_rule_manager.ToolTip"));
			// 
			// m_tlp_main
			// 
			resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
			this.m_tlp_main.Controls.Add(this.m_cache_manager, 0, 2);
			this.m_tlp_main.Controls.Add(this.m_tv_find, 0, 1);
			this.m_tlp_main.Controls.Add(this.m_tlp_find_case_name, 0, 0);
			this.m_tlp_main.Name = "m_tlp_main";
			this.m_tool_tip.SetToolTip(this.m_tlp_main, resources.GetString("m_tlp_main.ToolTip"));
			// 
			// m_cache_manager
			// 
			resources.ApplyResources(this.m_cache_manager, "m_cache_manager");
			this.m_cache_manager.CacheEnabled = false;
			this.m_cache_manager.CacheRefillSize = CACHE_REFILL_SIZE;
			this.m_cache_manager.CacheRefillThreshold = CACHE_REFILL_THRESHOLD;
			this.m_cache_manager.CacheSize = CACHE_CAPACITY;
			this.m_cache_manager.CacheStartIndex = -3;
			this.m_cache_manager.Name = "m_cache_manager";
			this.m_tool_tip.SetToolTip(this.m_cache_manager, resources.GetString("m_cache_manager.ToolTip"));
			this.m_cache_manager.CacheIndexChanged += new System.EventHandler<CacheManager.CacheIndexChangedArgs>(this.m_cache_manager_CacheIndexChanged);
			// 
			// m_tv_find
			// 
			resources.ApplyResources(this.m_tv_find, "m_tv_find");
			this.m_tv_find.ContextMenuStrip = this.m_ctx_node;
			this.m_tv_find.HideSelection = false;
			this.m_tv_find.ImageList = this.m_image_list;
			this.m_tv_find.Name = "m_tv_find";
			this.m_tv_find.ShowNodeToolTips = true;
			this.m_tool_tip.SetToolTip(this.m_tv_find, resources.GetString("m_tv_find.ToolTip"));
			this.m_tv_find.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_tv_find_AfterLabelEdit);
			this.m_tv_find.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.m_tv_find_AfterCheck);
			this.m_tv_find.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.m_tv_find_AfterExpand);
			this.m_tv_find.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_tv_find_AfterSelect);
			this.m_tv_find.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_tv_find_NodeMouseClick);
			this.m_tv_find.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_tv_find_NodeMouseDoubleClick);
			this.m_tv_find.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_tv_find_KeyDown);
			// 
			// m_ctx_node
			// 
			resources.ApplyResources(this.m_ctx_node, "m_ctx_node");
			this.m_ctx_node.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_menu_item_add_time_node,
			this.m_menu_item_add_find_rule_root_node,
			this.m_menu_item_add_rule_node,
			this.m_menu_item_tss_1,
			this.m_menu_item_delete,
			this.m_menu_item_edit,
			this.m_menu_item_enable,
			this.m_menu_item_disable,
			this.m_menu_item_tss_2,
			this.m_menu_item_and,
			this.m_menu_item_or,
			this.m_menu_item_xor,
			this.m_menu_item_tss_3,
			this.m_menu_item_rename,
			this.m_menu_item_tss_4,
			this.m_menu_item_clear_all});
			this.m_ctx_node.Name = "m_ctx_node";
			this.m_tool_tip.SetToolTip(this.m_ctx_node, resources.GetString("m_ctx_node.ToolTip"));
			// 
			// m_menu_item_add_time_node
			// 
			resources.ApplyResources(this.m_menu_item_add_time_node, "m_menu_item_add_time_node");
			this.m_menu_item_add_time_node.Name = "m_menu_item_add_time_node";
			this.m_menu_item_add_time_node.Click += new System.EventHandler(this.m_menu_item_add_time_node_Click);
			// 
			// m_menu_item_add_find_rule_root_node
			// 
			resources.ApplyResources(this.m_menu_item_add_find_rule_root_node, "m_menu_item_add_find_rule_root_node");
			this.m_menu_item_add_find_rule_root_node.Name = "m_menu_item_add_find_rule_root_node";
			this.m_menu_item_add_find_rule_root_node.Click += new System.EventHandler(this.m_menu_item_add_find_rule_root_node_Click);
			// 
			// m_menu_item_add_rule_node
			// 
			resources.ApplyResources(this.m_menu_item_add_rule_node, "m_menu_item_add_rule_node");
			this.m_menu_item_add_rule_node.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_tsmi_message,
			this.m_tsmi_submessage,
			this.m_menu_item_tss_5,
			this.m_tsmi_address,
			this.m_tsmi_data,
			this.m_tsmi_data_any_pos,
			this.m_tsmi_data_status,
			this.m_tsmi_events,
			this.m_tsmi_length,
			this.m_tsmi_testpin,
			this.m_tsmi_time_condition,
			this.m_tsmi_dorlenex_register,
			this.m_tsmi_dorlenex_value});
			this.m_menu_item_add_rule_node.Name = "m_menu_item_add_rule_node";
			this.m_menu_item_add_rule_node.Tag = FIND;
			// 
			// m_tsmi_message
			// 
			resources.ApplyResources(this.m_tsmi_message, "m_tsmi_message");
			this.m_tsmi_message.Name = "m_tsmi_message";
			this.m_tsmi_message.Click += new System.EventHandler(this.m_add_rule_item_Click);
			// 
			// m_tsmi_submessage
			// 
			resources.ApplyResources(this.m_tsmi_submessage, "m_tsmi_submessage");
			this.m_tsmi_submessage.Name = "m_tsmi_submessage";
			this.m_tsmi_submessage.Click += new System.EventHandler(this.m_add_rule_item_Click);
			// 
			// m_menu_item_tss_5
			// 
			resources.ApplyResources(this.m_menu_item_tss_5, "m_menu_item_tss_5");
			this.m_menu_item_tss_5.Name = "m_menu_item_tss_5";
			// 
			// m_tsmi_address
			// 
			resources.ApplyResources(this.m_tsmi_address, "m_tsmi_address");
			this.m_tsmi_address.Name = "m_tsmi_address";
			this.m_tsmi_address.Tag = "FindRuleInputDialog.FindRuleType.ADDRESS";
			this.m_tsmi_address.Click += new System.EventHandler(this.m_add_rule_item_Click);
			// 
			// m_tsmi_data
			// 
			resources.ApplyResources(this.m_tsmi_data, "m_tsmi_data");
			this.m_tsmi_data.Name = "m_tsmi_data";
			this.m_tsmi_data.Click += new System.EventHandler(this.m_add_rule_item_Click);
			// 
			// m_tsmi_data_any_pos
			// 
			resources.ApplyResources(this.m_tsmi_data_any_pos, "m_tsmi_data_any_pos");
			this.m_tsmi_data_any_pos.Name = "m_tsmi_data_any_pos";
			this.m_tsmi_data_any_pos.Click += new System.EventHandler(this.m_add_rule_item_Click);
			// 
			// m_tsmi_data_status
			// 
			resources.ApplyResources(this.m_tsmi_data_status, "m_tsmi_data_status");
			this.m_tsmi_data_status.Name = "m_tsmi_data_status";
			this.m_tsmi_data_status.Click += new System.EventHandler(this.m_add_rule_item_Click);
			// 
			// m_tsmi_events
			// 
			resources.ApplyResources(this.m_tsmi_events, "m_tsmi_events");
			this.m_tsmi_events.Name = "m_tsmi_events";
			this.m_tsmi_events.Click += new System.EventHandler(this.m_add_rule_item_Click);
			// 
			// m_tsmi_length
			// 
			resources.ApplyResources(this.m_tsmi_length, "m_tsmi_length");
			this.m_tsmi_length.Name = "m_tsmi_length";
			this.m_tsmi_length.Click += new System.EventHandler(this.m_add_rule_item_Click);
			// 
			// m_tsmi_testpin
			// 
			resources.ApplyResources(this.m_tsmi_testpin, "m_tsmi_testpin");
			this.m_tsmi_testpin.Name = "m_tsmi_testpin";
			this.m_tsmi_testpin.Click += new System.EventHandler(this.m_add_rule_item_Click);
			// 
			// m_tsmi_time_condition
			// 
			resources.ApplyResources(this.m_tsmi_time_condition, "m_tsmi_time_condition");
			this.m_tsmi_time_condition.Name = "m_tsmi_time_condition";
			this.m_tsmi_time_condition.Click += new System.EventHandler(this.m_add_rule_item_Click);
			// 
			// m_tsmi_dorlenex_register
			// 
			resources.ApplyResources(this.m_tsmi_dorlenex_register, "m_tsmi_dorlenex_register");
			this.m_tsmi_dorlenex_register.Name = "m_tsmi_dorlenex_register";
			this.m_tsmi_dorlenex_register.Click += new System.EventHandler(this.m_add_rule_item_Click);
			// 
			// m_tsmi_dorlenex_value
			// 
			resources.ApplyResources(this.m_tsmi_dorlenex_value, "m_tsmi_dorlenex_value");
			this.m_tsmi_dorlenex_value.Name = "m_tsmi_dorlenex_value";
			this.m_tsmi_dorlenex_value.Click += new System.EventHandler(this.m_add_rule_item_Click);
			// 
			// m_menu_item_tss_1
			// 
			resources.ApplyResources(this.m_menu_item_tss_1, "m_menu_item_tss_1");
			this.m_menu_item_tss_1.Name = "m_menu_item_tss_1";
			// 
			// m_menu_item_delete
			// 
			resources.ApplyResources(this.m_menu_item_delete, "m_menu_item_delete");
			this.m_menu_item_delete.Name = "m_menu_item_delete";
			this.m_menu_item_delete.Click += new System.EventHandler(this.m_menu_item_delete_rule_Click);
			// 
			// m_menu_item_edit
			// 
			resources.ApplyResources(this.m_menu_item_edit, "m_menu_item_edit");
			this.m_menu_item_edit.Name = "m_menu_item_edit";
			this.m_menu_item_edit.Click += new System.EventHandler(this.m_menu_item_edit_rule_Click);
			// 
			// m_menu_item_enable
			// 
			resources.ApplyResources(this.m_menu_item_enable, "m_menu_item_enable");
			this.m_menu_item_enable.Name = "m_menu_item_enable";
			this.m_menu_item_enable.Click += new System.EventHandler(this.m_menu_item_enable_rule_Click);
			// 
			// m_menu_item_disable
			// 
			resources.ApplyResources(this.m_menu_item_disable, "m_menu_item_disable");
			this.m_menu_item_disable.Name = "m_menu_item_disable";
			this.m_menu_item_disable.Click += new System.EventHandler(this.m_menu_item_disable_rule_Click);
			// 
			// m_menu_item_tss_2
			// 
			resources.ApplyResources(this.m_menu_item_tss_2, "m_menu_item_tss_2");
			this.m_menu_item_tss_2.Name = "m_menu_item_tss_2";
			// 
			// m_menu_item_and
			// 
			resources.ApplyResources(this.m_menu_item_and, "m_menu_item_and");
			this.m_menu_item_and.Checked = true;
			this.m_menu_item_and.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_menu_item_and.Name = "m_menu_item_and";
			this.m_menu_item_and.Click += new System.EventHandler(this.m_menu_item_and_Click);
			// 
			// m_menu_item_or
			// 
			resources.ApplyResources(this.m_menu_item_or, "m_menu_item_or");
			this.m_menu_item_or.Name = "m_menu_item_or";
			this.m_menu_item_or.Click += new System.EventHandler(this.m_menu_item_or_Click);
			// 
			// m_menu_item_xor
			// 
			resources.ApplyResources(this.m_menu_item_xor, "m_menu_item_xor");
			this.m_menu_item_xor.Name = "m_menu_item_xor";
			this.m_menu_item_xor.Click += new System.EventHandler(this.m_menu_item_xor_Click);
			// 
			// m_menu_item_tss_3
			// 
			resources.ApplyResources(this.m_menu_item_tss_3, "m_menu_item_tss_3");
			this.m_menu_item_tss_3.Name = "m_menu_item_tss_3";
			// 
			// m_menu_item_rename
			// 
			resources.ApplyResources(this.m_menu_item_rename, "m_menu_item_rename");
			this.m_menu_item_rename.Name = "m_menu_item_rename";
			this.m_menu_item_rename.Click += new System.EventHandler(this.m_menu_item_rename_Click);
			// 
			// m_menu_item_tss_4
			// 
			resources.ApplyResources(this.m_menu_item_tss_4, "m_menu_item_tss_4");
			this.m_menu_item_tss_4.Name = "m_menu_item_tss_4";
			// 
			// m_menu_item_clear_all
			// 
			resources.ApplyResources(this.m_menu_item_clear_all, "m_menu_item_clear_all");
			this.m_menu_item_clear_all.Name = "m_menu_item_clear_all";
			this.m_menu_item_clear_all.Click += new System.EventHandler(this.m_menu_item_clear_all_Click);
			// 
			// m_image_list
			// 
			this.m_image_list.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			resources.ApplyResources(this.m_image_list, "m_image_list");
			this.m_image_list.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// m_tlp_find_case_name
			// 
			resources.ApplyResources(this.m_tlp_find_case_name, "m_tlp_find_case_name");
			this.m_tlp_find_case_name.Controls.Add(this.m_lbl_find_case_name, 0, 0);
			this.m_tlp_find_case_name.Controls.Add(this.m_txt_find_case_name, 1, 0);
			this.m_tlp_find_case_name.Name = "m_tlp_find_case_name";
			this.m_tool_tip.SetToolTip(this.m_tlp_find_case_name, resources.GetString("m_tlp_find_case_name.ToolTip"));
			// 
			// m_lbl_find_case_name
			// 
			resources.ApplyResources(this.m_lbl_find_case_name, "m_lbl_find_case_name");
			this.m_lbl_find_case_name.Name = "m_lbl_find_case_name";
			this.m_tool_tip.SetToolTip(this.m_lbl_find_case_name, resources.GetString("m_lbl_find_case_name.ToolTip"));
			// 
			// m_txt_find_case_name
			// 
			resources.ApplyResources(this.m_txt_find_case_name, "m_txt_find_case_name");
			this.m_txt_find_case_name.Name = "m_txt_find_case_name";
			this.m_tool_tip.SetToolTip(this.m_txt_find_case_name, resources.GetString("m_txt_find_case_name.ToolTip"));
			this.m_txt_find_case_name.TextChanged += new System.EventHandler(this.m_txt_find_case_name_TextChanged);
			// 
			// m_tool_tip
			// 
			this.m_tool_tip.IsBalloon = true;
			this.m_tool_tip.ShowAlways = true;
			// 
			// FindRuleManager
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_grp_find_rule_manager);
			this.Name = "FindRuleManager";
			this.m_tool_tip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.m_grp_find_rule_manager.ResumeLayout(false);
			this.m_grp_find_rule_manager.PerformLayout();
			this.m_tlp_main.ResumeLayout(false);
			this.m_tlp_main.PerformLayout();
			this.m_ctx_node.ResumeLayout(false);
			this.m_tlp_find_case_name.ResumeLayout(false);
			this.m_tlp_find_case_name.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region Components

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#endregion

		#region private/protected fields (that don't show on the forms) 

		#region string constants

		/// <summary>
		/// TreeView text of message node
		/// </summary>
		private string m_treeview_node_text;

		/// <summary>
		/// TreeView text of German message node
		/// </summary>
		private const string m_treeview_node_text_g = "Logik ";

		/// <summary>
		/// TreeView text of English message node
		/// </summary>
		private const string m_treeview_node_text_e = "Logic ";

		/// <summary>
		/// State images key name
		/// </summary>
		private const string AND = "And";

		/// <summary>
		/// State images key name
		/// </summary>
		private const string OR = "Or";

		/// <summary>
		/// State images key name
		/// </summary>
		private const string XOR = "Xor";

		/// <summary>
		/// State images key name
		/// </summary>
		private const string FIND = "Find";

		/// <summary>
		/// State images key name
		/// </summary>
		private const string ROOT = "Root";

		#endregion

		#region string constants(case)

		/// <summary>
		/// TreeView text of case node
		/// </summary>
		private string m_treeview_case_node_text;

		/// <summary>
		/// TreeView text of German message node
		/// </summary>
		private const string m_treeview_case_node_text_g = "Fall";

		/// <summary>
		/// TreeView text of English message node
		/// </summary>
		private const string m_treeview_case_node_text_e = "Case";
		#endregion

		#region string constants(root)

		/// <summary>
		/// TreeView text of root node
		/// </summary>
		private string m_treeview_root_node_text;

		/// <summary>
		/// TreeView text of German root node
		/// </summary>
		private const string m_treeview_root_node_text_g = "Sequenz";

		/// <summary>
		/// TreeView text of English root node
		/// </summary>
		private const string m_treeview_root_node_text_e = "Sequence";

		#endregion

		#region flags

		/// <summary>
		/// Flag to signal if configuration has changed
		/// </summary>
		private bool m_configuration_changed;

		/// <summary>
		/// Determines if saving the configuration is suppressed
		/// </summary>
		private bool m_do_not_save;

		/// <summary>
		/// Determines if filling the undo/redo action lists
		/// are done or not.
		/// </summary>
		private bool m_undo_redo_off;

		/// <summary>
		/// Determines if the data acquisition is running
		/// </summary>
		private bool m_data_acquisition_running;

		#endregion

		#region brabevex data message lists

		/// <summary>
		/// Hardware info
		/// </summary>
		private brabevex.I2cApi.DotNet.HardwareInfo m_hardware_info;

		/// <summary>
		/// DORLENEX map
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;

		/// <summary>
		/// Input testpins message list
		/// </summary>
		private brabevex.I2cApi.DotNet.InputTestpinsMessageList m_input_testpins_message_list;

		/// <summary>
		/// DORLENEX trace value list
		/// </summary>
		private brabevex.I2cApi.DotNet.DorlenexTraceValueList m_dorlenex_trace_value_list;

		/// <summary>
		/// Parsed tracer message list object
		/// </summary>
		private brabevex.I2cApi.DotNet.ParsedTracerMessageList m_parsed_tracer_message_list;

		/// <summary>
		/// Tracer message list object
		/// </summary>
		private brabevex.I2cApi.DotNet.TracerMessageList m_tracer_message_list;

		#endregion

		#endregion

		#region Form Designer variables

		/// <summary>
		/// The store for the version
		/// </summary>
		private readonly System.Version m_version;

		/// <summary>
		/// The store for the configuration
		/// </summary>
		private ConfigurationStorage m_configuration;

		/// <summary>
		/// The undo list.
		/// </summary>
		private readonly List<ConfigurationStorage> m_undo_list;

		/// <summary>
		/// The redo list
		/// </summary>
		private readonly List<ConfigurationStorage> m_redo_list;

		private System.Windows.Forms.GroupBox m_grp_find_rule_manager;

		private System.Windows.Forms.TableLayoutPanel m_tlp_main;
		private System.Windows.Forms.TreeView m_tv_find;
		private System.Windows.Forms.ContextMenuStrip m_ctx_node;
		private ToolStripMenuItem m_menu_item_add_find_rule_root_node;
		private ToolStripMenuItem m_menu_item_add_rule_node;
		private ToolStripMenuItem m_menu_item_and;
		private ToolStripMenuItem m_menu_item_or;
		private ToolStripMenuItem m_menu_item_xor;
		private ToolStripSeparator m_menu_item_tss_2;
		private ToolStripMenuItem m_tsmi_address;
		private ToolStripMenuItem m_tsmi_data;
		private ToolStripMenuItem m_tsmi_submessage;
		private ToolStripMenuItem m_tsmi_message;
		private ToolStripMenuItem m_tsmi_testpin;
		private ToolStripMenuItem m_tsmi_time_condition;
		private ToolStripMenuItem m_tsmi_events;
		private ToolStripSeparator m_menu_item_tss_1;
		private ToolStripMenuItem m_menu_item_add_time_node;
		private ToolStripMenuItem m_menu_item_delete;
		private ToolStripMenuItem m_menu_item_disable;
		private ToolStripMenuItem m_menu_item_enable;
		private ToolStripMenuItem m_menu_item_rename;
		private ToolStripSeparator m_menu_item_tss_3;
		private ToolStripMenuItem m_menu_item_edit;
		private ToolStripSeparator m_menu_item_tss_4;
		private System.Windows.Forms.TableLayoutPanel m_tlp_find_case_name;
		private System.Windows.Forms.Label m_lbl_find_case_name;
		private System.Windows.Forms.TextBox m_txt_find_case_name;
		private System.Windows.Forms.ImageList m_image_list;
		private ToolStripMenuItem m_menu_item_clear_all;
		private ToolStripSeparator m_menu_item_tss_5;
		private ToolStripMenuItem m_tsmi_length;
		private System.Windows.Forms.ToolTip m_tool_tip;
		/// <summary>
		/// Cache manager for lazy loading of data.
		/// </summary>
		private CacheManager m_cache_manager;

		/// <summary>
		/// Cache size.
		/// </summary>
		private const int CACHE_CAPACITY = 40;

		/// <summary>
		/// The remaining number of elements in cache that should initiate a cache refill.
		/// </summary>
		private const int CACHE_REFILL_THRESHOLD = 6;

		/// <summary>
		/// The number of elements in cache the cache should be refilled with.
		/// </summary>
		private const int CACHE_REFILL_SIZE = 20;
		private ToolStripMenuItem m_tsmi_data_any_pos;
		private ToolStripMenuItem m_tsmi_dorlenex_register;
		private ToolStripMenuItem m_tsmi_dorlenex_value;
		private ToolStripMenuItem m_tsmi_data_status;

		private readonly System.Object m_lock_find;

		#endregion Form Designer variables
	}
}

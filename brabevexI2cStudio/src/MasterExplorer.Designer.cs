using System;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cStudio.Properties;

namespace brabevex.I2cStudio
{
    partial class MasterExplorer
    {
        private IContainer components = null;
        private SplitContainer m_sc_master_explorer;
        private ToolStripContainer m_toolstrip_container;
        private ToolStrip m_toolstrip;
        private ToolStripSplitButton m_btn_new;
        private ToolStripMenuItem m_btn_folder;
        private ToolStripMenuItem m_btn_i2c;
        private ToolStripMenuItem m_btn_smb;
        private ToolStripMenuItem m_btn_dorlenex;
        private ToolStripMenuItem m_btn_pause;
        private ToolStripMenuItem m_btn_output;
        private ToolStripMenuItem m_btn_input;
        private ToolStripButton m_btn_move_up_deep;
        private ToolStripButton m_btn_move_down_deep;
        private ToolStripButton m_btn_delete;
        private TreeView m_treeview;
        private ContextMenuStrip m_cm_treeview_contextmenu;
        private ToolStripMenuItem m_ctx_new_folder;
        private ToolStripSeparator m_tss_1;
        private ToolStripMenuItem m_ctx_new_i2c;
        private ToolStripMenuItem m_ctx_new_smb;
        private ToolStripMenuItem m_ctx_new_dorlenex;
        private ToolStripMenuItem m_ctx_new_pause;
        private ToolStripMenuItem m_ctx_new_output;
        private ToolStripMenuItem m_ctx_new_input;
        private ToolStripSeparator m_tss_2;
        private ToolStripMenuItem m_ctx_copy;
        private ToolStripMenuItem m_ctx_paste_into;
        private ToolStripMenuItem m_ctx_paste_after_this;
        private ToolStripMenuItem m_ctx_delete;
        private ToolStripSeparator m_tss_3;
        private ToolStripMenuItem m_ctx_select_all;
        private ToolStripMenuItem m_ctx_unselect_all;
        private ToolStripMenuItem m_ctx_rename;
        private MasterFormContainer m_pnl_command_form;
        private ContextMenuStrip m_cm_drag_drop_menu;
        private ToolStripMenuItem m_btn_insert_from_clipboard_before;
        private ToolStripMenuItem m_btn_insert_from_clipboard_after;
        private ToolStripMenuItem m_btn_insert_from_clipboard_into;
        private ToolStripSeparator m_tss_4;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MasterExplorer));
            this.m_toolstrip_container = new System.Windows.Forms.ToolStripContainer();
            this.m_toolstrip = new System.Windows.Forms.ToolStrip();
            this.m_btn_new = new System.Windows.Forms.ToolStripSplitButton();
            this.m_btn_folder = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btn_i2c = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btn_smb = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btn_dorlenex = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btn_pause = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btn_output = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btn_input = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btn_move_up_deep = new System.Windows.Forms.ToolStripButton();
            this.m_btn_move_down_deep = new System.Windows.Forms.ToolStripButton();
            this.m_btn_delete = new System.Windows.Forms.ToolStripButton();
            this.m_treeview = new System.Windows.Forms.TreeView();
            this.m_sc_master_explorer = new System.Windows.Forms.SplitContainer();
            this.m_pnl_command_form = new brabevex.I2cStudio.MasterFormContainer();
            this.m_cm_treeview_contextmenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ctx_new_folder = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ctx_new_i2c = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ctx_new_smb = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ctx_new_dorlenex = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ctx_new_pause = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ctx_new_output = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ctx_new_input = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ctx_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ctx_paste_into = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ctx_paste_after_this = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ctx_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ctx_select_all = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ctx_unselect_all = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tss_4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ctx_rename = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cm_drag_drop_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_btn_insert_from_clipboard_before = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btn_insert_from_clipboard_after = new System.Windows.Forms.ToolStripMenuItem();
            this.m_btn_insert_from_clipboard_into = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolstrip_container.BottomToolStripPanel.SuspendLayout();
            this.m_toolstrip_container.ContentPanel.SuspendLayout();
            this.m_toolstrip_container.SuspendLayout();
            this.m_toolstrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_sc_master_explorer)).BeginInit();
            this.m_sc_master_explorer.Panel1.SuspendLayout();
            this.m_sc_master_explorer.Panel2.SuspendLayout();
            this.m_sc_master_explorer.SuspendLayout();
            this.m_cm_treeview_contextmenu.SuspendLayout();
            this.m_cm_drag_drop_menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolstrip_container
            // 
            resources.ApplyResources(this.m_toolstrip_container, "m_toolstrip_container");
            // 
            // m_toolstrip_container.BottomToolStripPanel
            // 
            resources.ApplyResources(this.m_toolstrip_container.BottomToolStripPanel, "m_toolstrip_container.BottomToolStripPanel");
            this.m_toolstrip_container.BottomToolStripPanel.Controls.Add(this.m_toolstrip);
            // 
            // m_toolstrip_container.ContentPanel
            // 
            resources.ApplyResources(this.m_toolstrip_container.ContentPanel, "m_toolstrip_container.ContentPanel");
            this.m_toolstrip_container.ContentPanel.Controls.Add(this.m_treeview);
            resources.ApplyResources(this.m_toolstrip_container.LeftToolStripPanel, "m_toolstrip_container.LeftToolStripPanel");
            this.m_toolstrip_container.Name = "m_toolstrip_container";
            resources.ApplyResources(this.m_toolstrip_container.RightToolStripPanel, "m_toolstrip_container.RightToolStripPanel");
            resources.ApplyResources(this.m_toolstrip_container.TopToolStripPanel, "m_toolstrip_container.TopToolStripPanel");
            // 
            // m_toolstrip
            // 
            resources.ApplyResources(this.m_toolstrip, "m_toolstrip");
            this.m_toolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolstrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolstrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btn_new,
            this.m_btn_move_up_deep,
            this.m_btn_move_down_deep,
            this.m_btn_delete});
            this.m_toolstrip.Name = "m_toolstrip";
            this.m_toolstrip.Stretch = true;
            // 
            // m_btn_new
            // 
            resources.ApplyResources(this.m_btn_new, "m_btn_new");
            this.m_btn_new.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btn_new.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btn_folder,
            this.m_btn_i2c,
            this.m_btn_smb,
            this.m_btn_dorlenex,
            this.m_btn_pause,
            this.m_btn_output,
            this.m_btn_input});
            this.m_btn_new.Name = "m_btn_new";
            this.m_btn_new.ButtonClick += new System.EventHandler(this.m_toolstrip_button_new);
            // 
            // m_btn_folder
            // 
            resources.ApplyResources(this.m_btn_folder, "m_btn_folder");
            this.m_btn_folder.Image = global::brabevex.I2cStudio.Properties.Resources.document__folder_open24;
            this.m_btn_folder.Name = "m_btn_folder";
            this.m_btn_folder.Click += new System.EventHandler(this.m_btn_folder_Click);
            // 
            // m_btn_i2c
            // 
            resources.ApplyResources(this.m_btn_i2c, "m_btn_i2c");
            this.m_btn_i2c.Image = global::brabevex.I2cStudio.Properties.Resources.master__msg_i2c24;
            this.m_btn_i2c.Name = "m_btn_i2c";
            this.m_btn_i2c.Click += new System.EventHandler(this.m_btn_i2c_Click);
            // 
            // m_btn_smb
            // 
            resources.ApplyResources(this.m_btn_smb, "m_btn_smb");
            this.m_btn_smb.Image = global::brabevex.I2cStudio.Properties.Resources.master__msg_smb24;
            this.m_btn_smb.Name = "m_btn_smb";
            this.m_btn_smb.Click += new System.EventHandler(this.m_btn_smb_Click);
            // 
            // m_btn_dorlenex
            // 
            resources.ApplyResources(this.m_btn_dorlenex, "m_btn_dorlenex");
            this.m_btn_dorlenex.Image = global::brabevex.I2cStudio.Properties.Resources.master__msg_dorlenex24;
            this.m_btn_dorlenex.Name = "m_btn_dorlenex";
            this.m_btn_dorlenex.Click += new System.EventHandler(this.m_btn_dorlenex_Click);
            // 
            // m_btn_pause
            // 
            resources.ApplyResources(this.m_btn_pause, "m_btn_pause");
            this.m_btn_pause.Image = global::brabevex.I2cStudio.Properties.Resources.master__msg_wait24;
            this.m_btn_pause.Name = "m_btn_pause";
            this.m_btn_pause.Click += new System.EventHandler(this.m_btn_pause_Click);
            // 
            // m_btn_output
            // 
            resources.ApplyResources(this.m_btn_output, "m_btn_output");
            this.m_btn_output.Image = global::brabevex.I2cStudio.Properties.Resources.master__msg_testpin_out24;
            this.m_btn_output.Name = "m_btn_output";
            this.m_btn_output.Click += new System.EventHandler(this.m_btn_output_Click);
            // 
            // m_btn_input
            // 
            resources.ApplyResources(this.m_btn_input, "m_btn_input");
            this.m_btn_input.Image = global::brabevex.I2cStudio.Properties.Resources.master__msg_testpin_in24;
            this.m_btn_input.Name = "m_btn_input";
            this.m_btn_input.Click += new System.EventHandler(this.m_btn_input_Click);
            // 
            // m_btn_move_up_deep
            // 
            resources.ApplyResources(this.m_btn_move_up_deep, "m_btn_move_up_deep");
            this.m_btn_move_up_deep.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btn_move_up_deep.Image = global::brabevex.I2cStudio.Properties.Resources.master__arrow_up24;
            this.m_btn_move_up_deep.Name = "m_btn_move_up_deep";
            this.m_btn_move_up_deep.Click += new System.EventHandler(this.MoveItemUpInTree);
            // 
            // m_btn_move_down_deep
            // 
            resources.ApplyResources(this.m_btn_move_down_deep, "m_btn_move_down_deep");
            this.m_btn_move_down_deep.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btn_move_down_deep.Image = global::brabevex.I2cStudio.Properties.Resources.master__arrow_down24;
            this.m_btn_move_down_deep.Name = "m_btn_move_down_deep";
            this.m_btn_move_down_deep.Click += new System.EventHandler(this.MoveItemDownInTree);
            // 
            // m_btn_delete
            // 
            resources.ApplyResources(this.m_btn_delete, "m_btn_delete");
            this.m_btn_delete.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_btn_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btn_delete.Image = global::brabevex.I2cStudio.Properties.Resources.master__delete24;
            this.m_btn_delete.Name = "m_btn_delete";
            this.m_btn_delete.Click += new System.EventHandler(this.m_btn_delete_Click);
            // 
            // m_treeview
            // 
            resources.ApplyResources(this.m_treeview, "m_treeview");
            this.m_treeview.AllowDrop = true;
            this.m_treeview.CheckBoxes = true;
            this.m_treeview.HideSelection = false;
            this.m_treeview.ItemHeight = 16;
            this.m_treeview.LabelEdit = true;
            this.m_treeview.Name = "m_treeview";
            this.m_treeview.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("m_treeview.Nodes")))});
            this.m_treeview.ShowNodeToolTips = true;
            this.m_treeview.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_treeview_BeforeLabelEdit);
            this.m_treeview.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_treeview_AfterLabelEdit);
            this.m_treeview.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_treeview_BeforeCheck);
            this.m_treeview.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.m_treeview_CheckChanged);
            this.m_treeview.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.m_treeview_AfterCollapse);
            this.m_treeview.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.m_treeview_AfterExpand);
            this.m_treeview.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_treeview_ItemDrag);
            this.m_treeview.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.m_treeview_BeforeSelect);
            this.m_treeview.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeview_AfterSelect);
            this.m_treeview.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_treeview_DragDrop);
            this.m_treeview.DragOver += new System.Windows.Forms.DragEventHandler(this.m_treeview_DragOver);
            this.m_treeview.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_treeview_KeyDown);
            this.m_treeview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_treeview_MouseDown);
            this.m_treeview.Validated += new System.EventHandler(this.m_treeview_Validated);
            // 
            // m_sc_master_explorer
            // 
            resources.ApplyResources(this.m_sc_master_explorer, "m_sc_master_explorer");
            this.m_sc_master_explorer.Name = "m_sc_master_explorer";
            // 
            // m_sc_master_explorer.Panel1
            // 
            resources.ApplyResources(this.m_sc_master_explorer.Panel1, "m_sc_master_explorer.Panel1");
            this.m_sc_master_explorer.Panel1.Controls.Add(this.m_toolstrip_container);
            // 
            // m_sc_master_explorer.Panel2
            // 
            resources.ApplyResources(this.m_sc_master_explorer.Panel2, "m_sc_master_explorer.Panel2");
            this.m_sc_master_explorer.Panel2.Controls.Add(this.m_pnl_command_form);
            // 
            // m_pnl_command_form
            // 
            resources.ApplyResources(this.m_pnl_command_form, "m_pnl_command_form");
            this.m_pnl_command_form.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_pnl_command_form.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pnl_command_form.Name = "m_pnl_command_form";
            // 
            // m_cm_treeview_contextmenu
            // 
            resources.ApplyResources(this.m_cm_treeview_contextmenu, "m_cm_treeview_contextmenu");
            this.m_cm_treeview_contextmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ctx_new_folder,
            this.m_tss_1,
            this.m_ctx_new_i2c,
            this.m_ctx_new_smb,
            this.m_ctx_new_dorlenex,
            this.m_ctx_new_pause,
            this.m_ctx_new_output,
            this.m_ctx_new_input,
            this.m_tss_2,
            this.m_ctx_copy,
            this.m_ctx_paste_into,
            this.m_ctx_paste_after_this,
            this.m_ctx_delete,
            this.m_tss_3,
            this.m_ctx_select_all,
            this.m_ctx_unselect_all,
            this.m_tss_4,
            this.m_ctx_rename});
            this.m_cm_treeview_contextmenu.Name = "contextMenuStrip1";
            // 
            // m_ctx_new_folder
            // 
            resources.ApplyResources(this.m_ctx_new_folder, "m_ctx_new_folder");
            this.m_ctx_new_folder.Name = "m_ctx_new_folder";
            this.m_ctx_new_folder.Click += new System.EventHandler(this.m_ctx_new_folder_Click);
            // 
            // m_tss_1
            // 
            resources.ApplyResources(this.m_tss_1, "m_tss_1");
            this.m_tss_1.Name = "m_tss_1";
            // 
            // m_ctx_new_i2c
            // 
            resources.ApplyResources(this.m_ctx_new_i2c, "m_ctx_new_i2c");
            this.m_ctx_new_i2c.Name = "m_ctx_new_i2c";
            this.m_ctx_new_i2c.Click += new System.EventHandler(this.m_ctx_new_i2c_Click);
            // 
            // m_ctx_new_smb
            // 
            resources.ApplyResources(this.m_ctx_new_smb, "m_ctx_new_smb");
            this.m_ctx_new_smb.Name = "m_ctx_new_smb";
            this.m_ctx_new_smb.Click += new System.EventHandler(this.m_ctx_new_smb_Click);
            // 
            // m_ctx_new_dorlenex
            // 
            resources.ApplyResources(this.m_ctx_new_dorlenex, "m_ctx_new_dorlenex");
            this.m_ctx_new_dorlenex.Name = "m_ctx_new_dorlenex";
            this.m_ctx_new_dorlenex.Click += new System.EventHandler(this.m_ctx_new_dorlenex_Click);
            // 
            // m_ctx_new_pause
            // 
            resources.ApplyResources(this.m_ctx_new_pause, "m_ctx_new_pause");
            this.m_ctx_new_pause.Name = "m_ctx_new_pause";
            this.m_ctx_new_pause.Click += new System.EventHandler(this.m_ctx_new_pause_Click);
            // 
            // m_ctx_new_output
            // 
            resources.ApplyResources(this.m_ctx_new_output, "m_ctx_new_output");
            this.m_ctx_new_output.Name = "m_ctx_new_output";
            this.m_ctx_new_output.Click += new System.EventHandler(this.m_ctx_new_output_Click);
            // 
            // m_ctx_new_input
            // 
            resources.ApplyResources(this.m_ctx_new_input, "m_ctx_new_input");
            this.m_ctx_new_input.Name = "m_ctx_new_input";
            this.m_ctx_new_input.Click += new System.EventHandler(this.m_ctx_new_input_Click);
            // 
            // m_tss_2
            // 
            resources.ApplyResources(this.m_tss_2, "m_tss_2");
            this.m_tss_2.Name = "m_tss_2";
            // 
            // m_ctx_copy
            // 
            resources.ApplyResources(this.m_ctx_copy, "m_ctx_copy");
            this.m_ctx_copy.Name = "m_ctx_copy";
            this.m_ctx_copy.Click += new System.EventHandler(this.m_ctx_copy_Click);
            // 
            // m_ctx_paste_into
            // 
            resources.ApplyResources(this.m_ctx_paste_into, "m_ctx_paste_into");
            this.m_ctx_paste_into.Name = "m_ctx_paste_into";
            this.m_ctx_paste_into.Click += new System.EventHandler(this.m_ctx_paste_into_Click);
            // 
            // m_ctx_paste_after_this
            // 
            resources.ApplyResources(this.m_ctx_paste_after_this, "m_ctx_paste_after_this");
            this.m_ctx_paste_after_this.Name = "m_ctx_paste_after_this";
            this.m_ctx_paste_after_this.Click += new System.EventHandler(this.m_ctx_paste_after_Click);
            // 
            // m_ctx_delete
            // 
            resources.ApplyResources(this.m_ctx_delete, "m_ctx_delete");
            this.m_ctx_delete.Name = "m_ctx_delete";
            this.m_ctx_delete.Click += new System.EventHandler(this.m_ctx_delete_Click);
            // 
            // m_tss_3
            // 
            resources.ApplyResources(this.m_tss_3, "m_tss_3");
            this.m_tss_3.Name = "m_tss_3";
            // 
            // m_ctx_select_all
            // 
            resources.ApplyResources(this.m_ctx_select_all, "m_ctx_select_all");
            this.m_ctx_select_all.Name = "m_ctx_select_all";
            this.m_ctx_select_all.Click += new System.EventHandler(this.m_ctx_select_all_Click);
            // 
            // m_ctx_unselect_all
            // 
            resources.ApplyResources(this.m_ctx_unselect_all, "m_ctx_unselect_all");
            this.m_ctx_unselect_all.Name = "m_ctx_unselect_all";
            this.m_ctx_unselect_all.Click += new System.EventHandler(this.m_ctx_unselect_all_Click);
            // 
            // m_tss_4
            // 
            resources.ApplyResources(this.m_tss_4, "m_tss_4");
            this.m_tss_4.Name = "m_tss_4";
            // 
            // m_ctx_rename
            // 
            resources.ApplyResources(this.m_ctx_rename, "m_ctx_rename");
            this.m_ctx_rename.Name = "m_ctx_rename";
            this.m_ctx_rename.Click += new System.EventHandler(this.m_ctx_rename_Click);
            // 
            // m_cm_drag_drop_menu
            // 
            resources.ApplyResources(this.m_cm_drag_drop_menu, "m_cm_drag_drop_menu");
            this.m_cm_drag_drop_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btn_insert_from_clipboard_before,
            this.m_btn_insert_from_clipboard_after,
            this.m_btn_insert_from_clipboard_into});
            this.m_cm_drag_drop_menu.Name = "m_cm_drag_drop_menu";
            this.m_cm_drag_drop_menu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.m_cm_drag_drop_menu_Closing);
            this.m_cm_drag_drop_menu.Opening += new System.ComponentModel.CancelEventHandler(this.m_cm_drag_drop_menu_Opening);
            // 
            // m_btn_insert_from_clipboard_before
            // 
            resources.ApplyResources(this.m_btn_insert_from_clipboard_before, "m_btn_insert_from_clipboard_before");
            this.m_btn_insert_from_clipboard_before.Name = "m_btn_insert_from_clipboard_before";
            // 
            // m_btn_insert_from_clipboard_after
            // 
            resources.ApplyResources(this.m_btn_insert_from_clipboard_after, "m_btn_insert_from_clipboard_after");
            this.m_btn_insert_from_clipboard_after.Name = "m_btn_insert_from_clipboard_after";
            // 
            // m_btn_insert_from_clipboard_into
            // 
            resources.ApplyResources(this.m_btn_insert_from_clipboard_into, "m_btn_insert_from_clipboard_into");
            this.m_btn_insert_from_clipboard_into.Name = "m_btn_insert_from_clipboard_into";
            // 
            // MasterExplorer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_sc_master_explorer);
            this.Name = "MasterExplorer";
            this.m_toolstrip_container.BottomToolStripPanel.ResumeLayout(false);
            this.m_toolstrip_container.BottomToolStripPanel.PerformLayout();
            this.m_toolstrip_container.ContentPanel.ResumeLayout(false);
            this.m_toolstrip_container.ResumeLayout(false);
            this.m_toolstrip_container.PerformLayout();
            this.m_toolstrip.ResumeLayout(false);
            this.m_toolstrip.PerformLayout();
            this.m_sc_master_explorer.Panel1.ResumeLayout(false);
            this.m_sc_master_explorer.Panel2.ResumeLayout(false);
            this.m_sc_master_explorer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_sc_master_explorer)).EndInit();
            this.m_sc_master_explorer.ResumeLayout(false);
            this.m_cm_treeview_contextmenu.ResumeLayout(false);
            this.m_cm_drag_drop_menu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

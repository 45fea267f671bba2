/*
 * Lets the user pick an input file and a C# output path, then runs DorlenexCompiler to turn the
 * input into C# source and, if the DLL box is checked, compiles that source into a DLL with an XML
 * documentation file. The two chosen paths live in private fields and are mirrored in read-only
 * text boxes. The OK button is enabled only while the input file exists. CompileAssembly reads the
 * C# file that CompileCSharp has just written, so the OK handler always runs them in that order,
 * and any failure is logged and shown to the user.
 */
using System;
using System.CodeDom.Compiler;
using System.Text;
using System.Windows . Forms;
using System.IO;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	public class DorlenexCompilerDialog : Form
	{
		/// <summary>
		/// Empty until a file is chosen in the open dialog; whether the OK button is enabled
		/// depends on this path.
		/// </summary>
		private string m_input_path;
		/// <summary>
		/// Filled from the input path with a ".cs" extension the first time an input is chosen
		/// while it is still empty. CompileAssembly also uses it to derive the DLL folder and file
		/// name.
		/// </summary>
		private string m_cs_output_path;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.OpenFileDialog m_open_file_dialog;
		private System.Windows.Forms.SaveFileDialog m_save_file_dialog;
		private System.Windows.Forms.Button m_btn_cancel;
		private System.Windows.Forms.Button m_btn_ok;
		private System.Windows.Forms.Button m_btn_input_change;
		private System.Windows.Forms.Button m_btn_output_change;
		private System.Windows.Forms.Label m_lbl_input_desc;
		private System.Windows.Forms.Label m_lbl_output_desc;
		private System.Windows.Forms.TableLayoutPanel m_tlp_input;
		private System.Windows.Forms.GroupBox m_grp_input;
		private System.Windows.Forms.TableLayoutPanel m_tlp_output;
		private System.Windows.Forms.CheckBox m_chk_output_dll;
		private System.Windows.Forms.GroupBox m_grp_output;
		private System.Windows.Forms.TableLayoutPanel m_tlp_main;
		private System.Windows.Forms.TextBox m_txt_input;
		private System.Windows.Forms.TextBox m_txt_output;
		private System.Windows.Forms.ToolTip m_tooltip;
		
		public DorlenexCompilerDialog()
		{
			m_input_path = "";
			m_cs_output_path = "";

			this.InitializeComponent();
		}

		/// <summary>
		/// Only the input file's existence is checked; the output path plays no part here.
		/// </summary>
		private void EnableDisableOkButton()
		{
			if (File.Exists(m_input_path))
			{
				m_btn_ok.Enabled = true;
			}
			else
			{
				m_btn_ok.Enabled = false;
			}
		}

		/// <summary>
		/// Takes the first loaded assembly whose full name starts with "i2capi" and returns its
		/// file location, or an empty string if none is loaded.
		/// </summary>
		private string GetI2cApiPath()
		{
			var assemblies = AppDomain.CurrentDomain.GetAssemblies();
			foreach (var assembly in assemblies)
			{
				if (assembly.FullName.StartsWith("i2capi"))
				{
					return assembly.Location;
				}
			}
			return "";
		}

		private void CompileCSharp()
		{
			var irdc = new DorlenexCompiler();
			irdc.Compile(m_input_path, m_cs_output_path);
		}

		public void CompileAssembly()
		{
			// The output goes into a subfolder named after the C# file. For example, "C:\x\foo.cs"
			// gives the folder "C:\x\foo", the DLL "C:\x\foo\foo.dll" and the docs
			// "C:\x\foo\foo.xml".
			string sub_folder = Path.Combine(
				Path.GetDirectoryName(m_cs_output_path),
				Path.GetFileNameWithoutExtension(m_cs_output_path));
			Directory.CreateDirectory(sub_folder);

			string assembly_path = Path.Combine(sub_folder, Path.GetFileNameWithoutExtension(m_cs_output_path) + ".dll");

			var cp = new CompilerParameters();
			cp.CompilerOptions = string.Format("/doc:\"{0}\"", Path.ChangeExtension(assembly_path, ".xml"));
			cp.GenerateExecutable = false;
			cp.GenerateInMemory = false;
			cp.TreatWarningsAsErrors = false;
			cp.OutputAssembly = assembly_path;
			cp.ReferencedAssemblies.Add(GetI2cApiPath());

			var provider = new Microsoft.CSharp.CSharpCodeProvider();
			// The source is read from the file CompileCSharp wrote, so that file must exist before
			// this runs.
			var result = provider.CompileAssemblyFromSource(cp, File.ReadAllText(m_cs_output_path));
			// A build with only warnings passes silently. Once any error exists, every entry,
			// warnings included, is joined into the exception text.
			if (result.Errors.HasErrors)
			{
				var sb = new StringBuilder();
				foreach (CompilerError err in result.Errors)
				{
					if (err.IsWarning)
					{
						sb.Append("Warning ");
					}
					else
					{
						sb.Append("Error ");
					}
					sb.AppendFormat("{0} Line {1}: {2}",
						err.ErrorNumber, err.Line, err.ErrorText);
					sb.AppendLine();
				}
				throw new Exception(sb.ToString());
			}
		}

		private void m_btn_input_change_Click(object sender, EventArgs e)
		{
			// The default starts in the "dorlenex" subfolder; the trailing separator makes that folder
			// the directory and leaves the file name empty.
			string prefered_input = m_input_path == "" ? System.IO.Path.Combine(I2cStudioFiles.DocumentFolder, "dorlenex" + System.IO.Path.DirectorySeparatorChar) : m_input_path;

			m_open_file_dialog.InitialDirectory = System.IO.Path.GetDirectoryName(prefered_input);
			m_open_file_dialog.FileName = System.IO.Path.GetFileName(prefered_input);
			if (m_open_file_dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			// A later input change keeps an output path that is already set.
			m_input_path = m_open_file_dialog.FileName;
			m_txt_input.Text = m_input_path;

			if (m_cs_output_path == "")
			{
				m_cs_output_path = Path.ChangeExtension(m_input_path, ".cs");
				m_txt_output.Text = m_cs_output_path;
			}

			EnableDisableOkButton();
		}

		private void m_btn_output_change_Click(object sender, EventArgs e)
		{
			// With no output path yet, the save dialog opens in the same "dorlenex" documents
			// subfolder as the input dialog.
			string prefered_output = m_cs_output_path == "" ? System.IO.Path.Combine(I2cStudioFiles.DocumentFolder, "dorlenex" + System.IO.Path.DirectorySeparatorChar) : m_cs_output_path;

			m_save_file_dialog.InitialDirectory = System.IO.Path.GetDirectoryName(prefered_output);
			m_save_file_dialog.FileName = System.IO.Path.GetFileName(prefered_output);
			if (m_save_file_dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			m_cs_output_path = m_save_file_dialog.FileName;
			m_txt_output.Text = m_cs_output_path;

			EnableDisableOkButton();
		}

		/// <summary>
		/// The form is disabled during compilation and re-enabled in finally, even after an
		/// exception. Because this button's DialogResult is OK, the form's DialogResult becomes OK
		/// once the handler returns, whether or not compilation succeeded.
		/// </summary>
		private void m_btn_ok_Click(object sender, EventArgs e)
		{
			try
			{
				Enabled = false;
				Cursor = Cursors.WaitCursor;
				CompileCSharp();
				if (m_chk_output_dll.Checked)
				{
					CompileAssembly();
				}
			}
			catch (Exception ex)
			{
				ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
			}
			finally
			{
				Cursor = Cursors.Default;
				Enabled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DorlenexCompilerDialog));
			this.m_open_file_dialog = new System.Windows.Forms.OpenFileDialog();
			this.m_save_file_dialog = new System.Windows.Forms.SaveFileDialog();
			this.m_btn_cancel = new System.Windows.Forms.Button();
			this.m_btn_ok = new System.Windows.Forms.Button();
			this.m_btn_input_change = new System.Windows.Forms.Button();
			this.m_btn_output_change = new System.Windows.Forms.Button();
			this.m_lbl_input_desc = new System.Windows.Forms.Label();
			this.m_lbl_output_desc = new System.Windows.Forms.Label();
			this.m_tlp_input = new System.Windows.Forms.TableLayoutPanel();
			this.m_txt_input = new System.Windows.Forms.TextBox();
			this.m_grp_input = new System.Windows.Forms.GroupBox();
			this.m_tlp_output = new System.Windows.Forms.TableLayoutPanel();
			this.m_chk_output_dll = new System.Windows.Forms.CheckBox();
			this.m_txt_output = new System.Windows.Forms.TextBox();
			this.m_grp_output = new System.Windows.Forms.GroupBox();
			this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
			this.m_tooltip = new System.Windows.Forms.ToolTip(this.components);
			this.m_tlp_input.SuspendLayout();
			this.m_grp_input.SuspendLayout();
			this.m_tlp_output.SuspendLayout();
			this.m_grp_output.SuspendLayout();
			this.m_tlp_main.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_open_file_dialog
			// 
			resources.ApplyResources(this.m_open_file_dialog, "m_open_file_dialog");
			// 
			// m_save_file_dialog
			// 
			resources.ApplyResources(this.m_save_file_dialog, "m_save_file_dialog");
			// 
			// m_btn_cancel
			// 
			resources.ApplyResources(this.m_btn_cancel, "m_btn_cancel");
			this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btn_cancel.Name = "m_btn_cancel";
			this.m_tooltip.SetToolTip(this.m_btn_cancel, resources.GetString("m_btn_cancel.ToolTip"));
			this.m_btn_cancel.UseVisualStyleBackColor = true;
			// 
			// m_btn_ok
			// 
			resources.ApplyResources(this.m_btn_ok, "m_btn_ok");
			this.m_btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btn_ok.Name = "m_btn_ok";
			this.m_tooltip.SetToolTip(this.m_btn_ok, resources.GetString("m_btn_ok.ToolTip"));
			this.m_btn_ok.UseVisualStyleBackColor = true;
			this.m_btn_ok.Click += new System.EventHandler(this.m_btn_ok_Click);
			// 
			// m_btn_input_change
			// 
			resources.ApplyResources(this.m_btn_input_change, "m_btn_input_change");
			this.m_btn_input_change.Name = "m_btn_input_change";
			this.m_tooltip.SetToolTip(this.m_btn_input_change, resources.GetString("m_btn_input_change.ToolTip"));
			this.m_btn_input_change.UseVisualStyleBackColor = true;
			this.m_btn_input_change.Click += new System.EventHandler(this.m_btn_input_change_Click);
			// 
			// m_btn_output_change
			// 
			resources.ApplyResources(this.m_btn_output_change, "m_btn_output_change");
			this.m_btn_output_change.Name = "m_btn_output_change";
			this.m_tooltip.SetToolTip(this.m_btn_output_change, resources.GetString("m_btn_output_change.ToolTip"));
			this.m_btn_output_change.UseVisualStyleBackColor = true;
			this.m_btn_output_change.Click += new System.EventHandler(this.m_btn_output_change_Click);
			// 
			// m_lbl_input_desc
			// 
			resources.ApplyResources(this.m_lbl_input_desc, "m_lbl_input_desc");
			this.m_lbl_input_desc.Name = "m_lbl_input_desc";
			this.m_tooltip.SetToolTip(this.m_lbl_input_desc, resources.GetString("m_lbl_input_desc.ToolTip"));
			// 
			// m_lbl_output_desc
			// 
			resources.ApplyResources(this.m_lbl_output_desc, "m_lbl_output_desc");
			this.m_lbl_output_desc.Name = "m_lbl_output_desc";
			this.m_tooltip.SetToolTip(this.m_lbl_output_desc, resources.GetString("m_lbl_output_desc.ToolTip"));
			// 
			// m_tlp_input
			// 
			resources.ApplyResources(this.m_tlp_input, "m_tlp_input");
			this.m_tlp_input.Controls.Add(this.m_lbl_input_desc, 0, 0);
			this.m_tlp_input.Controls.Add(this.m_btn_input_change, 2, 0);
			this.m_tlp_input.Controls.Add(this.m_txt_input, 1, 0);
			this.m_tlp_input.Name = "m_tlp_input";
			this.m_tooltip.SetToolTip(this.m_tlp_input, resources.GetString("m_tlp_input.ToolTip"));
			// 
			// m_txt_input
			// 
			resources.ApplyResources(this.m_txt_input, "m_txt_input");
			this.m_txt_input.Name = "m_txt_input";
			this.m_txt_input.ReadOnly = true;
			this.m_tooltip.SetToolTip(this.m_txt_input, resources.GetString("m_txt_input.ToolTip"));
			// 
			// m_grp_input
			// 
			resources.ApplyResources(this.m_grp_input, "m_grp_input");
			this.m_tlp_main.SetColumnSpan(this.m_grp_input, 2);
			this.m_grp_input.Controls.Add(this.m_tlp_input);
			this.m_grp_input.Name = "m_grp_input";
			this.m_grp_input.TabStop = false;
			this.m_tooltip.SetToolTip(this.m_grp_input, resources.GetString("m_grp_input.ToolTip"));
			// 
			// m_tlp_output
			// 
			resources.ApplyResources(this.m_tlp_output, "m_tlp_output");
			this.m_tlp_output.Controls.Add(this.m_lbl_output_desc, 0, 0);
			this.m_tlp_output.Controls.Add(this.m_btn_output_change, 2, 0);
			this.m_tlp_output.Controls.Add(this.m_chk_output_dll, 0, 1);
			this.m_tlp_output.Controls.Add(this.m_txt_output, 1, 0);
			this.m_tlp_output.Name = "m_tlp_output";
			this.m_tooltip.SetToolTip(this.m_tlp_output, resources.GetString("m_tlp_output.ToolTip"));
			// 
			// m_chk_output_dll
			// 
			resources.ApplyResources(this.m_chk_output_dll, "m_chk_output_dll");
			this.m_tlp_output.SetColumnSpan(this.m_chk_output_dll, 3);
			this.m_chk_output_dll.Name = "m_chk_output_dll";
			this.m_tooltip.SetToolTip(this.m_chk_output_dll, resources.GetString("m_chk_output_dll.ToolTip"));
			this.m_chk_output_dll.UseVisualStyleBackColor = true;
			// 
			// m_txt_output
			// 
			resources.ApplyResources(this.m_txt_output, "m_txt_output");
			this.m_txt_output.Name = "m_txt_output";
			this.m_txt_output.ReadOnly = true;
			this.m_tooltip.SetToolTip(this.m_txt_output, resources.GetString("m_txt_output.ToolTip"));
			// 
			// m_grp_output
			// 
			resources.ApplyResources(this.m_grp_output, "m_grp_output");
			this.m_tlp_main.SetColumnSpan(this.m_grp_output, 2);
			this.m_grp_output.Controls.Add(this.m_tlp_output);
			this.m_grp_output.Name = "m_grp_output";
			this.m_grp_output.TabStop = false;
			this.m_tooltip.SetToolTip(this.m_grp_output, resources.GetString("m_grp_output.ToolTip"));
			// 
			// m_tlp_main
			// 
			resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
			this.m_tlp_main.Controls.Add(this.m_grp_input, 0, 0);
			this.m_tlp_main.Controls.Add(this.m_btn_cancel, 0, 2);
			this.m_tlp_main.Controls.Add(this.m_btn_ok, 1, 2);
			this.m_tlp_main.Controls.Add(this.m_grp_output, 0, 1);
			this.m_tlp_main.Name = "m_tlp_main";
			this.m_tooltip.SetToolTip(this.m_tlp_main, resources.GetString("m_tlp_main.ToolTip"));
			// 
			// DorlenexCompilerDialog
			// 
			this.AcceptButton = this.m_btn_ok;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btn_cancel;
			this.Controls.Add(this.m_tlp_main);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DorlenexCompilerDialog";
			this.ShowInTaskbar = false;
			this.m_tooltip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.m_tlp_input.ResumeLayout(false);
			this.m_tlp_input.PerformLayout();
			this.m_grp_input.ResumeLayout(false);
			this.m_grp_input.PerformLayout();
			this.m_tlp_output.ResumeLayout(false);
			this.m_tlp_output.PerformLayout();
			this.m_grp_output.ResumeLayout(false);
			this.m_grp_output.PerformLayout();
			this.m_tlp_main.ResumeLayout(false);
			this.m_tlp_main.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using brabevex.I2cStudio;
using Xunit;

/// The main window's jobs: workspace, File > New, files opened from outside, save all, a worker's question
/// (needs a display: xvfb-run).
public class SpineTests
{
	const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

	/// Runs job on an STA thread of its own (the main window names its thread).
	static void OnSta(Action job)
	{
		System.Exception error = null;
		Thread thread = new Thread(() =>
		{
			try { job(); }
			catch (System.Exception ex) { error = ex; }
		});
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		thread.Join();
		if (error != null)
		{
			throw new TargetInvocationException(error);
		}
	}

	/// Runs job with a new main window (not shown, so no start-up configuration is read).
	static void WithFramework(Action<Framework, Workspace> job)
	{
		OnSta(() =>
		{
			using (Framework framework = new Framework { CommandLine = new List<string>() })
			{
				job(framework, (Workspace) typeof(Framework).GetField("m_workspace", Private).GetValue(framework));
			}
		});
	}

	static object Call(object target, string method, params object[] args)
	{
		return target.GetType().GetMethod(method, Private, null,
			Array.ConvertAll(args, a => a.GetType()), null).Invoke(target, args);
	}

	static string TempDir()
	{
		string dir = Path.Combine(Path.GetTempPath(), "spine_" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return dir;
	}

	[Fact]
	public void SavedWorkspaceOpensWithItsEntries()
	{
		string dir = TempDir();
		string file = Path.Combine(dir, "test.i2cw");
		Directory.CreateDirectory(Path.Combine(dir, "sub"));
		WithFramework((framework, workspace) =>
		{
			workspace.Filename = file;
			workspace.Configuration.Add(new WorkspaceStatus { Filename = Path.Combine(dir, "sub", "a.i2cm"), DocType = DocType.MASTER });
			workspace.Configuration.Add(new WorkspaceStatus { Filename = Path.Combine(dir, "b.i2ct"), DocType = DocType.TRACER });
			Call(framework, "HandleWorkspaceSave", false);
		});
		WithFramework((framework, workspace) =>
		{
			Call(framework, "HandleWorkspaceLoad", file);

			// Stored relative to the workspace file, read back as full paths. (Mono's SoapFormatter
			// reads the entries' enums as 0, so their document type is not compared here.)
			Assert.Equal(file, workspace.Filename);
			Assert.Equal(2, workspace.Configuration.Count);
			Assert.Equal(Path.Combine(dir, "sub", "a.i2cm"), workspace.Configuration[0].Filename);
			Assert.Equal(Path.Combine(dir, "b.i2ct"), workspace.Configuration[1].Filename);
		});
		Directory.Delete(dir, true);
	}

	[Fact]
	public void NewDocumentDialogOffersOnlyFunctionsWithAServiceContract()
	{
		OnSta(() =>
		{
			using (NewDocumentDialog dialog = new NewDocumentDialog())
			{
				Call(dialog, "OnLoad", EventArgs.Empty);
				try
				{
					TreeView tree = (TreeView) typeof(NewDocumentDialog).GetField("m_treeview", Private).GetValue(dialog);
					// The stand-in board is listed, but without any function: it has no contract.
					TreeNode board = tree.Nodes[0].Nodes[0];
					HardwareInfo info = (HardwareInfo) board.Tag;
					Assert.Equal(BoardType.DUMMY, info.BoardType);
					Assert.Empty(board.Nodes);
					Assert.Equal("Script", tree.Nodes[1].Nodes[0].Text);

					// A board with a master contract only is offered the master only.
					info = (HardwareInfo) info.Clone();
					info.ServiceContract.Master = DateTime.MaxValue;
					Call(dialog, "AddSubItem", info);
					TreeNode contracted = tree.Nodes[0].Nodes[1];
					Assert.Single(contracted.Nodes);
					Assert.Equal("Master", contracted.Nodes[0].Text);

					// A contract that ended before the date this version requires is expired: shown, not selectable.
					info = (HardwareInfo) info.Clone();
					info.ServiceContract.Master = info.RequiredServiceContract.AddDays(-1);
					Call(dialog, "AddSubItem", info);
					Assert.False((bool) Call(dialog, "IsNodeSelectable", tree.Nodes[0].Nodes[2].Nodes[0]));
				}
				finally
				{
					Call(dialog, "OnClosed", EventArgs.Empty);
				}
			}
		});
	}

	[Fact]
	public void ForwardedAndDroppedFilesOpenByTheirExtensionAndSaveAllWritesThem()
	{
		string dir = TempDir();
		string forwarded = Path.Combine(dir, "forwarded.cs"), dropped = Path.Combine(dir, "dropped.cs");
		File.WriteAllText(forwarded, "public class Script { public static void Main() { } }");
		File.WriteAllText(dropped, "public class Script { public static void Main() { } }");
		WithFramework((framework, workspace) =>
		{
			workspace.Filename = Path.Combine(dir, "w.i2cw");

			// The path as another instance sends it (InstanceCommunication.SendBuffer: WM_COPYDATA).
			byte[] path = Encoding.UTF8.GetBytes(forwarded);
			IntPtr data = Marshal.AllocHGlobal(path.Length), copy_data = Marshal.AllocHGlobal(3 * IntPtr.Size);
			try
			{
				Marshal.Copy(path, 0, data, path.Length);
				Marshal.WriteIntPtr(copy_data, 0, (IntPtr) typeof(InstanceCommunication).GetField("m_marker",
					BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
				Marshal.WriteInt32(copy_data, IntPtr.Size, path.Length);
				Marshal.WriteIntPtr(copy_data, 2 * IntPtr.Size, data);
				typeof(Framework).GetMethod("WndProc", Private).Invoke(framework,
					new object[] { Message.Create(IntPtr.Zero, 0x004A, IntPtr.Zero, copy_data) });
			}
			finally
			{
				Marshal.FreeHGlobal(data);
				Marshal.FreeHGlobal(copy_data);
			}
			Call(framework, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { dropped }),
				0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));

			// A C# source opens in a script window that is kept as the .i2cs file of the same name.
			Assert.Equal(2, workspace.Configuration.Count);
			Assert.All(workspace.Configuration, status => Assert.Equal(DocType.SCRIPT, status.DocType));
			Assert.Equal(Path.ChangeExtension(forwarded, ".i2cs"), workspace.Configuration[0].Filename);

			Call(framework, "HandleSaveAll");
			Assert.True(File.Exists(Path.ChangeExtension(forwarded, ".i2cs")));
			Assert.True(File.Exists(Path.ChangeExtension(dropped, ".i2cs")));
			Assert.True(File.Exists(workspace.Filename));
			Call(framework, "CloseAllFunctionWindows");
		});
		Directory.Delete(dir, true);
	}

	[Fact]
	public void QuestionAskedFromAWorkerReturnsTheAnswerGivenAfterAQuarterSecond()
	{
		OnSta(() =>
		{
			using (Form main = new Form())
			using (MessageBoxHandling boxes = MessageBoxHandling.Constructor(main))
			using (System.Windows.Forms.Timer answer_late = new System.Windows.Forms.Timer { Interval = 600 })
			{
				main.Show();
				DialogResult answer = DialogResult.Abort;
				Thread worker = new Thread(() => answer = boxes.MessageBoxShow("Go on?", "Question", MessageBoxButtons.YesNo));
				// The user answers Yes on the open box after 0.6 s.
				answer_late.Tick += (sender, e) =>
				{
					if (Application.OpenForms.Count < 2) return;
					answer_late.Stop();
					Application.OpenForms[Application.OpenForms.Count - 1].DialogResult = DialogResult.Yes;
				};
				answer_late.Start();
				worker.Start();
				while (worker.IsAlive)
				{
					Application.DoEvents();
					Thread.Sleep(20);
				}
				Assert.Equal(DialogResult.Yes, answer);
			}
		});
	}
}

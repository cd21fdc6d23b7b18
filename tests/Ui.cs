using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ServoConfig;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program as a user would, on the test's own thread: modal dialogs are answered from
/// a WinForms timer, whose Tick their modal loop runs, and replies are awaited by pumping events.
/// </summary>
static class Ui
{
	public static string Message;

	public static void WaitFor(Func<bool> done, int ms = 3000)
	{
		var watch = Stopwatch.StartNew();
		while (!done()) {
			Assert.True(watch.ElapsedMilliseconds < ms, "timed out");
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}

	/// <summary>
	/// Answers the next dialog of type name: fill, then its AcceptButton, or cancel.
	/// A MessageBox's text goes to Message.
	/// </summary>
	public static void Answer(string name, Action<Form> fill = null, bool cancel = false)
	{
		var timer = new System.Windows.Forms.Timer { Interval = 50 };
		timer.Tick += delegate {
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) {
				if (form.GetType().Name != name || !form.Visible)
					continue;
				timer.Dispose();
				if (fill != null)
					fill(form);
				if (name == "MessageBoxForm") {
					Message = (string)form.GetType().GetField("msgbox_text", Flags).GetValue(form);
					form.Close();
				}
				else
					((Button)(cancel ? form.CancelButton : form.AcceptButton)).PerformClick();
				return;
			}
		};
		timer.Start();
	}

	public static string AnswerMessage(Action action)
	{
		Message = null;
		Answer("MessageBoxForm");
		action();
		WaitFor(() => Message != null);
		return Message;
	}

	const System.Reflection.BindingFlags Flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;

	/// <summary>
	/// Starts the main window and answers the 通信设置 dialog it opens with the slave address,
	/// or cancels it when address is null; then waits for the connect attempt's end.
	/// </summary>
	public static MainWindow Start(string address = "1")
	{
		var main = new MainWindow();
		Answer("ComSet", form => ((ComSet)form).addrvalue.Text = address ?? "", address == null);
		main.Show();
		WaitFor(() => main.comSetDialog != null && !main.comSetDialog.Visible);
		if (address == "1" || address == "2")
			WaitFor(() => Status(main) != "驱动器未连接" && Status(main) != "正在连接驱动器");
		return main;
	}

	public static string Status(MainWindow main)
	{
		return main.Controls.OfType<StatusStrip>().Single().Items[1].Text;
	}

	/// <summary>
	/// The value of the named property of the window's serial port.
	/// </summary>
	public static T Port<T>(MainWindow main, string property)
	{
		object port = typeof(MainWindow).GetField("mscom", Flags).GetValue(main);
		return (T)port.GetType().GetProperty(property).GetValue(port);
	}

	public static bool PortOpen(MainWindow main)
	{
		return Port<bool>(main, "IsOpen");
	}

	/// <summary>
	/// Clicks the menu item at path (menu, item) or the toolbar button with that text or tooltip.
	/// </summary>
	public static void Click(MainWindow main, params string[] path)
	{
		ToolStripItem item;
		if (path.Length == 2)
			item = ((ToolStripMenuItem)main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == path[0])).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == path[1]);
		else
			item = main.Controls.OfType<ToolStrip>().Single(s => !(s is MenuStrip) && !(s is StatusStrip)).Items.Cast<ToolStripItem>().Single(i => i.Text == path[0] || i.ToolTipText == path[0]);
		item.PerformClick();
	}

	public static T Find<T>(Control parent, string name) where T : Control
	{
		return (T)parent.Controls.Find(name, true).Single();
	}

	public static IEnumerable<Control> All(Control parent)
	{
		return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
	}

	public static void ClickButton(Control parent, string text)
	{
		parent.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
	}

	/// <summary>
	/// Writes value to register through EditOne, as the user does, and waits for the reply.
	/// </summary>
	public static void WriteOne(MainWindow main, string register, string value)
	{
		Click(main, "读写单个寄存器");
		Find<TextBox>(main.EditOneDialog, "regAddr").Text = register;
		Find<TextBox>(main.EditOneDialog, "writeValue").Text = value;
		main.EditOneDialog.writestatus.Text = "";
		ClickButton(main.EditOneDialog, "写入");
		WaitFor(() => main.EditOneDialog.writestatus.Text == "写入参数成功");
	}

	public static string ReadOne(MainWindow main, string register)
	{
		Click(main, "读写单个寄存器");
		Find<TextBox>(main.EditOneDialog, "regAddr").Text = register;
		main.EditOneDialog.readstatus.Text = "";
		ClickButton(main.EditOneDialog, "读取");
		WaitFor(() => main.EditOneDialog.readstatus.Text == "读取参数成功");
		return main.EditOneDialog.RDecValue.Text;
	}
}

/// <summary>
/// Closes every window a test left open, so the next test starts alone.
/// </summary>
public abstract class UiTest : IDisposable
{
	public void Dispose()
	{
		foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			form.Close();
		Application.DoEvents();
	}
}

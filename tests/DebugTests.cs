/*
 * Writes through the jog-debug window, reads the values back through the single-register window,
 * and checks that no request starts while disconnected.
 */
using System.Windows.Forms;
using ServoConfig;
using Xunit;

public class DebugTests : UiTest
{
	/// <summary>
	/// Opens the window from its menu item, fills both fields, clicks write and waits for the busy
	/// flag to clear, so the next step sees the finished reply.
	/// </summary>
	static void Write(MainWindow main, string register, string value)
	{
		Ui.Click(main, "点动调试");
		Ui.Find<TextBox>(main.debugDialog, "debugAddr").Text = register;
		Ui.Find<TextBox>(main.debugDialog, "debugValue").Text = value;
		Ui.ClickButton(main.debugDialog, "写入");
		Assert.Equal("状态：正在写入......", main.debugDialog.debugSetStatus.Text);
		Ui.WaitFor(() => !main.isDoing);
	}

	[Fact]
	public void WritesShowWhichRegisterWasWritten()
	{
		var main = Ui.Start();
		Write(main, "98", "7");
		// Registers 98 and 99 produce different status texts, so each case is written once.
		Assert.Equal("状态：写入寄存器成功......", main.debugDialog.debugSetStatus.Text);
		Write(main, "99", "-5");
		Assert.Equal("状态：修改缓存成功......", main.debugDialog.debugSetStatus.Text);
		Assert.Equal("7", Ui.ReadOne(main, "98"));
		Assert.Equal("-5", Ui.ReadOne(main, "99"));
	}

	[Fact]
	public void NotConnectedSendsNothing()
	{
		var main = Ui.Start(null);
		Ui.Click(main, "点动调试");
		Assert.Equal("驱动器未连接", Ui.AnswerMessage(() => Ui.ClickButton(main.debugDialog, "写入")));
		// The tag still being Ignore shows that no request was started.
		Assert.Equal(KeyValue.Ignore, main.keyValue);
	}
}

/*
 * Writes and reads registers through the single-register window against a drive whose registers
 * all start at 0, and checks that invalid fields send nothing.
 */
using System.Threading;
using System.Windows.Forms;
using ServoConfig;
using Xunit;

public class EditOneTests : UiTest
{
	[Fact]
	public void WrittenValueIsReadBack()
	{
		var main = Ui.Start();
		Ui.WriteOne(main, "5", "300");
		int thread = 0;
		// Records which thread changes the label, since the reply arrives on a thread-pool thread
		// but must update the window on the UI thread.
		main.EditOneDialog.readstatus.TextChanged += delegate { thread = Thread.CurrentThread.ManagedThreadId; };
		Assert.Equal("300", Ui.ReadOne(main, "5"));
		Assert.Equal(Thread.CurrentThread.ManagedThreadId, thread);
		// The highest address and the lowest short value test the edges of both parses.
		Ui.WriteOne(main, "65535", "-32768");
		Assert.Equal("-32768", Ui.ReadOne(main, "65535"));
		// Register 6 was never written, so it still reads 0.
		Assert.Equal("0", Ui.ReadOne(main, "6"));
		Assert.False(main.isDoing);
	}

	[Fact]
	public void BadFieldsSendNothing()
	{
		var main = Ui.Start();
		Ui.Click(main, "读写单个寄存器");
		Assert.Equal("请输入合法的数字", Ui.AnswerMessage(() => Ui.ClickButton(main.EditOneDialog, "读取")));
		Ui.Find<TextBox>(main.EditOneDialog, "regAddr").Text = "5";
		// 40000 is above the short range, so the write is refused even though the address is
		// valid.
		Ui.Find<TextBox>(main.EditOneDialog, "writeValue").Text = "40000";
		Assert.Equal("请输入合法的数字", Ui.AnswerMessage(() => Ui.ClickButton(main.EditOneDialog, "写入")));
		Assert.Equal(KeyValue.Ignore, main.keyValue);
	}
}

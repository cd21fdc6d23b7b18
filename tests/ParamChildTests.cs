/*
 * Tests the parameter grid child. It reads every register from the drive, loads a .par file,
 * survives repeated read clicks, refuses to read while disconnected and times out when no reply
 * comes. Values are checked as text in the grid.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ServoConfig;
using Xunit;

public class ParamChildTests : UiTest
{
	/// <summary>
	/// The row index is the register number, and column 1 holds that register's value as a string.
	/// </summary>
	static string Value(MainWindow main, int register)
	{
		return (string)main.pChild.Controls.OfType<DataGridView>().Single().Rows[register].Cells[1].Value;
	}

	[Fact]
	public void ReadShowsTheDrivesValues()
	{
		var main = Ui.Start();
		// These writes go through the single-register dialog first, so the later read has non-zero
		// values to show; until then the grid still shows 0.
		Ui.WriteOne(main, "5", "300");
		Ui.WriteOne(main, "78", "-2");
		Ui.Click(main, "参数", "编辑参数");
		Assert.Equal("0", Value(main, 5));
		Ui.ClickButton(main.pChild, "读取参数");
		Ui.WaitFor(() => Value(main, 78) == "-2");
		Assert.Equal("300", Value(main, 5));
		Assert.Equal("0", Value(main, 0));
		Assert.Equal("读取参数成功", main.pChild.paramStaDis.Text);
		// A successful read must also stop the timeout timer.
		Assert.False(main.pChild.timer_readTimeOut.Enabled);
	}

	[Fact]
	public void OpenParShowsTheFilesValues()
	{
		var main = Ui.Start(null);
		var file = Path.Combine(Path.GetTempPath(), "servo-test.par");
		// Register r is stored at offsets 3+2r and 4+2r, high byte first, as the assertions
		// expect. 0x01,0x2C gives 300 for register 0, and 0xFF,0xFE read as signed 16-bit gives -2
		// for register 78, at offset 3+2*78=159.
		var bytes = new byte[163];
		bytes[3] = 0x01; bytes[4] = 0x2C;
		bytes[159] = 0xFF; bytes[160] = 0xFE;
		File.WriteAllBytes(file, bytes);
		// The open dialog is answered by typing the path into its editable combo box and then
		// accepting.
		Ui.Answer("DialogForm", form => Ui.All(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file);
		Ui.Click(main, "文件", "打开参数");
		Assert.Equal("300", Value(main, 0));
		Assert.Equal("-2", Value(main, 78));
		// A file that another program holds open for reading only opens too.
		File.WriteAllBytes(file, new byte[163]);
		using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read)) {
			Ui.Answer("DialogForm", form => Ui.All(form).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file);
			Ui.Click(main, "文件", "打开参数");
		}
		Assert.Equal("0", Value(main, 0));
	}

	[Fact]
	public void ReadClickedTwiceDropsTheBytesThatDoNotFit()
	{
		var main = Ui.Start();
		Ui.Click(main, "编辑参数");
		Ui.ClickButton(main.pChild, "读取参数");
		Ui.ClickButton(main.pChild, "读取参数");
		// After two quick clicks, the test waits for the exchange to end. No unread bytes may
		// remain on the port, and a third read must still succeed.
		Ui.WaitFor(() => !main.isDoing);
		Assert.Equal(0, Ui.Port<int>(main, "BytesToRead"));
		Ui.ClickButton(main.pChild, "读取参数");
		Ui.WaitFor(() => main.pChild.paramStaDis.Text == "读取参数成功");
	}

	[Fact]
	public void ReadWhileNotConnectedSendsNothing()
	{
		var main = Ui.Start(null);
		Ui.Click(main, "编辑参数");
		Assert.Equal("驱动器未连接", Ui.AnswerMessage(() => Ui.ClickButton(main.pChild, "读取参数")));
		// keyValue staying at Ignore shows that no request was started.
		Assert.Equal(KeyValue.Ignore, main.keyValue);
	}

	[Fact]
	public void ReadWithoutAnswerTimesOut()
	{
		var main = Ui.Start();
		// Changing the slave address after connecting leaves the read unanswered, so the timeout
		// path runs and must clear isDoing.
		main.slaveaddr = 2;
		Ui.Click(main, "编辑参数");
		Ui.ClickButton(main.pChild, "读取参数");
		Assert.Equal("正在读取参数...", main.pChild.paramStaDis.Text);
		Ui.WaitFor(() => main.pChild.paramStaDis.Text == "读取参数超时");
		Assert.False(main.isDoing);
	}
}

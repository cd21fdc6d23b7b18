/*
 * Drives the startup settings dialog through the Ui helper. Ui.Start enters the slave address, and
 * null cancels the dialog. Each case then checks the status text, the connection flag, the port
 * state or the message box text.
 */
using ServoConfig;
using Xunit;

public class ComSetTests : UiTest
{
	[Fact]
	public void WrongAddressTimesOut()
	{
		// The drive answers only slave 1, so address 2 gets no reply and the connection times out.
		var main = Ui.Start("2");
		Assert.Equal("驱动器连接超时,当前为离线模式...", Ui.Status(main));
		Assert.False(main.connect_flag);
	}

	[Fact]
	public void CancelDisposesDialogAndOpensNothing()
	{
		var main = Ui.Start(null);
		Assert.True(main.comSetDialog.IsDisposed);
		Assert.False(Ui.PortOpen(main));
	}

	[Fact]
	public void AddressThatIsNotANumberOpensNothing()
	{
		Ui.Message = null;
		Ui.Answer("MessageBoxForm");
		var main = Ui.Start("abc");
		Ui.WaitFor(() => Ui.Message != null);
		Assert.Equal("请输入合法的数字", Ui.Message);
		Assert.False(Ui.PortOpen(main));
	}

	[Fact]
	public void MissingPortFailsToOpen()
	{
		Ui.Message = null;
		Ui.Answer("MessageBoxForm");
		var main = new MainWindow();
		// COM9 is added to the list and selected; Open throws for any name that GetPortNames does
		// not return.
		Ui.Answer("ComSet", form => ((ComSet)form).cbPort.SelectedIndex = ((ComSet)form).cbPort.Items.Add("COM9"));
		main.Show();
		Ui.WaitFor(() => Ui.Message != null);
		Assert.Equal("串口打开失败", Ui.Message);
		Assert.False(Ui.PortOpen(main));
	}
}

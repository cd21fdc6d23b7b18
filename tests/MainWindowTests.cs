/*
 * Tests the main window through the Ui helpers: its startup menus and status, connecting through
 * the ComSet dialog, closing the port when the window closes, the three child arrangements of the
 * window menu, and the About dialog. Each test builds its own MainWindow, and UiTest's Dispose
 * closes whatever is left open.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ServoConfig;
using Xunit;

public class MainWindowTests : UiTest
{
	[Fact]
	public void StartOpensWindowThenComSetConnectsAndClosingClosesPort()
	{
		var main = new MainWindow();
		main.Show();
		Assert.Equal(new[] { "文件", "设置", "工具", "参数", "窗口", "说明" }, main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
		Assert.Equal("就绪", main.Controls.OfType<StatusStrip>().Single().Items[0].Text);
		Assert.Equal("驱动器未连接", Ui.Status(main));
		// No fill is given, so ComSet is accepted with its default address; connecting finishes
		// later, which is why the status is waited for rather than asserted.
		Ui.Answer("ComSet");
		Ui.WaitFor(() => Ui.Status(main) == "驱动器已连接,当前为在线模式...");
		Assert.True(main.connect_flag);
		Assert.True(Ui.PortOpen(main));
		main.Close();
		Assert.False(Ui.PortOpen(main));
	}

	[Fact]
	public void WindowMenuArrangesChildren()
	{
		var main = Ui.Start(null);
		Ui.Click(main, "编辑参数");
		Ui.Click(main, "点动调试");
		Ui.Click(main, "读写单个寄存器");
		Form[] children = { main.pChild, main.debugDialog, main.EditOneDialog };
		Assert.All(children, child => Assert.Same(main, child.MdiParent));
		Ui.Click(main, "窗口", "水平显示");
		// Horizontal tiling stacks the three children: each has its own Top and all share one
		// Left.
		Assert.Equal(3, children.Select(c => c.Top).Distinct().Count());
		Assert.Single(children.Select(c => c.Left).Distinct());
		Ui.Click(main, "窗口", "垂直显示");
		Assert.Equal(3, children.Select(c => c.Left).Distinct().Count());
		Assert.Single(children.Select(c => c.Top).Distinct());
		Ui.Click(main, "窗口", "重叠显示");
		Assert.Equal(3, children.Select(c => c.Location).Distinct().Count());
		// Cascading shifts each child by the same step on both axes, so Left minus Top is equal
		// for all three.
		Assert.Single(children.Select(c => c.Left - c.Top).Distinct());
	}

	[Fact]
	public void AboutOpensAndClosesOnOk()
	{
		var main = Ui.Start(null);
		Form shown = null;
		Ui.Answer("About", form => shown = form);
		Ui.Click(main, "说明", "关于...");
		Assert.Equal("关于", shown.Text);
		Assert.Contains(shown.Controls.Cast<Control>(), c => c.Text == "开环调试软件V1.2");
		Assert.Equal("确定", ((Button)shown.AcceptButton).Text);
		// The answer timer clicked AcceptButton, so the dialog must already be hidden when Click
		// returns.
		Assert.False(shown.Visible);
	}
}

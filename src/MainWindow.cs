/*
 * Runs an MDI main window that talks to a drive over a serial port with Modbus RTU-style frames.
 * Each request goes out through sendData, which stamps the slave address, appends a CRC and
 * records in keyValue which reply is expected. Replies arrive in onReceive, which copies bytes
 * into the matching fixed-size buffer and, once the expected count is reached, updates the status
 * text of this window or of a child window. On load, a one-shot timer opens the port settings
 * dialog. After the port opens, a second one-shot timer sends a connect request, and a third
 * reports a timeout unless the reply stops it first.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace ServoConfig
{
	/// <summary>
	/// Names the reply onReceive is waiting for: sendData sets it, and onReceive sets it back to
	/// Ignore once a frame completes. Only Connect, Readpa, ReadOne, WriteOne and WriteDebug read
	/// bytes. For the other values the bytes stay in the port buffer until the next sendData
	/// discards them.
	/// </summary>
	public enum KeyValue
	{
		Ignore,
		Connect,
		Readsta,
		Writep3,
		Readp3,
		Readpa,
		ReadOne,
		Writepa,
		WriteOne,
		WriteDebug,
	}
	public class MainWindow : System.Windows.Forms.Form
	{
		public ParamChild pChild;
		public ComSet comSetDialog;
		public Debug debugDialog;
		public EditOne EditOneDialog;

		/// <summary>
		/// One port object is reused across settings changes: comFunc closes it, changes its
		/// settings and reopens it, and MainWindow_Load hooks DataReceived once.
		/// </summary>
		private SerialPort mscom = new SerialPort();

		public short slaveaddr = 0;
		public bool isDoing = false;
		public bool connect_flag = false;
		
		public KeyValue keyValue = KeyValue.Ignore;
		
		/// <summary>
		/// Next write position in the buffer of the pending reply; sendData resets it to 0 so each
		/// new request fills its buffer from the front.
		/// </summary>
		public int rcvIndex = 0;
		
		/// <summary>
		/// Holds a whole read reply: 3 header bytes, then 79 registers of 2 bytes each with the
		/// high byte first, then 2 CRC bytes, so 3 + 158 + 2 = 163. A .par file is read into it
		/// with the same layout.
		/// </summary>
		public byte[] readpa_rcv = new byte[163];
		public byte[] connect_rcv = new byte[6];
		
		/// <summary>
		/// Request templates without CRC. Byte 1 is the Modbus function code, 0x03 for read and
		/// 0x10 for write. sendData overwrites byte 0 with slaveaddr in place on every send.
		/// </summary>
		public byte[] connect_send = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x00 };
		public byte[] readone_send = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01 };
		public byte[] writeone_send = { 0x01, 0x10, 0x00, 0x00, 0x00, 0x01, 0x02, 0x00, 0x00 };

		/// <summary>
		/// Reply sizes: a one-register read returns address, function, byte count, two data bytes
		/// and two CRC bytes (7), and a write returns address, function, register, count and CRC
		/// (8).
		/// </summary>
		public byte[] readone_rcv = new byte[7];
		public byte[] writeone_rcv = new byte[8];

		System.Windows.Forms.Timer timer_comSet = new System.Windows.Forms.Timer();
		System.Windows.Forms.Timer timer_connect = new System.Windows.Forms.Timer();
		System.Windows.Forms.Timer timer_connect_check = new System.Windows.Forms.Timer();

		private System.Windows.Forms.MenuStrip mainMenu;
		private System.Windows.Forms.ToolStripMenuItem file;
		private System.Windows.Forms.ToolStripMenuItem openParamFile;
		private System.Windows.Forms.ToolStripMenuItem openOthers;
		private System.Windows.Forms.ToolStripMenuItem setting;
		private System.Windows.Forms.ToolStripMenuItem language;
		private System.Windows.Forms.ToolStripMenuItem tool;
		private System.Windows.Forms.ToolStripMenuItem stateMonitor;
		private System.Windows.Forms.ToolStripMenuItem errorInfo;
		private System.Windows.Forms.ToolStripMenuItem parameter;
		private System.Windows.Forms.ToolStripMenuItem editParam;
		private System.Windows.Forms.ToolStripMenuItem oneKeySet;
		private System.Windows.Forms.ToolStripMenuItem window;
		private System.Windows.Forms.ToolStripMenuItem overlapView;
		private System.Windows.Forms.ToolStripMenuItem horizontalView;
		private System.Windows.Forms.ToolStripMenuItem verticalView;
		private System.Windows.Forms.ToolStripMenuItem description;
		private System.Windows.Forms.ToolStripMenuItem instruction;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem softwareInstruction;
		private System.Windows.Forms.ToolStripMenuItem contactUs;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem about;
		private System.Windows.Forms.ToolStrip mainTool;
		private System.Windows.Forms.OpenFileDialog openParamDialog;
		private System.Windows.Forms.StatusStrip mainStatus;
		private System.Windows.Forms.ToolStripStatusLabel mainStatuslab1;
		private System.Windows.Forms.ToolStripStatusLabel mainStatuslab2;
		private System.Windows.Forms.ToolStripMenuItem comSet;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripButton toolComset;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolEditparam;
		private System.Windows.Forms.ToolStripButton toolOpenfile;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton Debug;
		private System.Windows.Forms.ToolStripButton ReadWriteSingle;
		private System.ComponentModel.IContainer components = null;

		public MainWindow()
		{	
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		private void about_Click(object sender, System.EventArgs e)
		{
			About aboutDialog = new About();
			aboutDialog.ShowDialog();
		}
		/// <summary>
		/// Sets up three WinForms timers that tick on the UI thread: comSet fires once 100 ms after
		/// load, connect is a 500 ms one-shot started after the port opens, and connect_check is a
		/// 1000 ms timeout started by connectDrive.
		/// </summary>
		private void initTimer()
		{
			this.timer_comSet.Interval = 100;
			this.timer_comSet.Tick += new EventHandler(openComSet);
			this.timer_comSet.Enabled = true;

			this.timer_connect.Tick += new EventHandler(connectDrive);
			this.timer_connect.Interval = 500;
			this.timer_connect.Enabled = false;

			this.timer_connect_check.Tick += new EventHandler(connectCheck);
			this.timer_connect_check.Interval = 1000;
			this.timer_connect_check.Enabled = false;
		}
		/// <summary>
		/// Default register values copied into readpa_rcv by MainWindow_Load; all zero unless
		/// filled before the form loads.
		/// </summary>
		public short[] initValue = new short[79];
		/// <summary>
		/// Runs only if the Connect branch of onReceive has not stopped timer_connect_check within
		/// 1000 ms; it stops itself so the offline message is set once.
		/// </summary>
		private void connectCheck(object sender, EventArgs e)
		{
			this.mainStatuslab2.Text = "驱动器连接超时,当前为离线模式...";
			this.timer_connect_check.Stop();
		}
		/// <summary>
		/// Stops its own timer so the connect request goes out once per comFunc, then arms the
		/// timeout that a completed connect reply cancels.
		/// </summary>
		private void connectDrive(object sender, EventArgs e)
		{
			sendData(connect_send, KeyValue.Connect);	
			this.mainStatuslab2.Text = "正在连接驱动器";

			this.timer_connect.Stop();
			this.timer_connect_check.Start();			
		}
		/// <summary>
		/// Shows the port settings dialog modally and, on OK, reconfigures and reopens the port
		/// before scheduling a connect attempt. The port is closed first because SerialPort does
		/// not allow PortName to change while open. On Cancel the dialog is disposed, so the next
		/// call builds a fresh one; on OK it is kept and reopens with the last choices.
		/// </summary>
		public void comFunc()
		{
			if (this.comSetDialog == null || this.comSetDialog.IsDisposed)
				this.comSetDialog = new ComSet();

			if (this.comSetDialog.ShowDialog() == DialogResult.OK) {
				if (mscom.IsOpen) {
					this.mscom.Close();
				}
				this.connect_flag = false;
				this.mscom.PortName = (string)this.comSetDialog.cbPort.SelectedItem;
				this.mscom.BaudRate = Convert.ToInt32(this.comSetDialog.cbBaud.SelectedItem);
				this.mscom.DataBits = Convert.ToInt32(this.comSetDialog.cbData.SelectedItem);
				// An index outside 0 to 2, such as -1 when nothing is selected, leaves the
				// previous parity; the stop bits switch below works the same way.
				switch (this.comSetDialog.cbParity.SelectedIndex) {
					case 0: mscom.Parity = Parity.Even; break;
					case 1: mscom.Parity = Parity.Odd; break;
					case 2: mscom.Parity = Parity.None; break;
				}
				switch (this.comSetDialog.cbStop.SelectedIndex) {
					case 0: mscom.StopBits = StopBits.One; break;
					case 1: mscom.StopBits = StopBits.OnePointFive; break;
					case 2: mscom.StopBits = StopBits.Two; break;
				}
				
				// A non-numeric address stops here with the port already closed, and TryParse
				// leaves slaveaddr at 0, so no connect is tried until the dialog is confirmed
				// again.
				if (!short.TryParse(this.comSetDialog.addrvalue.Text, out slaveaddr)) {
					MessageBox.Show("请输入合法的数字");
				}
				else {
					if (!mscom.IsOpen) {
						try {
							this.mscom.Open();
						} catch {
							MessageBox.Show("串口打开失败");
							return;
						}
					}
					this.timer_connect.Start();//尝试连接驱动器
				}
			}
				
			else {
				this.comSetDialog.Dispose();			
			}
		}
		private void openComSet(object sender, EventArgs e)
		{
			// Disabled before the modal dialog opens, because ShowDialog keeps pumping messages
			// and the timer would otherwise tick again and open another dialog.
			this.timer_comSet.Enabled = false;
			this.comFunc();
		}
		private void MainWindow_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (this.mscom.IsOpen) {
				this.mscom.Close();
			}
		}
		private void MainWindow_Load(object sender, System.EventArgs e)
		{
			initTimer();

			// A threshold of 1 raises DataReceived as soon as any byte arrives, so one reply
			// usually comes over several events and is accumulated with rcvIndex.
			mscom.ReceivedBytesThreshold = 1;
			mscom.ReadBufferSize = 1024;
			mscom.WriteBufferSize = 1024;	
			mscom.DataReceived += new SerialDataReceivedEventHandler(onReceive);	
			this.timer_comSet.Enabled = true;

			byte lowvalue, highvalue;
			// Stores each default high byte first at offset 3 + 2i, matching a read reply: 0x0102
			// at i = 0 puts 0x01 in readpa_rcv[3] and 0x02 in readpa_rcv[4].
			for (int i = 0; i < 79; i++) {
				lowvalue = (byte)initValue[i];
				highvalue = (byte)(initValue[i] >> 8);
				readpa_rcv[3 + i * 2] = highvalue;
				readpa_rcv[4 + i * 2] = lowvalue;
			}
		}
		/// <summary>
		/// Computes the Modbus CRC-16 over every byte. It starts at 0xFFFF and XORs in each byte,
		/// then shifts right eight times, XORing 0xA001 whenever the bit shifted out is 1. An empty
		/// array returns 0xFFFF.
		/// </summary>
		private ushort crc_Result(byte[] array)
		{
			ushort crcValue = 0xFFFF;
			for (int i = 0; i < array.Length; i++) {
				crcValue = (ushort)(crcValue ^ array[i]);
				for (int j = 0; j < 8; j++) {
					if ((crcValue & 0x01) != 0) {
						crcValue = (ushort)(crcValue >> 1);
						crcValue = (ushort)(crcValue ^ 0xA001);
					}
					else {
						crcValue = (ushort)(crcValue >> 1);
					}
				}
			}
			return crcValue;
		}
		public void sendData(byte[] arr, KeyValue key)
		{
			// Drops leftover bytes, including replies to keys that onReceive does not read, so the
			// new reply starts at index 0 of its buffer.
			mscom.DiscardInBuffer();
			
			keyValue = key;
			rcvIndex = 0;
			// The cast keeps only the low byte of the address, so 300 would go out as 44.
			arr[0] = (byte)slaveaddr;
			ushort crcValue = crc_Result(arr);//生成16位CRC检验数据

			int len = arr.Length + 2;
			byte[] buffer = new byte[len];

			for (int i = 0; i < arr.Length; i++) {
				buffer[i] = arr[i];
			}
			// Appends the CRC low byte first: a CRC of 0x1234 ends the frame with 0x34 then 0x12.
			for (int i = 0; i < 2; i++) {
				byte lowValue = (byte)crcValue;
				buffer[len - 2 + i] = lowValue;
				crcValue = (ushort)(crcValue >> 8);
			}
			mscom.Write(buffer, 0, len);
		}
		/// <summary>
		/// Collects reply bytes into the buffer chosen by keyValue, at rcvIndex, until the expected
		/// frame length is reached. The request is finished only at an exact count, so a longer or
		/// shorter reply never completes it: bytes that would run past the buffer are dropped.
		/// The port raises it on its own thread, so it passes itself to the window's thread, where
		/// the controls are updated.
		/// </summary>
		private void onReceive(System.Object sender, EventArgs e)
		{
			if (this.InvokeRequired) {
				this.BeginInvoke(new EventHandler(onReceive), sender, e);
				return;
			}
			int num = mscom.BytesToRead;
			short setValue=0;
			switch (keyValue) {
				case KeyValue.Ignore: break;
				case KeyValue.Readpa: {
					if (rcvIndex + num > readpa_rcv.Length) { mscom.DiscardInBuffer(); break; }
					mscom.Read(readpa_rcv, rcvIndex, num);
					rcvIndex += num;
					// On completion, control passes to the parameter window: its read timeout is
					// stopped and reloadData is called on the now full buffer.
					if (rcvIndex == 163) {
						rcvIndex = 0;
						keyValue = KeyValue.Ignore;
						this.pChild.timer_readTimeOut.Stop();
						this.isDoing = false;
						this.pChild.paramStaDis.Text = "读取参数成功";
						this.pChild.reloadData();
					}
				} break;
				case KeyValue.Writepa: break;
				case KeyValue.Writep3: break;
				case KeyValue.Readsta: break;
				case KeyValue.Readp3: break;
				case KeyValue.Connect: {
					if (rcvIndex + num > connect_rcv.Length) { mscom.DiscardInBuffer(); break; }
					mscom.Read(connect_rcv, rcvIndex, num);
					rcvIndex += num;
					// Completes when 5 bytes have arrived and sets connect_flag. rcvIndex is left
					// as is here and is zeroed by the next sendData.
					if (rcvIndex == 5) {
						connect_flag = true;
						this.timer_connect_check.Stop();
						this.mainStatuslab2.Text = "驱动器已连接,当前为在线模式...";
						keyValue = KeyValue.Ignore;
					}
				} break;
				case KeyValue.ReadOne: {
					if (rcvIndex + num > readone_rcv.Length) { mscom.DiscardInBuffer(); break; }
					mscom.Read(readone_rcv, rcvIndex, num);
					rcvIndex += num;
					if (rcvIndex == 7) {
						rcvIndex = 0;
						keyValue = KeyValue.Ignore;
						this.isDoing = false;
						// Builds a signed value with the high byte first: bytes 0xFF and 0x38 give
						// 0xFF38, shown as -200.
						setValue |= readone_rcv[3]; setValue <<= 8;
						setValue |= readone_rcv[4];
						this.EditOneDialog.RDecValue.Text = setValue.ToString();
						this.EditOneDialog.readstatus.Text = "读取参数成功";
					}
				} break;
				case KeyValue.WriteOne: {
					if (rcvIndex + num > writeone_rcv.Length) { mscom.DiscardInBuffer(); break; }
					mscom.Read(writeone_rcv, rcvIndex, num);
					rcvIndex += num;
					if (rcvIndex == 8) {
						rcvIndex = 0;
						keyValue = KeyValue.Ignore;
						this.isDoing = false;
						this.EditOneDialog.writestatus.Text = "写入参数成功";
					}
				} break;
				case KeyValue.WriteDebug: {
					if (rcvIndex + num > this.debugDialog.debugreceive.Length) { mscom.DiscardInBuffer(); break; }
					mscom.Read(this.debugDialog.debugreceive, rcvIndex, num);
					rcvIndex += num;
					if (rcvIndex == 8) {
						rcvIndex = 0;
						keyValue = KeyValue.Ignore;
						this.isDoing = false;
						// Byte 3 of the 8-byte reply selects which of the two status messages is
						// shown.
						if (this.debugDialog.debugreceive[3] == 0x62)
							this.debugDialog.debugSetStatus.Text = "状态：写入寄存器成功......";
						else
							this.debugDialog.debugSetStatus.Text = "状态：修改缓存成功......";
					}
				} break;
			}
		}
		/// <summary>
		/// Recomputes the crc_Result CRC over all but the last two bytes and compares it with those
		/// bytes read low byte first, so a frame ending 0x34 0x12 matches 0x1234. An array shorter
		/// than two bytes throws IndexOutOfRangeException.
		/// </summary>
		private bool crc_Check(byte[] array)
		{
			ushort crcValue = 0xFFFF;
			//CRC校验数据
			for (int i = 0; i < array.Length - 2; i++) {
				crcValue = (ushort)(crcValue ^ array[i]);
				for (int j = 0; j < 8; j++) {
					if ((crcValue & 0x01) != 0) {
						crcValue = (ushort)(crcValue >> 1);
						crcValue = (ushort)(crcValue ^ 0xA001);
					}
					else {
						crcValue = (ushort)(crcValue >> 1);
					}
				}
			}
			//与接收的CRC校验数据比较（低字节在前）
			return (crcValue == (array[array.Length - 1] * 256 + array[array.Length - 2]));
		}
		/// <summary>
		/// Keeps a single parameter window: a new one is built only when none exists or the last
		/// one was disposed; otherwise the open one is brought forward.
		/// </summary>
		private void editParam_Click(object sender, System.EventArgs e)
		{
			if (pChild == null || pChild.IsDisposed) {
				pChild = new ParamChild(this);
				pChild.Show();
			}
			else {
				pChild.Activate();
			}
		}
		/// <summary>
		/// Loads a saved parameter frame into readpa_rcv. For a short file ReadBytes returns fewer
		/// bytes, so only that many leading bytes are replaced and the rest keep their old values.
		/// Bytes past 163 are ignored.
		/// </summary>
		private void openParamFile_Click(object sender, System.EventArgs e)
		{
			openParamDialog.Filter = "打开参数(*.par)|*.par";
			if (openParamDialog.ShowDialog() == DialogResult.OK) {
				using (System.IO.FileStream fs = new System.IO.FileStream(openParamDialog.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
					System.IO.BinaryReader br = new System.IO.BinaryReader(fs); 
					br.ReadBytes(163).CopyTo(readpa_rcv, 0);
					br.Close();
					fs.Close();
				}
				if (pChild == null || pChild.IsDisposed) {
					pChild = new ParamChild(this);
					pChild.Show();
					pChild.reloadData();
				}
				else {
					pChild.reloadData();
				}
			}
		}
		private void horizontalView_Click(object sender, System.EventArgs e)
		{
			LayoutMdi(MdiLayout.TileHorizontal);
		}

		private void verticalView_Click(object sender, System.EventArgs e)
		{
			LayoutMdi(MdiLayout.TileVertical);
		}

		private void overlapView_Click(object sender, System.EventArgs e)
		{
			LayoutMdi(MdiLayout.Cascade);
		}

		private void comSet_Click(object sender, System.EventArgs e)
		{
			this.comFunc();
		}
		/// <summary>
		/// Same single-window rule as editParam_Click, applied to the debug window.
		/// </summary>
		private void Debug_Click(object sender, System.EventArgs e)
		{
			if (debugDialog == null || debugDialog.IsDisposed) {
				debugDialog = new Debug(this);
				debugDialog.Show();
			}
			else {
				debugDialog.Activate();
			}
		}

		/// <summary>
		/// Same single-window rule, applied to the single-register read and write window.
		/// </summary>
		private void ReadWriteSingle_Click(object sender, System.EventArgs e)
		{
			if (EditOneDialog == null || EditOneDialog.IsDisposed) {
				EditOneDialog = new EditOne(this);
				EditOneDialog.Show();
			}
			else {
				EditOneDialog.Activate();
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
			this.mainMenu = new System.Windows.Forms.MenuStrip();
			this.file = new System.Windows.Forms.ToolStripMenuItem();
			this.openParamFile = new System.Windows.Forms.ToolStripMenuItem();
			this.openOthers = new System.Windows.Forms.ToolStripMenuItem();
			this.setting = new System.Windows.Forms.ToolStripMenuItem();
			this.comSet = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.language = new System.Windows.Forms.ToolStripMenuItem();
			this.tool = new System.Windows.Forms.ToolStripMenuItem();
			this.stateMonitor = new System.Windows.Forms.ToolStripMenuItem();
			this.errorInfo = new System.Windows.Forms.ToolStripMenuItem();
			this.parameter = new System.Windows.Forms.ToolStripMenuItem();
			this.editParam = new System.Windows.Forms.ToolStripMenuItem();
			this.oneKeySet = new System.Windows.Forms.ToolStripMenuItem();
			this.window = new System.Windows.Forms.ToolStripMenuItem();
			this.overlapView = new System.Windows.Forms.ToolStripMenuItem();
			this.horizontalView = new System.Windows.Forms.ToolStripMenuItem();
			this.verticalView = new System.Windows.Forms.ToolStripMenuItem();
			this.description = new System.Windows.Forms.ToolStripMenuItem();
			this.instruction = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.softwareInstruction = new System.Windows.Forms.ToolStripMenuItem();
			this.contactUs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.about = new System.Windows.Forms.ToolStripMenuItem();
			this.mainTool = new System.Windows.Forms.ToolStrip();
			this.toolComset = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolOpenfile = new System.Windows.Forms.ToolStripButton();
			this.toolEditparam = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.Debug = new System.Windows.Forms.ToolStripButton();
			this.ReadWriteSingle = new System.Windows.Forms.ToolStripButton();
			this.openParamDialog = new System.Windows.Forms.OpenFileDialog();
			this.mainStatus = new System.Windows.Forms.StatusStrip();
			this.mainStatuslab1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.mainStatuslab2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.mainMenu.SuspendLayout();
			this.mainTool.SuspendLayout();
			this.mainStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.file,
            this.setting,
            this.tool,
            this.parameter,
            this.window,
            this.description});
			this.mainMenu.Location = new System.Drawing.Point(0, 0);
			this.mainMenu.Name = "mainMenu";
			this.mainMenu.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
			this.mainMenu.Size = new System.Drawing.Size(1023, 28);
			this.mainMenu.TabIndex = 0;
			this.mainMenu.Text = "主菜单";
			// 
			// file
			// 
			this.file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openParamFile,
            this.openOthers});
			this.file.Name = "file";
			this.file.Size = new System.Drawing.Size(51, 24);
			this.file.Text = "文件";
			// 
			// openParamFile
			// 
			this.openParamFile.Name = "openParamFile";
			this.openParamFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			this.openParamFile.Size = new System.Drawing.Size(193, 24);
			this.openParamFile.Text = "打开参数";
			this.openParamFile.Click += new System.EventHandler(this.openParamFile_Click);
			// 
			// openOthers
			// 
			this.openOthers.Enabled = false;
			this.openOthers.Name = "openOthers";
			this.openOthers.Size = new System.Drawing.Size(193, 24);
			this.openOthers.Text = "打开其他";
			// 
			// setting
			// 
			this.setting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.comSet,
            this.toolStripMenuItem4,
            this.language});
			this.setting.Name = "setting";
			this.setting.Size = new System.Drawing.Size(51, 24);
			this.setting.Text = "设置";
			// 
			// comSet
			// 
			this.comSet.Name = "comSet";
			this.comSet.Size = new System.Drawing.Size(138, 24);
			this.comSet.Text = "通信设置";
			this.comSet.Click += new System.EventHandler(this.comSet_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(135, 6);
			// 
			// language
			// 
			this.language.Enabled = false;
			this.language.Name = "language";
			this.language.Size = new System.Drawing.Size(138, 24);
			this.language.Text = "语言";
			// 
			// tool
			// 
			this.tool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stateMonitor,
            this.errorInfo});
			this.tool.Name = "tool";
			this.tool.Size = new System.Drawing.Size(51, 24);
			this.tool.Text = "工具";
			// 
			// stateMonitor
			// 
			this.stateMonitor.Name = "stateMonitor";
			this.stateMonitor.Size = new System.Drawing.Size(138, 24);
			// 
			// errorInfo
			// 
			this.errorInfo.Enabled = false;
			this.errorInfo.Name = "errorInfo";
			this.errorInfo.Size = new System.Drawing.Size(138, 24);
			this.errorInfo.Text = "报警信息";
			// 
			// parameter
			// 
			this.parameter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editParam,
            this.oneKeySet});
			this.parameter.Name = "parameter";
			this.parameter.Size = new System.Drawing.Size(51, 24);
			this.parameter.Text = "参数";
			// 
			// editParam
			// 
			this.editParam.Name = "editParam";
			this.editParam.Size = new System.Drawing.Size(168, 24);
			this.editParam.Text = "编辑参数";
			this.editParam.Click += new System.EventHandler(this.editParam_Click);
			// 
			// oneKeySet
			// 
			this.oneKeySet.Enabled = false;
			this.oneKeySet.Name = "oneKeySet";
			this.oneKeySet.Size = new System.Drawing.Size(168, 24);
			this.oneKeySet.Text = "一键设置模式";
			// 
			// window
			// 
			this.window.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.overlapView,
            this.horizontalView,
            this.verticalView});
			this.window.Name = "window";
			this.window.Size = new System.Drawing.Size(51, 24);
			this.window.Text = "窗口";
			// 
			// overlapView
			// 
			this.overlapView.Name = "overlapView";
			this.overlapView.Size = new System.Drawing.Size(138, 24);
			this.overlapView.Text = "重叠显示";
			this.overlapView.Click += new System.EventHandler(this.overlapView_Click);
			// 
			// horizontalView
			// 
			this.horizontalView.Name = "horizontalView";
			this.horizontalView.Size = new System.Drawing.Size(138, 24);
			this.horizontalView.Text = "水平显示";
			this.horizontalView.Click += new System.EventHandler(this.horizontalView_Click);
			// 
			// verticalView
			// 
			this.verticalView.Name = "verticalView";
			this.verticalView.Size = new System.Drawing.Size(138, 24);
			this.verticalView.Text = "垂直显示";
			this.verticalView.Click += new System.EventHandler(this.verticalView_Click);
			// 
			// description
			// 
			this.description.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.instruction,
            this.toolStripMenuItem2,
            this.softwareInstruction,
            this.contactUs,
            this.toolStripMenuItem3,
            this.about});
			this.description.Name = "description";
			this.description.Size = new System.Drawing.Size(51, 24);
			this.description.Text = "说明";
			// 
			// instruction
			// 
			this.instruction.Enabled = false;
			this.instruction.Name = "instruction";
			this.instruction.Size = new System.Drawing.Size(168, 24);
			this.instruction.Text = "驱动器说明书";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(165, 6);
			// 
			// softwareInstruction
			// 
			this.softwareInstruction.Enabled = false;
			this.softwareInstruction.Name = "softwareInstruction";
			this.softwareInstruction.Size = new System.Drawing.Size(168, 24);
			this.softwareInstruction.Text = "软件操作手册";
			// 
			// contactUs
			// 
			this.contactUs.Enabled = false;
			this.contactUs.Name = "contactUs";
			this.contactUs.Size = new System.Drawing.Size(168, 24);
			this.contactUs.Text = "联系我们";
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(165, 6);
			// 
			// about
			// 
			this.about.Name = "about";
			this.about.Size = new System.Drawing.Size(168, 24);
			this.about.Text = "关于...";
			this.about.Click += new System.EventHandler(this.about_Click);
			// 
			// mainTool
			// 
			this.mainTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolComset,
            this.toolStripSeparator1,
            this.toolOpenfile,
            this.toolEditparam,
            this.toolStripSeparator2,
            this.Debug,
            this.ReadWriteSingle});
			this.mainTool.Location = new System.Drawing.Point(0, 28);
			this.mainTool.Name = "mainTool";
			this.mainTool.Size = new System.Drawing.Size(1023, 25);
			this.mainTool.TabIndex = 1;
			this.mainTool.Text = "主工具栏";
			// 
			// toolComset
			// 
			this.toolComset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolComset.Image = global::ServoConfig.Properties.Resources.Network_Drive;
			this.toolComset.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolComset.Name = "toolComset";
			this.toolComset.Size = new System.Drawing.Size(23, 22);
			this.toolComset.Text = "通信设置";
			this.toolComset.Click += new System.EventHandler(this.comSet_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolOpenfile
			// 
			this.toolOpenfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolOpenfile.Image = global::ServoConfig.Properties.Resources.Open;
			this.toolOpenfile.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolOpenfile.Name = "toolOpenfile";
			this.toolOpenfile.Size = new System.Drawing.Size(23, 22);
			this.toolOpenfile.Text = "打开参数";
			this.toolOpenfile.Click += new System.EventHandler(this.openParamFile_Click);
			// 
			// toolEditparam
			// 
			this.toolEditparam.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolEditparam.Image = global::ServoConfig.Properties.Resources.ARROW;
			this.toolEditparam.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolEditparam.Name = "toolEditparam";
			this.toolEditparam.Size = new System.Drawing.Size(23, 22);
			this.toolEditparam.Text = "编辑参数";
			this.toolEditparam.Click += new System.EventHandler(this.editParam_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// Debug
			// 
			this.Debug.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Debug.Image = ((System.Drawing.Image)(resources.GetObject("Debug.Image")));
			this.Debug.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.Debug.Name = "Debug";
			this.Debug.Size = new System.Drawing.Size(23, 22);
			this.Debug.Text = "toolStripButton1";
			this.Debug.ToolTipText = "点动调试";
			this.Debug.Click += new System.EventHandler(this.Debug_Click);
			// 
			// ReadWriteSingle
			// 
			this.ReadWriteSingle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ReadWriteSingle.Image = ((System.Drawing.Image)(resources.GetObject("ReadWriteSingle.Image")));
			this.ReadWriteSingle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ReadWriteSingle.Name = "ReadWriteSingle";
			this.ReadWriteSingle.Size = new System.Drawing.Size(23, 22);
			this.ReadWriteSingle.Text = "ReadWriteSingle";
			this.ReadWriteSingle.ToolTipText = "读写单个寄存器";
			this.ReadWriteSingle.Click += new System.EventHandler(this.ReadWriteSingle_Click);
			// 
			// openParamDialog
			// 
			this.openParamDialog.FileName = "openfile";
			// 
			// mainStatus
			// 
			this.mainStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainStatuslab1,
            this.mainStatuslab2});
			this.mainStatus.Location = new System.Drawing.Point(0, 677);
			this.mainStatus.Name = "mainStatus";
			this.mainStatus.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
			this.mainStatus.Size = new System.Drawing.Size(1023, 25);
			this.mainStatus.TabIndex = 3;
			this.mainStatus.Text = "主状态栏";
			// 
			// mainStatuslab1
			// 
			this.mainStatuslab1.Name = "mainStatuslab1";
			this.mainStatuslab1.Size = new System.Drawing.Size(39, 20);
			this.mainStatuslab1.Text = "就绪";
			// 
			// mainStatuslab2
			// 
			this.mainStatuslab2.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
			this.mainStatuslab2.Name = "mainStatuslab2";
			this.mainStatuslab2.Size = new System.Drawing.Size(99, 20);
			this.mainStatuslab2.Text = "驱动器未连接";
			// 
			// MainWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1023, 702);
			this.Controls.Add(this.mainStatus);
			this.Controls.Add(this.mainTool);
			this.Controls.Add(this.mainMenu);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.mainMenu;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "MainWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "开环调试软件V1.2";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
			this.Load += new System.EventHandler(this.MainWindow_Load);
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.mainTool.ResumeLayout(false);
			this.mainTool.PerformLayout();
			this.mainStatus.ResumeLayout(false);
			this.mainStatus.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

/*
 * A child window that reads or writes one register by number. Its two static helpers check the
 * text fields and patch the address and value bytes into the main window's shared request frames,
 * readone_send and writeone_send. Each button then marks main busy and sends the patched frame
 * with a KeyValue tag for the kind of request. Debug shares writeone_send through setWriteOne, so
 * the fields from the last call stay in that frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ServoConfig
{
	/// <summary>
	/// Reads and writes one register. MainWindow.onReceive finishes both requests.
	/// </summary>
	public class EditOne : System.Windows.Forms.Form
	{
		private MainWindow main;

		/// <summary>
		/// Read-only, because only the reply handling fills it.
		/// </summary>
		public System.Windows.Forms.TextBox RDecValue;
		public System.Windows.Forms.Label readstatus;
		public System.Windows.Forms.Label writestatus;
		private System.Windows.Forms.Label labAddr;
		private System.Windows.Forms.TextBox regAddr;
		private System.Windows.Forms.Button readOne;
		private System.Windows.Forms.Label labValue;
		private System.Windows.Forms.TextBox writeValue;
		private System.Windows.Forms.Button writeOne;

		public EditOne(MainWindow main)
		{
			InitializeComponent();
			this.main = main;
			this.MdiParent = main;
		}
		/// <summary>
		/// Nothing may be sent while the drive is not connected or the address is not a number
		/// from 0 to 65535: a message says so and it returns false. Otherwise the address goes
		/// into bytes 2 and 3 of frame, high byte first.
		/// </summary>
		internal static bool setAddress(MainWindow main, string addrText, byte[] frame)
		{
			ushort addr;
			// The connection check comes first, so a disconnected drive gets that message even
			// when the address text is also invalid.
			if (!main.connect_flag) {
				MessageBox.Show("驱动器未连接");
				return false;
			}
			// ushort.TryParse rejects empty text, negatives and anything above 65535, so the
			// address fits in two bytes.
			if (!ushort.TryParse(addrText, out addr)) {
				MessageBox.Show("请输入合法的数字");
				return false;
			}
			// For example, address 300 is 0x012C and goes in as 0x01 then 0x2C.
			frame[2] = (byte)(addr >> 8);
			frame[3] = (byte)addr;
			return true;
		}
		/// <summary>
		/// The checks of setAddress, and the value, a signed 16-bit number, into bytes 7 and 8 of
		/// main.writeone_send, high byte first.
		/// </summary>
		internal static bool setWriteOne(MainWindow main, string addrText, string valueText)
		{
			short value;
			if (!setAddress(main, addrText, main.writeone_send))
				return false;
			// The range is -32768 to 32767, so 40000 fails here, after the address has already
			// been written into writeone_send.
			if (!short.TryParse(valueText, out value)) {
				MessageBox.Show("请输入合法的数字");
				return false;
			}
			// For example, -5 is 0xFFFB, giving 0xFF then 0xFB; the byte casts keep only the low 8
			// bits of each part.
			main.writeone_send[7] = (byte)(value >> 8);
			main.writeone_send[8] = (byte)value;
			return true;
		}
		private void readOne_Click(object sender, System.EventArgs e)
		{
			if (setAddress(main, this.regAddr.Text, main.readone_send)) {
				this.readstatus.Text = "正在读取...";
				main.isDoing = true;
				main.sendData(main.readone_send, KeyValue.ReadOne);
			}
		}
		private void writeOne_Click(object sender, System.EventArgs e)
		{
			if (setWriteOne(main, this.regAddr.Text, this.writeValue.Text)) {
				this.writestatus.Text = "正在写入...";
				main.isDoing = true;
				main.sendData(main.writeone_send, KeyValue.WriteOne);
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labAddr = new System.Windows.Forms.Label();
			this.regAddr = new System.Windows.Forms.TextBox();
			this.readOne = new System.Windows.Forms.Button();
			this.RDecValue = new System.Windows.Forms.TextBox();
			this.readstatus = new System.Windows.Forms.Label();
			this.labValue = new System.Windows.Forms.Label();
			this.writeValue = new System.Windows.Forms.TextBox();
			this.writeOne = new System.Windows.Forms.Button();
			this.writestatus = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labAddr
			// 
			this.labAddr.Location = new System.Drawing.Point(15, 18);
			this.labAddr.Name = "labAddr";
			this.labAddr.Size = new System.Drawing.Size(80, 20);
			this.labAddr.Text = "寄存器地址";
			// 
			// regAddr
			// 
			this.regAddr.Location = new System.Drawing.Point(100, 15);
			this.regAddr.Name = "regAddr";
			this.regAddr.Size = new System.Drawing.Size(100, 25);
			this.regAddr.TabIndex = 0;
			// 
			// readOne
			// 
			this.readOne.Location = new System.Drawing.Point(15, 55);
			this.readOne.Name = "readOne";
			this.readOne.Size = new System.Drawing.Size(80, 28);
			this.readOne.TabIndex = 1;
			this.readOne.Text = "读取";
			this.readOne.Click += new System.EventHandler(this.readOne_Click);
			// 
			// RDecValue
			// 
			this.RDecValue.Location = new System.Drawing.Point(100, 57);
			this.RDecValue.Name = "RDecValue";
			this.RDecValue.ReadOnly = true;
			this.RDecValue.Size = new System.Drawing.Size(100, 25);
			this.RDecValue.TabIndex = 2;
			// 
			// readstatus
			// 
			this.readstatus.Location = new System.Drawing.Point(210, 60);
			this.readstatus.Name = "readstatus";
			this.readstatus.Size = new System.Drawing.Size(120, 20);
			// 
			// labValue
			// 
			this.labValue.Location = new System.Drawing.Point(15, 100);
			this.labValue.Name = "labValue";
			this.labValue.Size = new System.Drawing.Size(80, 20);
			this.labValue.Text = "写入值";
			// 
			// writeValue
			// 
			this.writeValue.Location = new System.Drawing.Point(100, 97);
			this.writeValue.Name = "writeValue";
			this.writeValue.Size = new System.Drawing.Size(100, 25);
			this.writeValue.TabIndex = 3;
			// 
			// writeOne
			// 
			this.writeOne.Location = new System.Drawing.Point(15, 135);
			this.writeOne.Name = "writeOne";
			this.writeOne.Size = new System.Drawing.Size(80, 28);
			this.writeOne.TabIndex = 4;
			this.writeOne.Text = "写入";
			this.writeOne.Click += new System.EventHandler(this.writeOne_Click);
			// 
			// writestatus
			// 
			this.writestatus.Location = new System.Drawing.Point(100, 140);
			this.writestatus.Name = "writestatus";
			this.writestatus.Size = new System.Drawing.Size(120, 20);
			// 
			// EditOne
			// 
			this.ClientSize = new System.Drawing.Size(340, 180);
			this.Controls.Add(this.labAddr);
			this.Controls.Add(this.regAddr);
			this.Controls.Add(this.readOne);
			this.Controls.Add(this.RDecValue);
			this.Controls.Add(this.readstatus);
			this.Controls.Add(this.labValue);
			this.Controls.Add(this.writeValue);
			this.Controls.Add(this.writeOne);
			this.Controls.Add(this.writestatus);
			this.Name = "EditOne";
			this.Text = "读写单个寄存器";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

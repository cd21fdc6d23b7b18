/*
 * A child window of the main window that writes one signed 16-bit value to one register. On a
 * click, EditOne.setWriteOne checks the fields and patches them into main.writeone_send, which is
 * the frame EditOne also uses. Only then is main marked busy and that frame sent with the
 * KeyValue.WriteDebug tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ServoConfig
{
	/// <summary>
	/// The jog-debug window: writes one register. MainWindow.onReceive collects the reply into
	/// debugreceive and shows the result in debugSetStatus.
	/// </summary>
	public class Debug : System.Windows.Forms.Form
	{
		private MainWindow main;

		/// <summary>
		/// Eight bytes is the length of a reply to a register write: address, function, start,
		/// count and a two-byte CRC.
		/// </summary>
		public byte[] debugreceive = new byte[8];
		public System.Windows.Forms.Label debugSetStatus;
		private System.Windows.Forms.Label labAddr;
		private System.Windows.Forms.TextBox debugAddr;
		private System.Windows.Forms.Label labValue;
		private System.Windows.Forms.TextBox debugValue;
		private System.Windows.Forms.Button debugWrite;

		public Debug(MainWindow main)
		{
			InitializeComponent();
			this.main = main;
			this.MdiParent = main;
		}
		private void debugWrite_Click(object sender, System.EventArgs e)
		{
			// When a check fails, setWriteOne has already shown its message, and nothing is sent;
			// the status text and the busy flag stay as they were.
			if (EditOne.setWriteOne(main, this.debugAddr.Text, this.debugValue.Text)) {
				this.debugSetStatus.Text = "状态：正在写入......";
				// The flag is set before sending, so it is already true when the reply arrives;
				// the tests wait for it to turn false again.
				main.isDoing = true;
				main.sendData(main.writeone_send, KeyValue.WriteDebug);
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
			this.debugAddr = new System.Windows.Forms.TextBox();
			this.labValue = new System.Windows.Forms.Label();
			this.debugValue = new System.Windows.Forms.TextBox();
			this.debugWrite = new System.Windows.Forms.Button();
			this.debugSetStatus = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labAddr
			// 
			this.labAddr.Location = new System.Drawing.Point(15, 18);
			this.labAddr.Name = "labAddr";
			this.labAddr.Size = new System.Drawing.Size(80, 20);
			this.labAddr.Text = "寄存器地址";
			// 
			// debugAddr
			// 
			this.debugAddr.Location = new System.Drawing.Point(100, 15);
			this.debugAddr.Name = "debugAddr";
			this.debugAddr.Size = new System.Drawing.Size(100, 25);
			this.debugAddr.TabIndex = 0;
			// 
			// labValue
			// 
			this.labValue.Location = new System.Drawing.Point(15, 55);
			this.labValue.Name = "labValue";
			this.labValue.Size = new System.Drawing.Size(80, 20);
			this.labValue.Text = "写入值";
			// 
			// debugValue
			// 
			this.debugValue.Location = new System.Drawing.Point(100, 52);
			this.debugValue.Name = "debugValue";
			this.debugValue.Size = new System.Drawing.Size(100, 25);
			this.debugValue.TabIndex = 1;
			// 
			// debugWrite
			// 
			this.debugWrite.Location = new System.Drawing.Point(15, 90);
			this.debugWrite.Name = "debugWrite";
			this.debugWrite.Size = new System.Drawing.Size(80, 28);
			this.debugWrite.TabIndex = 2;
			this.debugWrite.Text = "写入";
			this.debugWrite.Click += new System.EventHandler(this.debugWrite_Click);
			// 
			// debugSetStatus
			// 
			this.debugSetStatus.Location = new System.Drawing.Point(15, 130);
			this.debugSetStatus.Name = "debugSetStatus";
			this.debugSetStatus.Size = new System.Drawing.Size(300, 20);
			this.debugSetStatus.Text = "状态：";
			// 
			// Debug
			// 
			this.ClientSize = new System.Drawing.Size(340, 165);
			this.Controls.Add(this.labAddr);
			this.Controls.Add(this.debugAddr);
			this.Controls.Add(this.labValue);
			this.Controls.Add(this.debugValue);
			this.Controls.Add(this.debugWrite);
			this.Controls.Add(this.debugSetStatus);
			this.Name = "Debug";
			this.Text = "点动调试";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

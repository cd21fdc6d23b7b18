/*
 * Collects the serial settings and the slave address for the caller. The constructor fills the
 * drop-down lists with the port names the system reports and with fixed baud, data-bit, parity and
 * stop-bit choices. The caller reads the public controls once the dialog closes. Both buttons
 * close it through their DialogResult, and Enter and Escape map to OK and Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace ServoConfig
{
	/// <summary>
	/// The port settings dialog. MainWindow.comFunc reads the selections when it closes with OK.
	/// </summary>
	public class ComSet : System.Windows.Forms.Form
	{
		public System.Windows.Forms.ComboBox cbPort;
		public System.Windows.Forms.ComboBox cbBaud;
		public System.Windows.Forms.ComboBox cbData;
		public System.Windows.Forms.ComboBox cbParity;
		public System.Windows.Forms.ComboBox cbStop;
		/// <summary>
		/// Free text that starts as 1; this dialog never checks it, so a value that is not a number
		/// reaches the caller unchanged.
		/// </summary>
		public System.Windows.Forms.TextBox addrvalue;
		private System.Windows.Forms.Label labPort;
		private System.Windows.Forms.Label labBaud;
		private System.Windows.Forms.Label labData;
		private System.Windows.Forms.Label labParity;
		private System.Windows.Forms.Label labStop;
		private System.Windows.Forms.Label labAddr;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;

		public ComSet()
		{
			InitializeComponent();
			// The lists are filled here, with the port, 9600 baud, 8 data bits, no parity and
			// 1 stop bit selected.
			this.cbPort.Items.AddRange(SerialPort.GetPortNames());
			// Setting SelectedIndex to 0 on an empty list would throw, so when no port is found
			// the port list is left with no selection.
			if (this.cbPort.Items.Count > 0)
				this.cbPort.SelectedIndex = 0;
			this.cbBaud.Items.AddRange(new object[] { "4800", "9600", "19200", "38400", "57600", "115200" });
			// Indexes count from the first item added, so 1 picks 9600; changing a list's contents
			// means checking its default index too.
			this.cbBaud.SelectedIndex = 1;
			this.cbData.Items.AddRange(new object[] { "7", "8" });
			this.cbData.SelectedIndex = 1;
			this.cbParity.Items.AddRange(new object[] { "偶校验", "奇校验", "无校验" });
			this.cbParity.SelectedIndex = 2;
			this.cbStop.Items.AddRange(new object[] { "1", "1.5", "2" });
			this.cbStop.SelectedIndex = 0;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labPort = new System.Windows.Forms.Label();
			this.labBaud = new System.Windows.Forms.Label();
			this.labData = new System.Windows.Forms.Label();
			this.labParity = new System.Windows.Forms.Label();
			this.labStop = new System.Windows.Forms.Label();
			this.labAddr = new System.Windows.Forms.Label();
			this.cbPort = new System.Windows.Forms.ComboBox();
			this.cbBaud = new System.Windows.Forms.ComboBox();
			this.cbData = new System.Windows.Forms.ComboBox();
			this.cbParity = new System.Windows.Forms.ComboBox();
			this.cbStop = new System.Windows.Forms.ComboBox();
			this.addrvalue = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labPort
			// 
			this.labPort.Location = new System.Drawing.Point(20, 23);
			this.labPort.Name = "labPort";
			this.labPort.Size = new System.Drawing.Size(70, 20);
			this.labPort.Text = "串口";
			// 
			// labBaud
			// 
			this.labBaud.Location = new System.Drawing.Point(20, 58);
			this.labBaud.Name = "labBaud";
			this.labBaud.Size = new System.Drawing.Size(70, 20);
			this.labBaud.Text = "波特率";
			// 
			// labData
			// 
			this.labData.Location = new System.Drawing.Point(20, 93);
			this.labData.Name = "labData";
			this.labData.Size = new System.Drawing.Size(70, 20);
			this.labData.Text = "数据位";
			// 
			// labParity
			// 
			this.labParity.Location = new System.Drawing.Point(20, 128);
			this.labParity.Name = "labParity";
			this.labParity.Size = new System.Drawing.Size(70, 20);
			this.labParity.Text = "校验位";
			// 
			// labStop
			// 
			this.labStop.Location = new System.Drawing.Point(20, 163);
			this.labStop.Name = "labStop";
			this.labStop.Size = new System.Drawing.Size(70, 20);
			this.labStop.Text = "停止位";
			// 
			// labAddr
			// 
			this.labAddr.Location = new System.Drawing.Point(20, 198);
			this.labAddr.Name = "labAddr";
			this.labAddr.Size = new System.Drawing.Size(70, 20);
			this.labAddr.Text = "从站地址";
			// 
			// cbPort
			// 
			this.cbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPort.Location = new System.Drawing.Point(100, 20);
			this.cbPort.Name = "cbPort";
			this.cbPort.Size = new System.Drawing.Size(140, 23);
			this.cbPort.TabIndex = 0;
			// 
			// cbBaud
			// 
			this.cbBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBaud.Location = new System.Drawing.Point(100, 55);
			this.cbBaud.Name = "cbBaud";
			this.cbBaud.Size = new System.Drawing.Size(140, 23);
			this.cbBaud.TabIndex = 1;
			// 
			// cbData
			// 
			this.cbData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbData.Location = new System.Drawing.Point(100, 90);
			this.cbData.Name = "cbData";
			this.cbData.Size = new System.Drawing.Size(140, 23);
			this.cbData.TabIndex = 2;
			// 
			// cbParity
			// 
			this.cbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbParity.Location = new System.Drawing.Point(100, 125);
			this.cbParity.Name = "cbParity";
			this.cbParity.Size = new System.Drawing.Size(140, 23);
			this.cbParity.TabIndex = 3;
			// 
			// cbStop
			// 
			this.cbStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStop.Location = new System.Drawing.Point(100, 160);
			this.cbStop.Name = "cbStop";
			this.cbStop.Size = new System.Drawing.Size(140, 23);
			this.cbStop.TabIndex = 4;
			// 
			// addrvalue
			// 
			this.addrvalue.Location = new System.Drawing.Point(100, 195);
			this.addrvalue.Name = "addrvalue";
			this.addrvalue.Size = new System.Drawing.Size(140, 25);
			this.addrvalue.TabIndex = 5;
			this.addrvalue.Text = "1";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(40, 240);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(80, 28);
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "确定";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(150, 240);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 28);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "取消";
			// 
			// ComSet
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(270, 290);
			this.Controls.Add(this.labPort);
			this.Controls.Add(this.labBaud);
			this.Controls.Add(this.labData);
			this.Controls.Add(this.labParity);
			this.Controls.Add(this.labStop);
			this.Controls.Add(this.labAddr);
			this.Controls.Add(this.cbPort);
			this.Controls.Add(this.cbBaud);
			this.Controls.Add(this.cbData);
			this.Controls.Add(this.cbParity);
			this.Controls.Add(this.cbStop);
			this.Controls.Add(this.addrvalue);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ComSet";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "通信设置";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

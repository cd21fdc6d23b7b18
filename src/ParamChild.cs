/*
 * A child window that lists 79 parameters and reads them with a timeout. The constructor makes one
 * row per parameter and fills the values from main.readpa_rcv. The button sends a read of 0x4F
 * (79) registers from address 0, tagged KeyValue.Readpa, and starts a one-second timer. If the
 * timer ticks first, it stops, clears main's busy flag and reports a timeout. reloadData redraws
 * the grid from the shared buffer whenever it is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ServoConfig
{
	/// <summary>
	/// Shows the 79 parameters held in MainWindow.readpa_rcv, read from the drive or from a .par file.
	/// </summary>
	public class ParamChild : System.Windows.Forms.Form
	{
		private MainWindow main;

		public System.Windows.Forms.Timer timer_readTimeOut;
		public System.Windows.Forms.Label paramStaDis;
		private System.Windows.Forms.Button readParam;
		private System.Windows.Forms.DataGridView paramGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn colNum;
		private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
		private System.ComponentModel.IContainer components = null;

		public ParamChild(MainWindow main)
		{
			InitializeComponent();
			this.main = main;
			this.MdiParent = main;
			// The rows must exist before reloadData, because it writes to Rows[i] and does not add
			// rows.
			for (int i = 0; i < 79; i++) {
				this.paramGrid.Rows.Add(i.ToString(), "");
			}
			reloadData();
		}
		/// <summary>
		/// Shows the 79 words of readpa_rcv, word i high byte first at 3 + 2i.
		/// </summary>
		public void reloadData()
		{
			for (int i = 0; i < 79; i++) {
				// Bytes 0 to 2 of a reply are the address, function and byte count, so word 0 is
				// at bytes 3 and 4. For example, 0xFF and 0xFE show as -2 because of the cast to
				// short.
				short value = (short)(main.readpa_rcv[3 + i * 2] << 8 | main.readpa_rcv[4 + i * 2]);
				this.paramGrid.Rows[i].Cells[1].Value = value.ToString();
			}
		}
		private void readParam_Click(object sender, System.EventArgs e)
		{
			if (!main.connect_flag) {
				MessageBox.Show("驱动器未连接");
				return;
			}
			main.isDoing = true;
			this.paramStaDis.Text = "正在读取参数...";
			// The timeout starts before the request, so a fast reply can stop it.
			this.timer_readTimeOut.Start();
			// Slave 1, function 3, start 0x0000, count 0x004F, matching the 79 rows.
			main.sendData(new byte[] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x4F }, KeyValue.Readpa);
		}
		private void timer_readTimeOut_Tick(object sender, System.EventArgs e)
		{
			// Stopping first makes the timeout fire only once per request, one second after it was
			// sent.
			this.timer_readTimeOut.Stop();
			main.isDoing = false;
			this.paramStaDis.Text = "读取参数超时";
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
			this.components = new System.ComponentModel.Container();
			this.timer_readTimeOut = new System.Windows.Forms.Timer(this.components);
			this.readParam = new System.Windows.Forms.Button();
			this.paramStaDis = new System.Windows.Forms.Label();
			this.paramGrid = new System.Windows.Forms.DataGridView();
			this.colNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.paramGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// timer_readTimeOut
			// 
			this.timer_readTimeOut.Interval = 1000;
			this.timer_readTimeOut.Tick += new System.EventHandler(this.timer_readTimeOut_Tick);
			// 
			// readParam
			// 
			this.readParam.Location = new System.Drawing.Point(12, 10);
			this.readParam.Name = "readParam";
			this.readParam.Size = new System.Drawing.Size(100, 28);
			this.readParam.TabIndex = 0;
			this.readParam.Text = "读取参数";
			this.readParam.Click += new System.EventHandler(this.readParam_Click);
			// 
			// paramStaDis
			// 
			this.paramStaDis.Location = new System.Drawing.Point(130, 15);
			this.paramStaDis.Name = "paramStaDis";
			this.paramStaDis.Size = new System.Drawing.Size(200, 20);
			this.paramStaDis.Text = "就绪";
			// 
			// paramGrid
			// 
			this.paramGrid.AllowUserToAddRows = false;
			this.paramGrid.AllowUserToDeleteRows = false;
			this.paramGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.paramGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.paramGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNum,
            this.colValue});
			this.paramGrid.Location = new System.Drawing.Point(12, 48);
			this.paramGrid.Name = "paramGrid";
			this.paramGrid.ReadOnly = true;
			this.paramGrid.RowHeadersVisible = false;
			this.paramGrid.Size = new System.Drawing.Size(316, 400);
			this.paramGrid.TabIndex = 1;
			// 
			// colNum
			// 
			this.colNum.HeaderText = "参数号";
			this.colNum.Name = "colNum";
			// 
			// colValue
			// 
			this.colValue.HeaderText = "参数值";
			this.colValue.Name = "colValue";
			// 
			// ParamChild
			// 
			this.ClientSize = new System.Drawing.Size(340, 460);
			this.Controls.Add(this.readParam);
			this.Controls.Add(this.paramStaDis);
			this.Controls.Add(this.paramGrid);
			this.Name = "ParamChild";
			this.Text = "编辑参数";
			((System.ComponentModel.ISupportInitialize)(this.paramGrid)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}

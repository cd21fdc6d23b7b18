/*
 * A fixed-size dialog with one label and one OK button; the button's DialogResult and AcceptButton
 * close it with OK on a click or Enter, centred over its parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ServoConfig
{
	/// <summary>
	/// The About box shown from 说明 → 关于...
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labName;
		private System.Windows.Forms.Button btnOk;

		public About()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labName = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labName
			// 
			this.labName.Location = new System.Drawing.Point(20, 25);
			this.labName.Name = "labName";
			this.labName.Size = new System.Drawing.Size(240, 25);
			this.labName.Text = "开环调试软件V1.2";
			this.labName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(100, 70);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(80, 28);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "确定";
			// 
			// About
			// 
			this.AcceptButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(280, 120);
			this.Controls.Add(this.labName);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "关于";
			this.ResumeLayout(false);
		}
		#endregion
	}
}

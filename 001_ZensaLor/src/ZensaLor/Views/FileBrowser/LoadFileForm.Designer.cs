namespace ZensaLor.Views.FileBrowser
{
	partial class LoadFileForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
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
			this.openFileRadioGroup = new System.Windows.Forms.GroupBox();
			this.btnOpen = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tabPerFileOption = new System.Windows.Forms.RadioButton();
			this.singleTabOption = new System.Windows.Forms.RadioButton();
			this.openFileRadioGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// openFileRadioGroup
			// 
			this.openFileRadioGroup.Controls.Add(this.tabPerFileOption);
			this.openFileRadioGroup.Controls.Add(this.singleTabOption);
			this.openFileRadioGroup.Location = new System.Drawing.Point(6, 3);
			this.openFileRadioGroup.Name = "openFileRadioGroup";
			this.openFileRadioGroup.Size = new System.Drawing.Size(245, 47);
			this.openFileRadioGroup.TabIndex = 0;
			this.openFileRadioGroup.TabStop = false;
			// 
			// btnOpen
			// 
			this.btnOpen.Location = new System.Drawing.Point(95, 56);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(75, 23);
			this.btnOpen.TabIndex = 10;
			this.btnOpen.Text = "Open";
			this.btnOpen.Click += new System.EventHandler(this.OpenClick);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(176, 56);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "Cancel";
			// 
			// tabPerFileOption
			// 
			this.tabPerFileOption.AutoSize = true;
			this.tabPerFileOption.Checked = true;
			this.tabPerFileOption.Location = new System.Drawing.Point(15, 17);
			this.tabPerFileOption.Margin = new System.Windows.Forms.Padding(2);
			this.tabPerFileOption.Name = "singleTabOption";
			this.tabPerFileOption.Size = new System.Drawing.Size(82, 17);
			this.tabPerFileOption.TabIndex = 32;
			this.tabPerFileOption.TabStop = true;
			this.tabPerFileOption.Text = "Tab Per File";
			this.tabPerFileOption.UseVisualStyleBackColor = true;
			// 
			// singleTabOption
			// 
			this.singleTabOption.AutoSize = true;
			this.singleTabOption.Location = new System.Drawing.Point(111, 18);
			this.singleTabOption.Margin = new System.Windows.Forms.Padding(2);
			this.singleTabOption.Name = "tabPerFileOption";
			this.singleTabOption.Size = new System.Drawing.Size(101, 17);
			this.singleTabOption.TabIndex = 31;
			this.singleTabOption.Text = "Single Tab";
			this.singleTabOption.UseVisualStyleBackColor = true;
			// 
			// OpenFilesForm
			// 
			this.AcceptButton = this.btnOpen;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(267, 87);
			this.Controls.Add(this.openFileRadioGroup);
			this.Controls.Add(this.btnOpen);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OpenFilesForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Open File";
			this.openFileRadioGroup.ResumeLayout(false);
			this.openFileRadioGroup.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox openFileRadioGroup;
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.RadioButton tabPerFileOption;
		private System.Windows.Forms.RadioButton singleTabOption;
	}
}

/*
 * Dockable window that shows a statistics report as RTF, with toolbar buttons to save, print and
 * choose how many values to list. The StatisticsReportContent created in the constructor
 * subscribes to RefreshRequested and reads MaxEntries, so each drop-down choice re-renders the
 * report through DisplayRtf. Saving maps the dialog's filter index to a file type and hands the
 * export to that content.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZensaLor.Core;
using ZensaLor.Properties;
using ZensaLor.Views.Report;

internal sealed class ReportWindow : DockableView
{
	private readonly StatisticsReportContent report;
	public event EventHandler RefreshRequested;

	/// <summary>
	/// Starts at 20, matching the item checked in the designer; -1 is stored when the chosen item's
	/// text is not an integer.
	/// </summary>
	private int valueTop = 20;

	public int MaxEntries => this.valueTop;

	public ReportWindow(AppContext context, StatisticsQueryResults results)
		: base(context, null)
	{
		this.InitializeComponent();

		this.Text = StringResolver.LookupString(63682) + results.Query.MessageCollection.Name + StringResolver.LookupString(63710);
		this.TabIcon = Resources.Report_16x16;

		// Created last because its constructor immediately reads MaxEntries and renders into
		// textBox through DisplayRtf.
		this.report = new StatisticsReportContent(this, results);
	}

	public override ConfigurableBase Host => this.report;

	public void DisplayRtf(string rtf)
	{
		this.textBox.Rtf = rtf;
		// Leaves the caret at the start with nothing selected.
		this.textBox.Select(0, 0);
	}

	private void OnValueTopChanged(object sender, EventArgs e)
	{
		var item = (ToolStripMenuItem)sender;
		// Keeps only the clicked item checked.
		foreach (ToolStripMenuItem valueTop in this.b_valueTop.DropDownItems)
			valueTop.Checked = valueTop == item;

		// On failure, TryParse writes 0 into the field, and the next line then sets it to -1.
		// StatisticsReportContent treats any value of 0 or below as no limit.
		if (!int.TryParse(item.Text, out this.valueTop))
			this.valueTop = -1;

		this.RefreshRequested?.Invoke(this, EventArgs.Empty);
	}

	private void OnSaveButtonClicked(object sender, EventArgs e)
	{
		var saveDialog = new SaveFileDialog {Filter = StringResolver.LookupString(63708)};
		if (saveDialog.ShowDialog(this) != DialogResult.OK)
			return;

		FileType fileType;
		// FilterIndex is 1-based: 2 gives Rtf, 3 gives Tsv, and 1 or any other index falls back to
		// Txt.
		switch (saveDialog.FilterIndex)
		{
			case 2:
				fileType = FileType.Rtf;
				break;
			case 3:
				fileType = FileType.Tsv;
				break;
			default:
				fileType = FileType.Txt;
				break;
		}

		this.report.ExportReport(saveDialog.FileName, fileType);
	}

	private void OnPrintButtonClicked(object sender, EventArgs e)
	{
		this.textBox.Print();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
			this.components.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private IContainer components;

	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.tsp_toolStrip = new System.Windows.Forms.ToolStrip();
		this.b_save = new System.Windows.Forms.ToolStripButton();
		this.b_print = new System.Windows.Forms.ToolStripButton();
		this.b_valueTop = new System.Windows.Forms.ToolStripDropDownButton();
		this.textBox = new RtfTextBox();
		var valueItem1 = new System.Windows.Forms.ToolStripMenuItem();
		var valueItem2 = new System.Windows.Forms.ToolStripMenuItem();
		var valueItem3 = new System.Windows.Forms.ToolStripMenuItem();
		var valueItem4 = new System.Windows.Forms.ToolStripMenuItem();
		var valueItem5 = new System.Windows.Forms.ToolStripMenuItem();
		var valueItem6 = new System.Windows.Forms.ToolStripMenuItem();
		var valueItem7 = new System.Windows.Forms.ToolStripMenuItem();
		this.tsp_toolStrip.SuspendLayout();
		this.SuspendLayout();

		//
		// tsp_toolStrip
		//
		this.tsp_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.tsp_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.b_save,
			this.b_print,
			this.b_valueTop
		});
		this.tsp_toolStrip.Location = new System.Drawing.Point(0, 0);
		this.tsp_toolStrip.Name = StringResolver.LookupString(42866);
		this.tsp_toolStrip.Size = new System.Drawing.Size(649, 25);
		this.tsp_toolStrip.TabIndex = 0;
		this.tsp_toolStrip.Text = StringResolver.LookupString(42866);
		//
		// b_save
		//
		this.b_save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
		this.b_save.Image = global::ZensaLor.Properties.Resources.save16;
		this.b_save.Name = "b_save";
		this.b_save.Size = new System.Drawing.Size(23, 22);
		this.b_save.Text = "Save as...";
		this.b_save.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
		this.b_save.Click += new System.EventHandler(this.OnSaveButtonClicked);
		//
		// b_print
		//
		this.b_print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
		this.b_print.Image = global::ZensaLor.Properties.Resources.Printer_16x16;
		this.b_print.Name = "b_print";
		this.b_print.Size = new System.Drawing.Size(23, 22);
		this.b_print.Text = "Print";
		this.b_print.Click += new System.EventHandler(this.OnPrintButtonClicked);
		//
		// b_valueTop
		//
		this.b_valueTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
		this.b_valueTop.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			valueItem1,
			valueItem2,
			valueItem3,
			valueItem4,
			valueItem5,
			valueItem6,
			valueItem7
		});
		this.b_valueTop.Image = global::ZensaLor.Properties.Resources.Numbering_16x16;
		this.b_valueTop.Name = "b_valueTop";
		this.b_valueTop.Size = new System.Drawing.Size(29, 22);
		this.b_valueTop.Text = "Value Count";
		//
		// textBox
		//
		this.textBox.BackColor = System.Drawing.SystemColors.Window;
		this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this.textBox.Location = new System.Drawing.Point(0, 25);
		this.textBox.Name = "textBox";
		this.textBox.ReadOnly = true;
		this.textBox.Size = new System.Drawing.Size(649, 499);
		this.textBox.TabIndex = 1;
		this.textBox.Text = "";
		this.textBox.WordWrap = false;
		//
		// valueItem1
		//
		valueItem1.Name = StringResolver.LookupString(63591);
		valueItem1.Size = new System.Drawing.Size(128, 22);
		valueItem1.Text = StringResolver.LookupString(63604);
		valueItem1.Click += new System.EventHandler(this.OnValueTopChanged);
		//
		// valueItem2
		//
		valueItem2.Name = StringResolver.LookupString(63602);
		valueItem2.Size = new System.Drawing.Size(128, 22);
		valueItem2.Text = StringResolver.LookupString(63567);
		valueItem2.Click += new System.EventHandler(this.OnValueTopChanged);
		//
		// valueItem3
		//
		valueItem3.Name = StringResolver.LookupString(63565);
		valueItem3.Size = new System.Drawing.Size(128, 22);
		valueItem3.Text = StringResolver.LookupString(63578);
		valueItem3.Click += new System.EventHandler(this.OnValueTopChanged);
		//
		// valueItem4
		//
		valueItem4.Checked = true;
		valueItem4.CheckState = System.Windows.Forms.CheckState.Checked;
		valueItem4.Name = StringResolver.LookupString(63576);
		valueItem4.Size = new System.Drawing.Size(128, 22);
		valueItem4.Text = StringResolver.LookupString(63541);
		valueItem4.Click += new System.EventHandler(this.OnValueTopChanged);
		//
		// valueItem5
		//
		valueItem5.Name = StringResolver.LookupString(63538);
		valueItem5.Size = new System.Drawing.Size(128, 22);
		valueItem5.Text = StringResolver.LookupString(63503);
		valueItem5.Click += new System.EventHandler(this.OnValueTopChanged);
		//
		// valueItem6
		//
		valueItem6.Name = StringResolver.LookupString(63500);
		valueItem6.Size = new System.Drawing.Size(128, 22);
		valueItem6.Text = StringResolver.LookupString(63513);
		valueItem6.Click += new System.EventHandler(this.OnValueTopChanged);
		//
		// valueItem7
		//
		valueItem7.Name = StringResolver.LookupString(63974);
		valueItem7.Size = new System.Drawing.Size(128, 22);
		valueItem7.Text = StringResolver.LookupString(63995);
		valueItem7.Click += new System.EventHandler(this.OnValueTopChanged);
		//
		// ReportWindow
		//
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(649, 524);
		this.Controls.Add(this.textBox);
		this.Controls.Add(this.tsp_toolStrip);
		this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
			((byte)(0)));
		this.MinimumSize = new System.Drawing.Size(100, 100);
		this.Name = "ReportView";
		this.tsp_toolStrip.ResumeLayout(false);
		this.tsp_toolStrip.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private System.Windows.Forms.ToolStrip tsp_toolStrip;
	private RtfTextBox textBox;
	private System.Windows.Forms.ToolStripButton b_save;
	private System.Windows.Forms.ToolStripButton b_print;
	private System.Windows.Forms.ToolStripDropDownButton b_valueTop;

	#endregion
}

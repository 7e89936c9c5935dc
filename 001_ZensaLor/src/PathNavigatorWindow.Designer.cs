using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

partial class PathNavigatorWindow {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;
    private SegmentTreeEditor _tree;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PathNavigatorWindow));
        this._tree = new SegmentTreeEditor();
        this.SuspendLayout();
        // 
        // _tree
        // 
        this._tree.TreeHasFocus = false;
        this._tree.Dock = System.Windows.Forms.DockStyle.Fill;
        this._tree.SegmentPaths = null;
        this._tree.Query = null;
        this._tree.Location = new System.Drawing.Point(0, 0);
        this._tree.Messages = null;
        this._tree.Name = StringResolver.LookupString(45821);
        this._tree.FieldsVisible = false;
        this._tree.Size = new System.Drawing.Size(637, 257);
        this._tree.TabIndex = 0;
        // 
        // PathNavigatorWindow
        // 
        this.AutoHidePortion = 0.4D;
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.ClientSize = new System.Drawing.Size(637, 257);
        this.CloseButton = false;
        this.CloseButtonVisible = false;
        this.Controls.Add(this._tree);
        this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((WeifenLuo.WinFormsUI.Docking.DockAreas.Float 
        | WeifenLuo.WinFormsUI.Docking.DockAreas.DockBottom)));
        this.Font = new System.Drawing.Font(StringResolver.LookupString(44304), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Name = StringResolver.LookupString(45763);
        this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockBottom;
        this.ResumeLayout(false);

    }

    #endregion
}

using ActiproSoftware.SyntaxEditor;

namespace ZensaLor.Common.Controls
{
    partial class ExpressionTextBox
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private SyntaxEditor syntaxEditor;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var document1 = new ActiproSoftware.SyntaxEditor.Document();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.syntaxEditor = new ActiproSoftware.SyntaxEditor.SyntaxEditor();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // syntaxEditor
            // 
            this.syntaxEditor.AcceptsTab = false;
            this.syntaxEditor.AutoReplaceTriggersEnabled = false;
            this.syntaxEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.syntaxEditor.Document = document1;
            this.syntaxEditor.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.syntaxEditor, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.syntaxEditor.IndentationGuidesVisible = false;
            this.syntaxEditor.IndentType = ActiproSoftware.SyntaxEditor.IndentType.None;
            this.syntaxEditor.IndicatorMarginVisible = false;
            this.syntaxEditor.IndicatorMarginWidth = 0;
            this.syntaxEditor.KeyPressTriggersEnabled = false;
            this.syntaxEditor.LineNumberMarginWidth = 0;
            this.syntaxEditor.Location = new System.Drawing.Point(0, 0);
            this.syntaxEditor.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.syntaxEditor.MinimumDisplayLineHeight = 0;
            this.syntaxEditor.MoveCaretToNextLineAtLineEnd = false;
            this.syntaxEditor.MoveCaretToPreviousLineAtLineStart = false;
            this.syntaxEditor.Name = "syntaxEditor";
            this.syntaxEditor.ScrollBarType = (ActiproSoftware.SyntaxEditor.ScrollBarType)6;
            this.syntaxEditor.ScrollToCaretOnSelectAll = false;
            this.syntaxEditor.SelectionMarginWidth = 0;
            this.syntaxEditor.SelectionMovesOnRightClick = false;
            this.syntaxEditor.Size = new System.Drawing.Size(474, 42);
            this.syntaxEditor.SplitType = ActiproSoftware.SyntaxEditor.SyntaxEditorSplitType.None;
            this.syntaxEditor.TabIndex = 2;
            // 
            // ExpressionTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.syntaxEditor);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ExpressionTextBox";
            this.Size = new System.Drawing.Size(474, 42);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

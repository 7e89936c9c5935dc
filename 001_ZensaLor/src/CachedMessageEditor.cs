/*
 * Extends the HL7 syntax editor so it shows one cached HL7 message at a time and accepts messages
 * dragged in from editor views. Dropped data becomes a CachedHL7Message passed to ShowMessage. The
 * two scroll-bar buttons built in the constructor are told apart in the click handler by their
 * Name strings: one raises ActionRequested for the host to handle, and the other clears the view
 * to the empty message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;

internal sealed class CachedMessageEditor : Hl7SyntaxEditor {
    /// <summary>
    /// Raised with this editor as sender when the top scroll-bar button is clicked; the editor does
    /// nothing else for that button.
    /// </summary>
    public EventHandler ActionRequested;

    public CachedMessageEditor() {
        this.SingleLineMode = false;
        base.UserMarginVisible = false;
        base.SplitType = SyntaxEditorSplitType.Single;
        base.IndicatorMarginVisible = false;
        this.AllowDragMessages = true;

        // Buttons are only built outside the designer, so the designer never loads image resources
        // or looked-up strings; the click handler is wired in both cases.
        if (LicenseManager.UsageMode != LicenseUsageMode.Designtime) {
            var addViewButton = new EditorViewButtonCommand {
                Image = ZensaLor.Properties.Resources.AddDocument, Checked = false, ToolTipText = StringResolver.LookupString(113518), Name = "AddViewButtonCommand"
            };
            base.ScrollBarTopButtons.Clear();
            base.ScrollBarTopButtons.Add(addViewButton);


            var removeViewButton = new EditorViewButtonCommand {
                Image = ZensaLor.Properties.Resources.Clear, Checked = false, ToolTipText = StringResolver.LookupString(113480), Name = "RemoveViewButtonCommand"
            };
            base.ScrollBarBottomButtons.Add(removeViewButton);
        }

        base.ViewButtonLinkClicked += this.Editor_ViewButtonLinkClicked;
    }

    protected override void OnPasteDragDrop(PasteDragDropEventArgs e) {
        switch (e.Source) {
            case PasteDragDropSource.FromAnotherEditorViewDragDrop:
            case PasteDragDropSource.FromOwnEditorViewDragDrop: {
                var isCached = e.DataObject.GetDataPresent(typeof (CachedHL7Message));
                if (isCached) {
                    var data = (CachedHL7Message) e.DragEventArgs.Data.GetData(typeof (CachedHL7Message));
                    this.ShowMessage(new CachedHL7Message(data.MessageCollection, data.Message.Data, data.MessageIndex));
                } else if (e.DataObject.GetDataPresent(DataFormats.Text)) {
                    var data = (string) e.DataObject.GetData(DataFormats.Text);
                    // Text whose "MSH" starts within its first three characters, as in
                    // "\r\nMSH|...", is cleaned up as an HL7 message; other text is shown
                    // unchanged, and both get no collection and index -1.
                    var index = data.IndexOf("MSH", StringComparison.Ordinal);
                    if (index >= 0 && index <= 2)
                        data = HL7Message.BestEffortCleanup(data);

                    this.ShowMessage(new CachedHL7Message(null, data, -1));
                }

                break;
            }
            // With no paste source only the drag effect is decided: Copy for a cached message or
            // text, None otherwise, and for accepted data the text passed on to the base handler
            // is emptied.
            case PasteDragDropSource.None: {
                if (e.DragEventArgs == null || e.DataObject == null)
                    return;

                if (e.DataObject.GetDataPresent(typeof (CachedHL7Message)))
                    e.DragEventArgs.Effect = DragDropEffects.Copy;
                else if (e.DataObject.GetDataPresent(DataFormats.Text))
                    e.DragEventArgs.Effect = DragDropEffects.Copy;
                else {
                    e.DragEventArgs.Effect = DragDropEffects.None;
                    break;
                }

                e.Text = string.Empty;

                break;
            }
        }

        base.OnPasteDragDrop(e);
    }

    private void Editor_ViewButtonLinkClicked(object sender, EditorViewButtonLinkEventArgs e) {
        var btnCmd = e.Link.Command;

        switch (btnCmd.Name) {
            case "AddViewButtonCommand": {
                // Copied to a local so the null check and the call use the same delegate.
                var evtAddView = this.ActionRequested;
                if (evtAddView != null)
                    evtAddView(this, e);

                break;
            }
            case "RemoveViewButtonCommand":
                this.ShowMessage(CachedHL7Message.Empty);
                break;
        }
    }
}

/*
 * Fixed English texts for the timeline's context menu and status bar, kept as compile-time
 * constants, so each use copies the text into the code that reads it.
 */
namespace ZensaLor.Language
{
    /// <summary>
    /// The timeline's texts: its context menu and the status while reading the messages' times.
    /// </summary>
    internal static class Resources
    {
        public const string TimelineControl_ContextMenu_ZoomIn = "Zoom in";
        public const string TimelineControl_ContextMenu_ZoomOut = "Zoom out";
        public const string TimelineControl_ContextMenu_AutoSizeRows = "Auto size rows";
        public const string TimelineControl_ContextMenu_SaveToImage = "Save as image...";
        public const string TimelineControl_ContextMenu_SaveXmlVisible = "Export buckets...";
        public const string TimelineControl_ContextMenu_SaveXmlAll = "Export all messages...";
        /// <summary>
        /// Status texts for two steps that run in turn: reading the messages' MSH-7 times, then
        /// ordering the messages by them.
        /// </summary>
        public const string Status_SearchTimelineStamps = "Reading message times (MSH-7)...";
        public const string Status_OrderingMessages = "Ordering messages by time...";
    }
}

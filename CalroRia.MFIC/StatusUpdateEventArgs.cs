/*
 * Declares the event delegates and argument types: StatusUpdateEventArgs carries a decoded Status
 * to MFICReader.StatusUpdateEvent listeners, and ActiveTabEventArgs carries a ViewMode value.
 */
using System;

namespace CalroRia.MFIC
{
    public delegate void StatusUpdateEventHandler(object sender, StatusUpdateEventArgs args);
    public delegate void ActiveTabEventHandler(object sender, ActiveTabEventArgs args);

    public enum ViewMode { NONE, CARD, RWD_KEYS, RWD_PARAMETERS }

    public class StatusUpdateEventArgs : EventArgs
    {
        public Status Status { get; set; }

        public StatusUpdateEventArgs(Status _status)
        {
            Status = _status;
        }
    }

    public class ActiveTabEventArgs : EventArgs
    {
        public ViewMode viewMode { get; set; }

        public ActiveTabEventArgs(ViewMode _viewMode)
        {
            this.viewMode = _viewMode;
        }
    }
}

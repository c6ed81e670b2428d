using System;

namespace CalroRia.QT
{
    //The class that holds the event information
    public class StatusUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// The decoded status that came with the acknowledge.
        /// </summary>
        public Status Status { get; set; }

        public StatusUpdateEventArgs(Status _status)
        {
            this.Status = _status;
        }
    }
}

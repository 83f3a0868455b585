/*
 * Wraps a LogEntry in an exception: callers pass a ready entry, or a message with an optional
 * subsystem, defaulting to a fixed LiveHelp label and error id -1.
 */
using TELTATRO.CoreKit;

namespace TELTATRO.LiveHelpCommonKit
{
    public class LiveHelpCommonException : LogEntryException 
    {
        public LiveHelpCommonException(LogEntry e):base(e)
        {
        }
        
        public LiveHelpCommonException(string msg, int errorID = -1) : 
            base(new LogEntry("LiveHelp LiveHelpCommonController", msg, errorID))
        {
        }

        public LiveHelpCommonException(string subsystem, string msg, int errorID = -1) : 
            base(new LogEntry(subsystem, msg, errorID))
        {
        }
    }
}

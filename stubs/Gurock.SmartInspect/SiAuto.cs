// Replacement for the Gurock SmartInspect logging library, which no package registry here serves.
// It is not the vendor's library: only the members SCM854 calls. While enabled, each call appends
// one timestamped text line to the file named by filename="..." in Connections.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Gurock.SmartInspect
{
    public static class SiAuto
    {
        public static readonly SmartInspect Si = new SmartInspect();
        public static readonly Session Main = new Session(Si, "Main");
    }

    public class SmartInspect
    {
        private static readonly Regex FileName = new Regex("filename=\"([^\"]*)\"");
        private readonly object writeLock = new object();

        public bool Enabled { get; set; }

        public string Connections { get; set; }

        internal void Write(string session, string level, string text)
        {
            Match match = FileName.Match(Connections ?? "");
            if (!Enabled || !match.Success)
                return;
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t" + session + "\t" + level + "\t" + text + Environment.NewLine;
            try
            {
                lock (writeLock)
                    File.AppendAllText(match.Groups[1].Value, line);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                // Logging never stops the program, as with the vendor's library.
            }
        }
    }

    public class Session
    {
        private readonly SmartInspect parent;
        private readonly string name;

        public Session(SmartInspect parent, string name)
        {
            this.parent = parent;
            this.name = name;
        }

        public void LogMessage(string title) => parent.Write(name, "Message", title);

        public void LogError(string title) => parent.Write(name, "Error", title);

        public void LogException(Exception ex) => parent.Write(name, "Exception", ex.ToString());

        public void LogArray(string title, IList list) =>
            parent.Write(name, "Array", title + ": " + string.Join(", ", list.Cast<object>()));

        public void EnterProcess(string processName) => parent.Write(name, "EnterProcess", processName);

        public void LeaveProcess(string processName) => parent.Write(name, "LeaveProcess", processName);
    }
}

using System;

namespace Obsalin
{
    /// <summary>
    /// One line of the process log.
    /// </summary>
    public class Log
    {
        public DateTime Time { get; set; } = DateTime.Now;
        public string Process { get; set; }
        public string Message { get; set; }

        public override string ToString()
        {
            return $"{Time:HH:mm:ss} [{Process}] {Message}";
        }
    }
}

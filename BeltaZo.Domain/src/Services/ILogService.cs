using System;
using BeltaZo.Domain.Entities.Log;

namespace BeltaZo.Domain.Services
{
    /// <summary>
    /// The logging is an abstraction over the Unity Console or Event Log.
    /// </summary>
    public interface ILogService
    {
        /// <summary>
        /// Call this to log a message in the console or event log. Message should contain: the script and method logging, the description of the log,
        /// and any critcal data associated with the log.
        /// </summary>
        /// <param name="message">The descriptive body of the log</param>
        /// <param name="logLevel">A message can have multiple log levels</param>
        void Log(string message, LogLevel logLevel);
    }
}

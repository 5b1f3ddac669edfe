/*
 * Sink for tagged debug lines and exceptions.
 */
namespace ParentChild
{
    using System;
    public interface IDebugWriter
    {
        void WriteLine(string TAG, string message);
        void WriteException(string TAG, string message, Exception ex);
    }
}

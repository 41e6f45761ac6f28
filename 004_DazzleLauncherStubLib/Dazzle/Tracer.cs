/*
 * Writes categorized messages to System.Diagnostics.Trace. Two shared instances act as the
 * categories. Every overload formats its message, if needed, and passes it to Write, which adds
 * the timestamp, category and level.
 */
using System;

namespace Dazzle.Logger
{
    /// <summary>The suite's trace categories; each line carries time, category and level.</summary>
    public sealed class Tracer
    {
        public static readonly Tracer DServices = new Tracer("DServices");
        public static readonly Tracer Misc = new Tracer("Misc");

        private readonly string category;

        private Tracer(string category)
        {
            this.category = category;
        }

        public void Trace(string format, params object[] args)
        {
            // With no arguments the format is written unchanged, so a plain message that contains
            // braces does not make string.Format throw.
            Write("Trace", args.Length == 0 ? format : string.Format(format, args));
        }

        public void Error(string message)
        {
            Write("Error", message);
        }

        public void Error(string format, params object[] args)
        {
            Write("Error", string.Format(format, args));
        }

        public void Error(Exception ex, string message)
        {
            // The exception is appended through its ToString text, which includes its type and
            // stack trace.
            Write("Error", message + ": " + ex);
        }

        private void Write(string level, string message)
        {
            System.Diagnostics.Trace.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{category}] {level}: {message}");
        }
    }
}

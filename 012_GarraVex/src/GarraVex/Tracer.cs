/*
 * Wraps one trace provider, built once by the static constructor, behind static methods.
 */
using System;
using System.Diagnostics;

namespace GarraVex
{
    public static class Tracer
    {
        static readonly CdfTrace Cdf;
        static readonly Guid GarraVexGuid = new Guid("84182DF3-F63B-4A67-AC3D-99BFB811C9D1");

        static Tracer()
        {
            Cdf = new CdfTrace(GarraVexGuid, "AppReceiver_GarraVex");
        }

        public static bool Enabled { get { return Cdf.Enabled; } }

        public static void WriteLine(CdfTrace.Category errType, string message)
        {
            // The caller's category is passed through, but severity is always INFO, even for ERROR
            // entries.
            Cdf.Trace(errType, CdfTrace.SeverityLevel.INFO, message);
        }
    }
}

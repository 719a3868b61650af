using System;

namespace pl.gov.ksef.WebServiceV2
{
    /// <summary>
    /// Text of one request or response, handed to debug listeners of KSeFHttpClientHandler.
    /// </summary>
    public class DebugEventArgs : EventArgs
    {
        public string DebugInfo { get; private set; }

        public DebugEventArgs(string debugInfo)
        {
            DebugInfo = debugInfo;
        }
    }

    public delegate void DebugEventHandler(object sender, DebugEventArgs e);
}

/*
 * What the radio link hands back: the outcome of an operation, and the progress of a transfer.
 */
using System;

namespace HCP.Pol
{
    public class ExecResult
    {
        public ExecResult(bool result, string message)
        {
            Result = result;
            Message = message;
        }

        public bool Result { get; private set; }
        public string Message { get; private set; }
    }

    public class CPSProgressEventArgs : EventArgs
    {
        public CPSProgressEventArgs(float progress)
        {
            Progress = progress;
        }

        /// <summary>
        /// Percentage done, 0 to 100.
        /// </summary>
        public float Progress { get; private set; }
    }
}

namespace HCP.Pol.RW
{
    public enum ChipMode
    {
        AppBootloader,
    }
}

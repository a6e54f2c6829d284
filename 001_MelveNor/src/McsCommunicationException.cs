/*
 * An exception type that carries only an integer error code, set once at construction.
 */
using System;

namespace MelveNor
{
    public class McsCommunicationException : Exception
    {
        public int ErrorCode { get; }

        public McsCommunicationException(int errorCode)
        {
            ErrorCode = errorCode;
        }
    }
}

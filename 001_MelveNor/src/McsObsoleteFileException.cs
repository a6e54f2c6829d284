/*
 * Exception whose message states that a file's format is obsolete.
 */
using System;

namespace MelveNor
{
    public class McsObsoleteFileException : Exception
    {
        public McsObsoleteFileException() : base("This file format is obsoleted")
        {
        }
    }
}

/*
 * Exception for a failure to create memory; its message is its own type name.
 */
using System;


namespace EventStore.BufferManagement
{
    public class UnableToCreateMemoryException : Exception
    {
        public UnableToCreateMemoryException() : base (
            "UnableToCreateMemoryException"
        ) { }
    }
}

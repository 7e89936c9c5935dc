/*
 * Exception for a failed buffer allocation; its message is its own type name.
 */
using System;


namespace EventStore.BufferManagement
{
    public class UnableToAllocateBufferException : Exception
    {
        public UnableToAllocateBufferException() : base(
            "UnableToAllocateBufferException"
        ) { }
    }
}

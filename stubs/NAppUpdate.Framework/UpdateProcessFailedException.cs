// Stand-in for the NAppUpdate.Framework library, which no package registry here serves.
using System;

namespace NAppUpdate.Framework
{
    public class UpdateProcessFailedException : Exception
    {
        public UpdateProcessFailedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

/*
 * Four exception types that add no members beyond the three usual constructors (none, message,
 * message plus inner exception), so callers tell these failures apart only by catching the
 * specific type.
 */
using System;

namespace SolmeNex.Platform.Core
{
    /// <summary>
    /// The mocked classes shown here do not throw these; their validation errors use Exception and
    /// ArgumentException.
    /// </summary>
    public class PlatformInitFailedException : Exception
    {
        public PlatformInitFailedException()
        {
        }

        public PlatformInitFailedException(string message) : base(message)
        {
        }

        /// <summary>
        /// The inner exception is kept in InnerException, which preserves the original failure and
        /// its stack trace.
        /// </summary>
        public PlatformInitFailedException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class PlatformMissingDependenciesException : Exception
    {
        public PlatformMissingDependenciesException()
        {
        }

        public PlatformMissingDependenciesException(string message) : base(message)
        {
        }

        public PlatformMissingDependenciesException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class PlatformPotentialPiracyException : Exception
    {
        public PlatformPotentialPiracyException()
        {
        }

        public PlatformPotentialPiracyException(string message) : base(message)
        {
        }

        public PlatformPotentialPiracyException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class PlatformRequiresAppRestartException : Exception
    {
        public PlatformRequiresAppRestartException()
        {
        }

        public PlatformRequiresAppRestartException(string message) : base(message)
        {
        }

        public PlatformRequiresAppRestartException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}

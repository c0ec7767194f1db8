/*
 * Two exception types that each carry only a message and add nothing to the base Exception.
 */
using System;

namespace BRIVATIA.Games.Abstractions
{
    public class MathServerException : Exception
    {
        public MathServerException(string message)
            : base(message)
        {
        }
    }

    public class FraudSuspectedException : Exception
    {
        public FraudSuspectedException(string message)
            : base(message)
        {
        }
    }
}

/*
 * An exception that carries only a message, which it passes unchanged to Exception.
 */
using System;

namespace lantero
{
    public class SignatureNotFoundException : Exception
    {
        public SignatureNotFoundException(string message)
            : base(message)
        {
        }
    }
}

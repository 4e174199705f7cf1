/*
 * Exception that carries only a message and passes it to Exception.
 */
using System;

namespace ApiBuilder.Exceptions
{
    public class ApiException : Exception
    {
        public ApiException(string message) : base(message) { }
    }
}

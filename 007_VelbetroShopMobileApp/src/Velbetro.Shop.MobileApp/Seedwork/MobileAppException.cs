/*
 * Base app exception that adds a string Code alongside the message and the inner exception. The
 * one-argument constructor leaves Message at the Exception default.
 */
using System;

namespace Velbetro.Shop.MobileApp.Seedwork
{
    public class MobileAppException : Exception
    {
        public string Code { get; private set; }

        public MobileAppException(string code)
        {
            Code = code;
        }

        public MobileAppException(string code, string message) : base(message)
        {
            Code = code;
        }

        public MobileAppException(string code, string message, System.Exception innerException) : base(message, innerException)
        {
            Code = code;
        }
    }
}

using System;

namespace Galnelin.Core
{
    /// <summary>An error of the application's rules, shown to the user as it is.</summary>
    public class GalnelinException : Exception
    {
        public GalnelinException(string message) : base(message)
        {
        }
    }
}

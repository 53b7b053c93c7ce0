using System;

namespace SolvoRio.Library_Resources
{
    public static class Default_Value
    {
        /// <summary>The date given for an empty date column.</summary>
        public static readonly DateTime DateValue = new DateTime(1900, 1, 1);
    }
}

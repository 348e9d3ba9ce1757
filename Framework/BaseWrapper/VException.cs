using System;

namespace BaseWrapper
{
    /// <summary>
    /// An error of the application with a category and a message number from the message table.
    /// </summary>
    public class VException : Exception
    {
        public VException(string category, int id, string message) : base(message)
        {
            Category = category;
            Id = id;
        }

        public VException(string message) : this("", 0, message) { }

        public string Category { get; }

        public int Id { get; }
    }
}

/*
 * Attribute that carries a text message, set once by its constructor and then only readable.
 */
using System;

namespace PresenterCore
{
    sealed class EventMessage : System.Attribute
    {
        private string _message;

        public string Message
        {
            get { return _message; }
        }

        public EventMessage(string message)
        {
            // Stored as given, with no check, so null or empty text is kept.
            _message = message;
        }
    }
}

/*
 * An attribute that stores one title string from its constructor and exposes it read-only.
 */
using System;

namespace PresenterCore {
    sealed class EventTitle : Attribute {
        string _title;
        public string Title {
            get { return _title; }
        }
        public EventTitle(string title) {
            _title = title;
        }
    }
}

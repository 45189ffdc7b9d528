/*
 * Reports errors and information to the Windows event log under the source name Presenter, or
 * shows errors in a message box. Enum events are turned into text by reading the EventTitle and
 * EventMessage attributes on each member. A new event therefore needs those attributes to produce
 * any text.
 */
using System;
using System.Diagnostics;
using System.Windows;
namespace PresenterCore
{
    public static class PresenterLog
    {
        public static void WriteErrorEvent(PresenterErrorEvent errorEvent)
        {
            EventLog.WriteEntry("Presenter", GetEventMessage(errorEvent), EventLogEntryType.Error);
        }

        public static void WriteErrorEvent(string source, string errorEvent)
        {
            // Covers free-form errors that have no enum member, naming the object the error came
            // from.
            EventLog.WriteEntry("Presenter", "Error in object " + source + ": " + errorEvent, EventLogEntryType.Error);
        }

        public static void WriteInfoEvent(PresenterInfoEvent infoEvent)
        {
            EventLog.WriteEntry("Presenter", GetEventMessage(infoEvent), EventLogEntryType.Information);
        }

        public static void ShowErrorMessage(PresenterErrorEvent errorMessage)
        {
            MessageBox.Show(GetEventMessage(errorMessage), GetEventTitle(errorMessage), 
                    MessageBoxButton.OK, MessageBoxImage.Error);
        }

        private static string GetEventTitle(Enum value)
        {
            // Finds the enum member by its name to read its declared attributes; only the first
            // EventTitle is used, and a member without one gives null.
            var fieldInfo = value.GetType().GetField(value.ToString());

            EventTitle[] attribs = (EventTitle[])fieldInfo.GetCustomAttributes(
                typeof(EventTitle), false);
            if (attribs.Length > 0)
            {
                return attribs[0].Title;
            }
            return null;
        }

        private static string GetEventMessage(Enum value)
        {
            var fieldInfo = value.GetType().GetField(value.ToString());

            // Works as GetEventTitle does but for EventMessage, so a member without one gives a
            // null message.
            EventMessage[] attribs = (EventMessage[])fieldInfo.GetCustomAttributes(
                typeof(EventMessage), false);
            if (attribs.Length > 0)
            {
                return attribs[0].Message;
            }
            return null;
        }
    }
}

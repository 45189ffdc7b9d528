namespace PresenterCore
{
    /// <summary>
    /// Information events for PresenterLog.WriteInfoEvent. Like PresenterErrorEvent, each member
    /// needs an EventMessage attribute, which is the text written to the log.
    /// </summary>
    public enum PresenterInfoEvent
    {
    }
}

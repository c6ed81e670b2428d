/*
 * Callback signature for status updates, carrying the decoded Status.
 */
namespace CalroRia.QT
{
    public delegate void StatusUpdateEventHandler(object sender, StatusUpdateEventArgs args);

}

/*
 * Callback signature for page events that carry PageEventArgs data.
 */
namespace BelsaVio.EventHandlers
{
    public delegate void PageEventHandler(object sender, PageEventArgs e);
}

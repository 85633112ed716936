namespace com.torvinex.eventbus
{
    /// <summary>
    /// Sends an event to the listeners of its type.
    /// </summary>
    public interface IEventBus
    {
        void Fire<T>(T message);
    }
}

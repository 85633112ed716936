namespace com.torvinex.network
{
    /// <summary>
    /// Turns a service message into the bytes of a message body and back.
    /// </summary>
    public interface Externalizer
    {
        byte[] GetBytes(object message);

        T Parse<T>(byte[] bytes);
    }
}

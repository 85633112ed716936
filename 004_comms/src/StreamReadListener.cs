/*
 * Callbacks a decoder uses to deliver frames and to report a read error that ends reading.
 */
using System.Security;
using System;

namespace comms
{
    public interface StreamReadListener
    {
        void OnPayLoadReceived(byte[] payload);
        void OnEndWithError(Exception e);
    }
}

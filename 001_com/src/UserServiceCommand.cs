/*
 * Builds one user service request per call to Send and gets its reply back as a BaseResp. The
 * request gets the next number from a counter shared by every command, the ticket's hash when
 * there is one, and whatever the subclass's Execute adds. A private listener, matched to the reply
 * through the header's tokenid, checks the gateway header and parses the body with the same
 * serializer. ExecuteTask wraps this round trip as a coroutine.
 */
using System;
using System.Collections;
using com.torvinex.network;
using com.torvinex.network.proto;
using com.torvinex.rpc.userservice;

/// <summary>
/// Base for user service commands (login, recovery, identity lookups); subclasses fill in the
/// request. Sent like AdminServiceCommand: a gateway header for the user service, then the BaseReq
/// written with the user service's serializer.
/// </summary>
public abstract class UserServiceCommand
{
    /// <summary>
    /// Static, so numbers start at 0 and rise across every subclass and instance.
    /// </summary>
    private static int sequenceId = 0;
    private static Externalizer externalizer = new ProtobufExternalizer(new UserServicePersistenceSerializer());

    internal void Send(INetwork network, AuthTicket ticket, Action<BaseResp> onResponse)
    {
        BaseReq baseReq = new BaseReq();
        baseReq.id = sequenceId++;
        // Login goes out before there is a ticket.
        if (ticket != null && ticket.Hash != null)
        {
            baseReq.authenticationTicket = ticket.Hash;
        }

        // Runs after the id and ticket are set and before anything is serialized, so whatever it
        // puts in the request is both sent and part of the tokenid.
        Execute(baseReq);

        ClientServerMessageHeader header = new ClientServerMessageHeader();
        var now = DateTime.Now;
        // For example type "Login", id 3 at minute 12, second 5, millisecond 7 gives
        // "Login-3-1257".
        header.tokenid = baseReq.type + "-" + baseReq.id + "-" + now.Minute + now.Second + now.Millisecond;
        header.version = "1.89.0.84";
        header.service = "userservice";
        byte[] content = externalizer.GetBytes(baseReq);

        network.Send(header, content, new UserServiceCommandResponseListener(onResponse));
    }

    public IEnumerator ExecuteTask(Action<BaseResp> onResponse)
    {
        var haveResponse = false;

        Session.Instance.Network.Execute(this, response => {
            haveResponse = true;
            onResponse(response);
        });

        while (!haveResponse)
        {
            // Yields one frame at a time; only the callback above ends the loop.
            yield return null;
        }
    }

    private class UserServiceCommandResponseListener : INetworkResponseListener
    {
        public Action<BaseResp> OnResponse;
        /// <summary>
        /// Read when the call is registered; at 30000, a reply still missing after 30 seconds
        /// counts as a lost connection.
        /// </summary>
        int timeoutMilliseconds = 30000;
        public int TimeoutMilliseconds { get { return timeoutMilliseconds; } set { timeoutMilliseconds = value; } }
        public UserServiceCommandResponseListener(Action<BaseResp> onResponse)
        {
            OnResponse = onResponse;
        }

        public void OnNetworkResponse(NetworkResponse response)
        {
            // Runs before the body is parsed, so OnResponse only gets a reply once its header has
            // been through the validator.
            comms.GatewayResponseValidator.Validate(response.header);

            BaseResp resp = externalizer.Parse<BaseResp>(response.payload);
            if (OnResponse != null)
            {
                OnResponse(resp);
            }
        }
    }

    protected abstract void Execute(BaseReq req);
}

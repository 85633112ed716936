/*
 * Base class for admin service requests: a subclass names the request type and fills the AdminReq
 * in its Execute override. Send stamps the request with a sequence id and the ticket hash,
 * serializes it with protobuf and sends it with an adminservice header. The nested listener checks
 * the reply header, parses the AdminResp and passes it to the callback. ExecuteTask wraps the
 * round trip in a coroutine that yields each frame until the callback has run.
 */
using System;
using System.Collections;
using com.torvinex.network;
using com.torvinex.network.proto;
using com.torvinex.wolf.admin;

namespace comms
{
  public abstract class AdminServiceCommand
  {
    /// <summary>
    /// Static, so ids increase across all commands, starting at 0.
    /// </summary>
    private static int sequenceId = 0;
    private static Externalizer externalizer = new ProtobufExternalizer(new PersistenceSerializer());

    internal void Send(INetwork network, AuthTicket ticket,Action<AdminResp> onResponse)
    {
      AdminReq adminReq = new AdminReq();
      adminReq.type = Type();
      adminReq.id = sequenceId++;
      adminReq.authenticationTicket = ticket.Hash;

      Execute(adminReq);

      Logger.InfoCh("comms", "exec finished");

      ClientServerMessageHeader header = new ClientServerMessageHeader();
      var now = DateTime.Now;
      // Minute, second and millisecond are joined without separators; 5 min, 7 s and 42 ms give
      // "5742".
      header.tokenid = adminReq.type + "-" + adminReq.id + "-" + now.Minute + now.Second + now.Millisecond;
      header.version = "1.19.0.7755";
      header.service = "adminservice";
      byte[] content = externalizer.GetBytes(adminReq);

      Logger.InfoCh("comms", "Sending admin service command");
      network.Send(header, content, new AdminServiceCommandResponseListener(onResponse));
    }

    public IEnumerator ExecuteTask(Action<AdminResp> onResponse)
    {
      var haveResponse = false;

      Session.Instance.Network.Execute(this, response => {
        haveResponse = true;
        onResponse(response);
      });

      while (!haveResponse)
      {
        yield return null;
      }
    }

    public void Execute(Action<AdminResp> onResponse)
    {
      Session.Instance.Network.Execute(this, onResponse);
    }

    private class AdminServiceCommandResponseListener : INetworkResponseListener
    {
      public Action<AdminResp> OnResponse;
      /// <summary>
      /// Defaults to 30 seconds and is exposed through TimeoutMilliseconds.
      /// </summary>
      int timeoutMilliseconds = 30000;
      public int TimeoutMilliseconds { get { return timeoutMilliseconds; } set { timeoutMilliseconds = value; } }
      public AdminServiceCommandResponseListener(Action<AdminResp> onResponse)
      {
        OnResponse = onResponse;
      }

      public void OnNetworkResponse(NetworkResponse response)
      {
        GatewayResponseValidator.Validate(response.header);

        AdminResp resp = externalizer.Parse<AdminResp>(response.payload);
        if (OnResponse != null)
        {
          OnResponse(resp);
        }
      }
    }

    protected abstract com.torvinex.wolf.admin.AdminReqRepType Type();
    protected abstract void Execute(com.torvinex.wolf.admin.AdminReq req);
  }
}

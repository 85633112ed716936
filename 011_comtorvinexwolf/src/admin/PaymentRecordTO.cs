/*
 * Records one payment as a protobuf-net message with seven fields. Only isValid and time are
 * required. The five string fields start as empty strings and are written only when they differ
 * from empty. So a record that sets just the flag, the time and productId sends fields 2, 3 and 4
 * and nothing else.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.wolf.admin {
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PaymentRecordTO")]
  public class PaymentRecordTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Because these fields start at "" rather than null, a freshly built or partly read record
    /// hands out empty strings for the optional fields unless a caller assigns null.
    /// </summary>
    private string _transactionId = "";

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"transactionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string transactionId {
      get { return _transactionId; }
      set { _transactionId = value; }
    }

    private bool _isValid;

    /// <summary>
    /// As a required bool it is always written, so false goes on the wire as a zero varint rather
    /// than being dropped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"isValid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isValid {
      get { return _isValid; }
      set { _isValid = value; }
    }

    private long _time;

    /// <summary>
    /// Encoded as a plain varint, so a negative value would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time {
      get { return _time; }
      set { _time = value; }
    }

    private string _productId = "";

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"productId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string productId {
      get { return _productId; }
      set { _productId = value; }
    }

    private string _price = "";

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string price {
      get { return _price; }
      set { _price = value; }
    }

    private string _errorCode = "";

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string errorCode {
      get { return _errorCode; }
      set { _errorCode = value; }
    }

    private string _clientReceiptData = "";

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"clientReceiptData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clientReceiptData {
      get { return _clientReceiptData; }
      set { _clientReceiptData = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}

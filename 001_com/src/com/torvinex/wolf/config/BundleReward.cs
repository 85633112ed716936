/*
 * Reward entry that points at an in-app purchase bundle by id and also carries a separate
 * time-limited bundle id string that is stored but not resolved here. Only bundleId_id is turned
 * into an object, looked up from GameConfig when needed. Both strings travel nested under tag 24
 * of the base message.
 */
using System.ComponentModel;
using System.Linq;

using raksha;

using JsonFx.Json;

namespace com.torvinex.wolf.config
{
  public class BundleReward : BaseReward
    {
      public BundleReward() {}
      public BundleReward(RakshaRoot root) : base(root) {}

      [DefaultValue("")]
    public string    bundleId_id = string.Empty;
      [DefaultValue("")]
    public string    liveTimelimitedBundleId = string.Empty;

      private InAppPurchaseBundle _bundleId;
      [JsonIgnore]
      public InAppPurchaseBundle bundleId {
          get {
              // Refetches only when the cached bundle is reported stale for the current
              // bundleId_id.
              if(_IsPropertyDirty(_bundleId, bundleId_id)) {
                  _bundleId = GetDb<GameConfig>().GetInAppPurchaseBundleById(bundleId_id);
              }
              return _bundleId;
          }
      }

    /* @@PROTOBUFR@@ merge begin protocode */
    /* @@PROTOBUFR@@ reversed disable */
        private bool _rwself = false;
    protected override void ReadKey(int _key, ProtoInput _input) {
    	if(_rwself) {
	    	  switch(_key) {
          case 1: {
                  this.bundleId_id = _input.ReadString();
                  break;
          }

          case 2: {
                  this.liveTimelimitedBundleId = _input.ReadString();
                  break;
          }

          default: {
              _input.Skip();
              break;
          }

        }
      } else {
        if(_key == 24) {
          _rwself = true;
          _input.ReadObject((ProtoItem)this);
          _rwself = false;
        } else {
          base.ReadKey(_key, _input);
        }
      }
    }

    public override void Write(ProtoOutput _output) {
        // The base fields are written first, then tag 24 with _rwself set so the nested write
        // emits only keys 1 and 2. The flag is cleared afterwards for the next call.
        if(!_rwself) {
          base.Write(_output);
          _rwself = true;
          _output.Write(24, this);
          _rwself = false;
    } else {
    
      if (!string.IsNullOrEmpty(this.bundleId_id)) {
              _output.Write(1, this.bundleId_id);
      }

      if (!string.IsNullOrEmpty(this.liveTimelimitedBundleId)) {
              _output.Write(2, this.liveTimelimitedBundleId);
      }

    
    }

    }
    /* @@PROTOBUFR@@ merge end protocode */
  }
}

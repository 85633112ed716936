/*
 * Adds a bundle id and an in-progress dialog id to a timeline step, both resolved lazily from the
 * GameConfig database. Its own fields live in a nested message under key 10. The _rwself flag
 * tells ReadKey and Write whether they are handling that nested level or the outer step fields
 * kept by the base class.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class InAppPurchaseTimelineStepBundle : InAppPurchaseTimelineStep
    {
        [DefaultValue("")]
        public string bundle_id = string.Empty;
        [DefaultValue("")]
        public string inProgressDialog_id = string.Empty;

        public InAppPurchaseTimelineStepBundle()
            : base()
        {
        }

        public InAppPurchaseTimelineStepBundle(RakshaRoot root)
            : base(root)
        {
        }

        private InAppPurchaseBundle _bundle;
        [JsonIgnore]
        public InAppPurchaseBundle bundle
        {
            get
            {
                if (_IsPropertyDirty(_bundle, bundle_id))
                    _bundle = GetDb<GameConfig>().GetInAppPurchaseBundleById(bundle_id);
                return _bundle;
            }
        }

        private UnityAsset _inProgressDialog;
        [JsonIgnore]
        public UnityAsset inProgressDialog
        {
            get
            {
                if (_IsPropertyDirty(_inProgressDialog, inProgressDialog_id))
                    _inProgressDialog = GetDb<GameConfig>().GetUnityAssetById(inProgressDialog_id);
                return _inProgressDialog;
            }
        }

        /// <summary>
        /// True only while the nested key 10 message is being read or written. It lets key 1 mean
        /// bundle_id inside that message and id outside it.
        /// </summary>
        private bool _rwself;
        override protected void ReadKey(int _key, ProtoInput _input)
        {
            if (_rwself)
            {
                switch (_key)
                {
                    case 1:
                        bundle_id = _input.ReadString();
                        break;
                    case 2:
                        inProgressDialog_id = _input.ReadString();
                        break;
                    default:
                        _input.Skip();
                        break;
                }
            }
            else if (_key == 10)
            {
                _rwself = true;
                _input.ReadObject(this);
                _rwself = false;
            }
            else
                base.ReadKey(_key, _input);
        }

        override public void Write(ProtoOutput _output)
        {
            // Example: writing emits the base keys 1 to 4, then sets the flag so the nested write
            // under key 10 takes the else branch and emits only keys 1 and 2. The flag is then
            // cleared for the next call.
            if (_rwself == false)
            {
                base.Write(_output);
                _rwself = true;
                _output.Write(10, this);
                _rwself = false;
            }
            else
            {
                if (bundle_id != null && bundle_id != string.Empty)
                    _output.Write(1, bundle_id);
                if (inProgressDialog_id != null && inProgressDialog_id != string.Empty)
                    _output.Write(2, inProgressDialog_id);
            }
        }
    }
}

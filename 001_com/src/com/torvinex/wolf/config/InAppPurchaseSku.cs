/*
 * Holds a SKU's id, name, per-environment store identifiers for Google Play and the App Store, a
 * nominal value in US cents and a bypassPurchase flag, read and written under keys 1 to 6. Scalar
 * fields equal to their initial value are left out on write and come back as that value.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config
{
    public class InAppPurchaseSku : RakshaItem
    {
        [DefaultValue("")]
        public string id = string.Empty;
        [DefaultValue("")]
        public string name = string.Empty;
        /// <summary>
        /// Each store array is read in one ReadObjects call. The cast requires ReadObjects to
        /// return an EnvironmentString[] for the type it is given.
        /// </summary>
        public EnvironmentString[] googlePlaySku = new EnvironmentString[0];
        public EnvironmentString[] appStoreSku = new EnvironmentString[0];
        [DefaultValue(0)]
        public int nominalUsdCentsValue;
        [DefaultValue(false)]
        public bool bypassPurchase;

        public InAppPurchaseSku()
            : base()
        {
        }

        public InAppPurchaseSku(RakshaRoot root)
            : base(root)
        {
        }

        override protected void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                    id = _input.ReadString();
                    break;
                case 2:
                    name = _input.ReadString();
                    break;
                case 3:
                    googlePlaySku = (EnvironmentString[])_input.ReadObjects(typeof(EnvironmentString));
                    break;
                case 4:
                    appStoreSku = (EnvironmentString[])_input.ReadObjects(typeof(EnvironmentString));
                    break;
                case 5:
                    // This signed value uses ReadIntZ here and WriteZ on output. Pairing a Z call
                    // with a plain one would misread the number.
                    nominalUsdCentsValue = _input.ReadIntZ();
                    break;
                case 6:
                    bypassPurchase = _input.ReadBool();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }

        override public void Write(ProtoOutput _output)
        {
            if (id != null && id != string.Empty)
                _output.Write(1, id);
            if (name != string.Empty)
                _output.Write(2, name);
            // The store arrays are written whenever they are non-null, even when empty.
            if (googlePlaySku != null)
                _output.Write(3, googlePlaySku);
            if (appStoreSku != null)
                _output.Write(4, appStoreSku);
            if (nominalUsdCentsValue != 0)
                _output.WriteZ(5, nominalUsdCentsValue);
            if (bypassPurchase == true)
                _output.Write(6, bypassPurchase);
        }
    }
}

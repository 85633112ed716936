/*
 * Carries one country code with an enabled flag and maps them to keys 1 and 2 of the binary
 * stream; Write leaves out an empty code and a false flag.
 */
using JsonFx.Json;
using raksha;
using com.torvinex.wolf.config;
using System;
using System.ComponentModel;

namespace com.torvinex.wolf.config
{
    public class CountryState : RakshaItem {
        public CountryState() {}
        public CountryState(RakshaRoot root) : base(root) { }
        [DefaultValue(false)]
        public bool enabled;
        [DefaultValue("")]
        public string code = string.Empty;
        protected override void ReadKey(int _key, ProtoInput _input) {
            switch (_key) {
                case 1:
                    code = _input.ReadString();
                    break;
                case 2:
                    enabled = _input.ReadBool();
                    break;
                default:
                    _input.Skip();
                    break;
            }
        }
        public override void Write(ProtoOutput _output) {
            if (!String.IsNullOrEmpty(code)) {
                _output.Write(1, code);
            }
            // Only true is written; false is the field's default, so a missing key 2 reads back as
            // false.
            if (enabled) {
                _output.Write(2, enabled);
            }
        }
    }
}

/*
 * Holds a list of safe region strings plus unsigned offsets for each screen edge and the notch
 * width and height, serialized under keys 1 to 7.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
    public class DeviceSafeRegions : RakshaItem {
        public DeviceSafeRegions () {}
        public DeviceSafeRegions (RakshaRoot root) : base (root) {}

        public string[] safeRegions = new string[]{};

        /// <summary>
        /// These offsets are unsigned, so none can be negative; each one starts at 0.
        /// </summary>
        [DefaultValue(0u)] public uint leftOffset;
        [DefaultValue(0u)] public uint rightOffset;
        [DefaultValue(0u)] public uint topOffset;
        [DefaultValue(0u)] public uint bottomOffset;
        [DefaultValue(0u)] public uint notchWidth;
        [DefaultValue(0u)] public uint notchHeight;

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
                // ReadStrings replaces the whole list rather than adding to it.
                case 1: safeRegions = _input.ReadStrings(); break;
                case 2: leftOffset = _input.ReadUint(); break;
                case 3: rightOffset = _input.ReadUint(); break;
                case 4: topOffset = _input.ReadUint(); break;
                case 5: bottomOffset = _input.ReadUint(); break;
                case 6: notchWidth = _input.ReadUint(); break;
                case 7: notchHeight = _input.ReadUint(); break;
                default: _input.Skip(); break;
            }
        }

        public override void Write(ProtoOutput _output) {
            // safeRegions is always written, even when empty, while each offset below is written
            // only when it is non-zero, its starting value.
            _output.Write(1, safeRegions);
            if (leftOffset != 0) _output.Write(2, leftOffset);
            if (rightOffset != 0) _output.Write(3, rightOffset);
            if (topOffset != 0) _output.Write(4, topOffset);
            if (bottomOffset != 0) _output.Write(5, bottomOffset);
            if (notchWidth != 0) _output.Write(6, notchWidth);
            if (notchHeight != 0) _output.Write(7, notchHeight);
        }
    }
}

/*
 * Holds device tuning numbers: memory levels in megabytes for iOS and Android, Android low-LOD
 * thresholds, and a network timeout and a latency report interval in seconds. Each field starts at
 * its own non-zero default. Write leaves out any field that still equals that default, so a reader
 * that builds a new instance gets the default back from the initializer.
 */
using System.ComponentModel;
using raksha;
using JsonFx.Json;

namespace com.torvinex.wolf.config {
    public class DeviceConfig : RakshaItem {
        public DeviceConfig () {}
        public DeviceConfig (RakshaRoot root) : base (root) {}

        /// <summary>
        /// These two are signed ints and go through the Z variants ReadIntZ and WriteZ; reading and
        /// writing must use the same form for the value to come back unchanged.
        /// </summary>
        [DefaultValue(80)] public int unloadAssetsAtIosMemMb = 80;
        [DefaultValue(100)] public int unloadAssetsAtAndroidMemMb = 100;

        /// <summary>
        /// These thresholds are unsigned, so a negative value cannot be stored.
        /// </summary>
        [DefaultValue(1000)] public uint androidLowMemoryThresholdMb = 1000;
        [DefaultValue(512)] public uint iosLowMemoryThresholdMb = 512;
        [DefaultValue(640)] public uint androidLowLodGraphicsMemory = 640;
        [DefaultValue(1800)] public uint androidLowLodSystemMemory = 1800;

        [DefaultValue(40f)] public float networkResponseTimeoutSecs = 40;
        [DefaultValue(180f)] public float latencyReportFrequencySecs = 180;

        protected override void ReadKey(int _key, ProtoInput _input) {
            switch(_key) {
                // Keys start at 5 and jump to 20; keys 1 to 4 and 11 to 19 are not read and fall
                // to Skip.
                case 5: unloadAssetsAtIosMemMb = _input.ReadIntZ(); break;
                case 6: unloadAssetsAtAndroidMemMb = _input.ReadIntZ(); break;
                case 7: androidLowMemoryThresholdMb = _input.ReadUint(); break;
                case 8: iosLowMemoryThresholdMb = _input.ReadUint(); break;
                case 9: androidLowLodGraphicsMemory = _input.ReadUint(); break;
                case 10: androidLowLodSystemMemory = _input.ReadUint(); break;
                case 20: networkResponseTimeoutSecs = _input.ReadFloat(); break;
                case 21: latencyReportFrequencySecs = _input.ReadFloat(); break;
                default: _input.Skip(); break;
            }
        }

        /// <summary>
        /// For example, an unloadAssetsAtIosMemMb of 80 writes nothing, while 0 writes key 5 with
        /// the value 0, because each check compares against the field's own default rather than
        /// zero.
        /// </summary>
        public override void Write(ProtoOutput _output) {
            if (unloadAssetsAtIosMemMb != 80) _output.WriteZ(5, unloadAssetsAtIosMemMb);
            if (unloadAssetsAtAndroidMemMb != 100) _output.WriteZ(6, unloadAssetsAtAndroidMemMb);
            if (androidLowMemoryThresholdMb != 1000) _output.Write(7, androidLowMemoryThresholdMb);
            if (iosLowMemoryThresholdMb != 512) _output.Write(8, iosLowMemoryThresholdMb);
            if (androidLowLodGraphicsMemory != 640) _output.Write(9, androidLowLodGraphicsMemory);
            if (androidLowLodSystemMemory != 1800) _output.Write(10, androidLowLodSystemMemory);
            // The float checks use exact equality, so 40.0001 is written but 40 is not.
            if (networkResponseTimeoutSecs != 40) _output.Write(20, networkResponseTimeoutSecs);
            if (latencyReportFrequencySecs != 180) _output.Write(21, latencyReportFrequencySecs);
        }
    }
}

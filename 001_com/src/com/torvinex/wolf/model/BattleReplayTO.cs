/*
 * Bundles what a battle replay carries: player inputs, squads, titan settings, a random seed,
 * boosts and gear used, version numbers and surviving buildings. ReadKey fills these fields as
 * keys 1 to 15 arrive, skipping key 10 and any unknown key. Write emits them in the same key
 * order. Object arrays are omitted only when null, scalars and ids only when zero or empty, and
 * the three string arrays are written every time.
 */
using System;
using System.ComponentModel;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using raksha;
namespace com.torvinex.wolf.model
{
    public class BattleReplayTO : ProtoItem
    {
        public BattleReplayTO() { }

        /// <summary>
        /// ReadObjects for key 1 replaces this array wholesale.
        /// </summary>
        public PlayerInputTO[] inputs = new PlayerInputTO[0];

        public BattleSquadTO[] squads = new BattleSquadTO[0];

        [DefaultValueAttribute("")]
        public string titanConfigId = string.Empty;

        /// <summary>
        /// Zero is also the default, so a seed of 0 is never written. A reader then gets 0 from the
        /// initialiser, so the value read back is the same either way.
        /// </summary>
        [DefaultValueAttribute(0)]
        public int randomSeed;

        public string[] boostsUsed = new String[0];

        [DefaultValueAttribute(0)]
        public int titanLevel;

        [DefaultValueAttribute(0)]
        public int roostLevel;

        [DefaultValueAttribute(0)]
        public int configVersion;

        public SurvivingBuildingTO[] survivingBuildings = new SurvivingBuildingTO[0];

        [DefaultValueAttribute(0)]
        public int engineVersion;

        [DefaultValueAttribute("")]
        public string titanRarityId = string.Empty;

        [DefaultValueAttribute("")]
        public string tempTitanUniqueId = string.Empty;

        public string[] titanGearBoostsUsed = new String[0];

        public string[] titanGearUsed = new String[0];

        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1: { inputs = (PlayerInputTO[])_input.ReadObjects(typeof(PlayerInputTO)); break; }
                case 2: { squads = (BattleSquadTO[])_input.ReadObjects(typeof(BattleSquadTO)); break; }
                case 3: { titanConfigId = _input.ReadString(); break; }
                case 4: { randomSeed = _input.ReadInt(); break; }
                case 5: { boostsUsed = _input.ReadStrings(); break; }
                case 6: { titanLevel = _input.ReadInt(); break; }
                case 7: { roostLevel = _input.ReadInt(); break; }
                case 8: { configVersion = _input.ReadInt(); break; }
                case 9: { survivingBuildings = (SurvivingBuildingTO[])_input.ReadObjects(typeof(SurvivingBuildingTO)); break; }
                // Key 10 has no case and reaches Skip; key 11 carries engineVersion.
                case 11: { engineVersion = _input.ReadInt(); break; }
                case 12: { titanRarityId = _input.ReadString(); break; }
                case 13: { tempTitanUniqueId = _input.ReadString(); break; }
                case 14: { titanGearBoostsUsed = _input.ReadStrings(); break; }
                case 15: { titanGearUsed = _input.ReadStrings(); break; }
                default: { _input.Skip(); break; }

            }
        }
        public override void Write(ProtoOutput _output)
        {
            if (inputs != null)
            {
                _output.Write(1, inputs);
            }
            if (squads != null)
            {
                _output.Write(2, squads);
            }
            if (!string.IsNullOrEmpty(titanConfigId))
            {
                _output.Write(3, titanConfigId);
            }
            if (randomSeed != 0)
            {
                _output.Write(4, randomSeed);
            }
            // boostsUsed is written without a guard, so key 5 goes out even for an empty array.
            _output.Write(5, boostsUsed);
            if (titanLevel != 0)
            {
                _output.Write(6, titanLevel);
            }
            if (roostLevel != 0)
            {
                _output.Write(7, roostLevel);
            }
            if (configVersion != 0)
            {
                _output.Write(8, configVersion);
            }
            if (survivingBuildings != null)
            {
                _output.Write(9, survivingBuildings);
            }
            if (engineVersion != 0)
            {
                _output.Write(11, engineVersion);
            }
            if (!string.IsNullOrEmpty(titanRarityId))
            {
                _output.Write(12, titanRarityId);
            }
            if (!string.IsNullOrEmpty(tempTitanUniqueId))
            {
                _output.Write(13, tempTitanUniqueId);
            }
            // Both titan gear arrays are likewise written unconditionally, after every guarded
            // field, keeping the ascending key order 14 then 15.
            _output.Write(14, titanGearBoostsUsed);
            _output.Write(15, titanGearUsed);
        }
    }
}

/*
 * Message carrying three int values and one long under keys 1 to 4. They are read with ReadInt and
 * ReadLong and written back only when nonzero.
 */
using System.ComponentModel;

using raksha;

namespace com.torvinex.wolf.commands
{
    public class RespSaveBattle : ProtoItem
    {
        #region Fields
        
        /// <summary>
        /// The DefaultValue attributes only annotate the fields; the zero starting values come from
        /// C# field defaults.
        /// </summary>
        [DefaultValue(0)]
        public int arenaHonor;
        
        [DefaultValue(0)]
        public int arenaHonorPosition;
        
        [DefaultValue(0)]
        public int arenaPoints;
        
        [DefaultValue((long)0)]
        public long nextExpectedArenaSnapshotTime;
        
        #endregion

        public RespSaveBattle()
        {
        }

        /// <summary>
        /// Each key sets exactly one field, and a repeated key overwrites the earlier value; keys
        /// outside 1 to 4 are skipped.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1:
                {
                    arenaHonor = _input.ReadInt();
                    break;
                }
                
                case 2:
                {
                    arenaHonorPosition = _input.ReadInt();
                    break;
                }
                
                case 3:
                {
                    arenaPoints = _input.ReadInt();
                    break;
                }
                
                case 4:
                {
                    nextExpectedArenaSnapshotTime = _input.ReadLong();
                    break;
                }
                
                default:
                    _input.Skip();
                    break;
            }
        }

        /// <summary>
        /// Zero fields are omitted, which round-trips because absent keys leave a fresh instance at
        /// zero: with arenaHonor 0 and arenaPoints 15, only key 3 is written.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (this.arenaHonor != 0)
            {
                _output.Write(1, this.arenaHonor);
            }
            if (this.arenaHonorPosition != 0)
            {
                _output.Write(2, this.arenaHonorPosition);
            }
            if (this.arenaPoints != 0)
            {
                _output.Write(3, this.arenaPoints);
            }
            if (this.nextExpectedArenaSnapshotTime != 0L)
            {
                _output.Write(4, this.nextExpectedArenaSnapshotTime);
            }
        }
    }
}

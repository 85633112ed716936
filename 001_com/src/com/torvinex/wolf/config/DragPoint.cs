/*
 * Chooses the concrete drag point type from whichever of keys 1, 2 or 3 appears first in the
 * input, then reads the whole object into that type.
 */
using raksha;
using JsonFx.Json;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.config {
    public class DragPoint : RakshaItem, DerivedRakshaItem  {
        public DragPoint () {}
        public DragPoint (RakshaRoot root) : base (root) {}

        protected override void ReadKey(int _key, ProtoInput _input){
            switch(_key) {
                // Each of keys 1 to 3 holds a nested object, which is read into this same
                // instance.
                case 1: _input.ReadObject(this); break;
                case 2: _input.ReadObject(this); break;
                case 3: _input.ReadObject(this); break;
                default: _input.Skip(); break;
            }
        }

        
		/// <summary>
		/// For example, given fields 7 then 2, key 7 is skipped and key 2 creates a
		/// WorldAbsoluteDragPoint. The checkpoint then rewinds the input so that the full read sees
		/// field 7 again. A header of 0 ends the scan and falls back to a plain DragPoint.
		/// </summary>
		public static DragPoint ReadAndCreate(ProtoInput _input) {
			var checkPoint = _input.StartCheckPoint();
			DragPoint instance = null;
			while (instance == null) {
				var key = _input.ReadFieldHeader();
				if (key == 0) {
					break;
				}
				switch (key) {
					case 1: instance = new UIHighlightDragPoint(); break;
					case 2: instance = new WorldAbsoluteDragPoint(); break;
					case 3: instance = new WorldBuildingDragPoint(); break;
					default: _input.Skip(); break;
				}
			}
			if (instance == null) instance = new DragPoint();
			_input.RestoreCheckpoint(checkPoint);
			_input.ReadObject(instance);
			return instance;
		}
    
        /// <summary>
        /// This type writes no fields.
        /// </summary>
        public override void Write(ProtoOutput _output){}
    }
}

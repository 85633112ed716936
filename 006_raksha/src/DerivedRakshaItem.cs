namespace raksha {
	/// <summary>
	/// Marks a record family whose base picks the subclass: ProtoInput.FromBytes calls the type's static
	/// ReadAndCreate, and RakshaJson writes and reads the "_type" hint for it.
	/// </summary>
	public interface DerivedRakshaItem {
	}
}

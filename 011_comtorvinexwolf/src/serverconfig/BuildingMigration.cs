/*
 * Pairs one BuildingMigrationTO with the ServerConfig root by storing the reference, without
 * reading any of its values.
 */
namespace com.torvinex.wolf.serverconfig {
    public class BuildingMigration
    {
        ServerConfig                    root;

        public BuildingMigrationTO      buildingMigrationTO;

        public BuildingMigration(ServerConfig root, BuildingMigrationTO buildingMigrationTO)
        {
            this.root = root;
            if(buildingMigrationTO != null)
                Populate(buildingMigrationTO);
        }

        /// <summary>
        /// Only calls the constructor, so a null argument yields an instance whose
        /// buildingMigrationTO is null.
        /// </summary>
        public static BuildingMigration CreateStub(ServerConfig root, BuildingMigrationTO buildingMigrationTO)
        {
            return new BuildingMigration(root, buildingMigrationTO);
        }

        public void Populate(BuildingMigrationTO buildingMigrationTO)
        {
            this.buildingMigrationTO = buildingMigrationTO;
        }
    }
}

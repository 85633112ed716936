/*
 * Mirrors a FeaturesTO and turns its two environment/flag lists into EnvironmentBool wrappers that
 * share this object's root; the scalar switches stay on the message itself.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;

namespace com.torvinex.wolf.serverconfig
{
	public class Features
	{
		private ServerConfig root = null;
		public FeaturesTO featuresTO = null;
		public readonly List<EnvironmentBool> allianceRedisLeaderboard = new List<EnvironmentBool>();
		public readonly List<EnvironmentBool> profileExtraSplit = new List<EnvironmentBool>();
    
		public Features(ServerConfig root, FeaturesTO featuresTO)
		{
			this.root = root;

			if (featuresTO != null) Populate(featuresTO);
		}
    
		public static Features CreateStub(ServerConfig root, FeaturesTO featuresTO)
		{
			Features features = new Features(root, featuresTO);
      
			return features;
		}    
    

		public void Populate(FeaturesTO featuresTO)
		{
			this.featuresTO = featuresTO;

			// Each list is cleared before it is refilled, so a second Populate replaces entries
			// instead of appending. Populate needs a non-null message because only the constructor
			// checks for null.
			allianceRedisLeaderboard.Clear();
			(featuresTO.allianceRedisLeaderboard).ForEach(value => allianceRedisLeaderboard.Add(EnvironmentBool.CreateAndPopulate(root, value)));
			profileExtraSplit.Clear();
			(featuresTO.profileExtraSplit).ForEach(value => profileExtraSplit.Add(EnvironmentBool.CreateAndPopulate(root, value)));
		}
	}
}

/*
 * Callback type that receives the list of chosen MaterialReward selections.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;

public delegate void MaterialSelectDelegate(List<MaterialReward> selections);

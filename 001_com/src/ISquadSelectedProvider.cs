/*
 * Contract with a single method that returns a list of Squad objects.
 */
using System.Collections.Generic;

public interface ISquadSelectedProvider
{
    List<Squad> GetSquads();
}

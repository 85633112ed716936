/*
 * Contract for objects that list the resources they need and are told once loading finishes.
 */
using System.Collections.Generic;

public interface ILoadable
{
    ICollection<ResourceHandle> GetRequiredResources();
    void OnLoadFinished();
}

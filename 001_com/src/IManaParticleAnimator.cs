/// <summary>
/// Contract for a mana particle animator that exposes one call to release a ManaElement.
/// </summary>
public interface IManaParticleAnimator 
{
    void ReleaseManaElement(ManaElement element);
}

/// <summary>
/// Plain value type with four public unsigned 32-bit fields.
/// </summary>
internal struct SwrveABCDStruct
{
    public uint A;

    public uint B;

    public uint C;

    public uint D;
}

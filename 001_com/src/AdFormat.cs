/// <summary>
/// Ad formats: a standard ad or a reward ad, with Standard as the default.
/// </summary>
public enum AdFormat
{
    Standard,		
    Reward			
}

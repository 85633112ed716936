/*
 * Enumerations for texture size, corner, colour encoding, quality and dynamic-range labels.
 */
namespace mset {

	/// <summary>
	/// Each value is the base-2 exponent of the size, so _256 is 8 because 2^8 = 256.
	/// </summary>
	public enum TexSize {
	    _16 = 4,
	    _32 = 5,
	    _64 = 6,
        _128 = 7,
        _256 = 8,
        _512 = 9,
        _1024 = 10
	}

	public enum Corner {
	    TopLeft = 0,
	    TopRight = 1,
	    BottomLeft = 2,
	    BottomRight = 3
	};

	public enum ColorMode
	{
	    RGB8 = 0,
	    RGBM8 = 1,
	    RGBE8 = 2
	};

	public enum Quality 
	{
	    ultra = 0,
	    high = 1,
	    medium = 2,
	    low = 3,
	    custom = 4
	};

	public enum ColorModeLabel
	{
	    LDR = 0,
	    HDR = 1
	}
}

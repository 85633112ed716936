/*
 * Value type pairing left and right text with top and bottom TitanTemplate.
 */
using com.torvinex.wolf.config;

public struct TitanColumnDetail
{
	public string leftText;
	public string rightText;
	public TitanTemplate topTemplate;
	public TitanTemplate bottomTemplate;
}

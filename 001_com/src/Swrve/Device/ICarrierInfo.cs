/*
 * Contract for reading the carrier name, ISO country code and carrier code.
 */
using UnityEngine;

namespace Swrve.Device
{
	public interface ICarrierInfo
	{
		string GetName();

		string GetIsoCountryCode();

		string GetCarrierCode();
	}
}

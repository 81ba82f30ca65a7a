/*
 * Activation result codes with fixed numeric values, so a raw integer cast to this enum maps to
 * its name; values not listed have no name.
 */
using Telerik.WinControls.UI;

namespace ScriptManager.Helpers
{
	enum ActivationErrorCode
	{
		Success = 0,
		Failed = 1,
		TA_E_ACTIVATE = 3,
		TA_E_INET = 4,
		TA_E_INUSE = 5,
		TA_E_REVOKED = 6,
		TA_E_PDETS = 8,
		TA_E_EXPIRED = 13,
		TA_E_TRIAL_EEXP = 3549,
		TA_E_TRIAL_EUSED = 12,
		TA_E_TRIAL_EFAILED = 0xCCC,
		TA_E_COM = 11,
		TA_E_INET_TIMEOUT = 35,
		TA_E_INET_TLS = 36,
		SELNOREN_TA_E_LOAD_DLL = 100,
		SELNOREN_TA_E_LOAD_FUNC = 101
	}
}

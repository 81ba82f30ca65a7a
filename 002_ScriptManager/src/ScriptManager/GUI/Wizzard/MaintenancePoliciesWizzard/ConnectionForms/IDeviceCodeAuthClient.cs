/*
 * Contract for device-code sign-in: properties supply the dialog text, RequestDeviceCode starts
 * the flow, and PollToken reports one of six results, passing tokens or error text out.
 */
namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms
{
	public enum DevicePollResult { Pending, SlowDown, Success, Expired, Denied, Error }

	public interface IDeviceCodeAuthClient
	{
		string Title { get; }
		string Step1Text { get; }
		string RequestingText { get; }
		string RequestErrorFormat { get; }
		string DefaultVerificationUrl { get; }

		DeviceCodeInfo RequestDeviceCode();
		DevicePollResult PollToken( string deviceCode, out DeviceTokenInfo tokens, out string error );
	}
}

/*
 * Form change notice, XML round trip with a bool-returning read, and conversion to a schedule
 * element.
 */
using System.Xml;

namespace ScriptManager.Schedule
{
	public interface IFormChangesCallBack
	{
		void FormChanged();
	}

	interface IXmlSerializable
	{
		bool DeSerialize( XmlNode node );
		void Serialize( XmlWriter writer );
	}

	interface ICronCompitible
	{
		ScheduleElement GetScheduleElement();
	}
}

// Stand-in for the UCClient library's addin interfaces (see README): the calls UCCA makes on a
// contacts addin.
using System;
using System.Drawing;

namespace UCClient.Interfaces
{
	public interface IDeviceContacts
	{
		dbResult Configure(dbPacket config);
		dbResult Initialize(dbPacket config);
		dbResult Load();
		dbResult Unload();
		dbResult Search(string entity, dbPacket query);
		dbResult CacheStart(string entity);
		dbResult CacheRecord();
		dbResult CacheStop();
		object GetProperty(string name);
		void SetProperty(string name, object value);
		Image GetPicture(string kind, string id);
	}

	public interface IDeviceCalendar
	{
		dbResult GetAppointments(DateTime from, DateTime to, int max);
	}
}

// Stand-in for the settings editor's driver base library (ComSystem.BaseClasses.EditDriver).
using System;
using System.Collections;

namespace ComSystem.BaseClasses.EditDriver
{
	/// <summary>
	/// Keeps each driver's settings: key to string value, one table per DriverID.
	/// </summary>
	public class DriverProperty
	{
		private Hashtable m_Drivers = new Hashtable();

		public Hashtable DriverAPIs(UInt32 DriverID)
		{
			if(m_Drivers[DriverID] == null)
				m_Drivers[DriverID] = new Hashtable();
			return (Hashtable)m_Drivers[DriverID];
		}

		public virtual IDriverControl NewGUI(UInt32 DriverID, string Group)
		{
			return null;
		}

		public virtual Object GetPropertySummary(UInt32 DriverID, string strKey)
		{
			return null;
		}

		public virtual Object GetPropertyName(uint DriverID)
		{
			return null;
		}

		public virtual Object GetPropertyMakerName(uint DriverID)
		{
			return null;
		}

		// The stored setting as a number; 0 when it is missing or not a number.
		public virtual uint InQuiry(uint DriverID, string Key)
		{
			uint uiVal;
			if(!uint.TryParse(DriverAPIs(DriverID)[Key] as string, out uiVal))
				return 0;
			return uiVal;
		}
	}
}

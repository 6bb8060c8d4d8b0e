using System;
using System.Xml;

namespace VelsaRix
{
	public partial class Calc
	{
		public Int16 ChargerDonnees(string strPath, ref string strErr)
		{
			throw new NotImplementedException();
		}

		public Int16 EnregistrerDonnees(string strPath, ref string strErr)
		{
			throw new NotImplementedException();
		}

		public void ExporterDonneesXml(ref XmlWriter w, ref string strInfo)
		{
			throw new NotImplementedException();
		}

		public Int16 ImportaRicetta(string strXml, ref string strErr)
		{
			throw new NotImplementedException();
		}
	}
}

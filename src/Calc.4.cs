using System;

namespace VelsaRix
{
	public partial class Calc
	{
		public void GenererExportTexte(ref string strTexte)
		{
			throw new NotImplementedException();
		}

		public void GenererHtmlResult(ref string strHtml)
		{
			throw new NotImplementedException();
		}

		public bool EnvoyerMessage(ref string strErr)
		{
			throw new NotImplementedException();
		}
	}
}

using System;
using System.Data;

namespace VelsaRix
{
	public partial class Calc
	{
		public double GetPdrGrammi()
		{
			double dblImpasto = this.m_dblNumeroPanielli1 * this.m_dblPesoPaniello1 + this.m_dblNumeroPanielli2 * this.m_dblPesoPaniello2
				+ this.m_dblNumeroPanielli3 * this.m_dblPesoPaniello3;
			return Math.Round(dblImpasto * this.m_dblPdrPc / 100.0, 0);
		}

		public bool GetPdrPcMax(ref string strErr)
		{
			throw new NotImplementedException();
		}

		public void Calcola(ref string strErr)
		{
			throw new NotImplementedException();
		}

		public void GenererTableResult()
		{
			throw new NotImplementedException();
		}

		public string GetWConsigliata()
		{
			throw new NotImplementedException();
		}

		public string GetOreConsigliate(double dblW)
		{
			throw new NotImplementedException();
		}

		public bool UsaPercentuale(ref double dblAcqua, ref double dblSale, ref double dblGrassi, ref string strMsg)
		{
			throw new NotImplementedException();
		}
	}
}

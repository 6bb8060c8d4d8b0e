using System;
using System.Data;
using System.Windows.Forms;

namespace VelsaRix
{
	public partial class TempisticheBox : Form
	{
		public TempisticheBox(ref DataTable dtblTempis, double dblOreFase, double dblOreFrigoLibere)
		{
		}

		public bool ShowD()
		{
			throw new NotImplementedException();
		}
	}
}

using System;
using System.Windows.Forms;

namespace VelsaRix
{
	public partial class InputBox : Form
	{
		public bool ShowD(ref string strContenu)
		{
			throw new NotImplementedException();
		}
	}
}

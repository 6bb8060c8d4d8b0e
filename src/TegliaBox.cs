using System;
using System.Windows.Forms;

namespace VelsaRix
{
	public partial class TegliaBox : Form
	{
		public bool ShowD(ref double dblPeso, ref double dblLunghezza, ref double dblLarghezza, ref double dblMajorPc)
		{
			throw new NotImplementedException();
		}
	}
}

// Stand-in for RenreTor.exe, the VelsaRix updater that the update check downloads from
// https://updates.example/calc/ and starts. It only says that it was started: a line on the
// console and in RenreTor.log beside itself. Built by stubs/build.sh (mcs).
using System;
using System.IO;

class RenreTor
{
	static void Main(string[] args)
	{
		string strLine = DateTime.Now.ToString("s") + " RenreTor started" + (args.Length > 0 ? " " + string.Join(" ", args) : "");
		Console.WriteLine(strLine);
		string strDir = Path.GetDirectoryName(typeof(RenreTor).Assembly.Location);
		File.AppendAllText(Path.Combine(strDir, "RenreTor.log"), strLine + Environment.NewLine);
	}
}

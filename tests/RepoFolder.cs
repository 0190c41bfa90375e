using System.IO;
using System.Runtime.CompilerServices;

/// <summary>
/// Runs the tests in the repository folder, where the engine stand-in finds Resources/, wherever
/// the build put them.
/// </summary>
static class RepoFolder
{
	public static string Path { get; private set; }

	[ModuleInitializer]
	internal static void Enter()
	{
		Path = Directory.GetParent(Here()).Parent.FullName;
		Directory.SetCurrentDirectory(Path);
	}

	static string Here([CallerFilePath] string file = "")
	{
		return file;
	}
}
